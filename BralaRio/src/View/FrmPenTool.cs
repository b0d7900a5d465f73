/*
 * Small tool forms for the classroom board, laid out in code on a 34-pixel grid of 32-pixel
 * buttons. Four of them are GuiMain forms with their skin turned off: the pen picker, the
 * eraser-width picker, the eraser hint and the new-user notice. The pickers report each choice
 * through their delegate. FrmEraserArea is a plain see-through Form that draws a grey circle of
 * the eraser width around the last point it was given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    /// <summary>
    /// The pen tool of the classroom: four colour buttons (named BlackPen, RedPen, BluePen,
    /// GreenPen, as the board matches them) and three widths. Choosing either reports the
    /// current colour button and width through frmPenSelectCallBack.
    /// </summary>
    public class FrmPenTool : GuiMain
    {
        public delegate void FrmPenSelect(Button btn, float penWidth);

        public event FrmPenSelect frmPenSelectCallBack;

        private static readonly float[] widths = { 1.5f, 3f, 5f };
        private Button curColorBtn;
        private float curWidth = widths[0];

        public FrmPenTool()
        {
            IsShowSkin = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            // Four 34-pixel columns and two rows plus a 6-pixel margin: 142 by 74.
            Size = new Size(4 * 34 + 6, 2 * 34 + 6);
            AddColor("BlackPen", Color.Black, 0);
            AddColor("RedPen", Color.Red, 1);
            AddColor("BluePen", Color.Blue, 2);
            AddColor("GreenPen", Color.FromArgb(0, 255, 0), 3);
            // Controls looks the button up by Name, so the pen starts as black before any click.
            curColorBtn = (Button)Controls["BlackPen"];
            for (int i = 0; i < widths.Length; i++)
            {
                // A per-iteration copy: the for variable i is shared, so a lambda capturing it
                // would read 3 after the loop and index past widths.
                float width = widths[i];
                Button btn = new Button();
                btn.Name = "Width" + i;
                btn.Text = width.ToString();
                btn.FlatStyle = FlatStyle.Flat;
                // Width buttons go on the second row at y 37, with x at 3, 37 and 71.
                btn.SetBounds(3 + i * 34, 37, 32, 32);
                // A width click keeps the current colour and reports it again through Select, so
                // the callback always receives a colour and width together.
                btn.Click += (s, e) => { curWidth = width; Select(curColorBtn); };
                Controls.Add(btn);
            }
        }

        private void AddColor(string name, Color color, int index)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.BackColor = color;
            btn.FlatStyle = FlatStyle.Flat;
            btn.SetBounds(3 + index * 34, 3, 32, 32);
            // btn is a fresh local on each AddColor call, so each lambda selects its own button.
            btn.Click += (s, e) => Select(btn);
            Controls.Add(btn);
        }

        private void Select(Button btn)
        {
            // curColorBtn is updated first, so later width clicks report this colour.
            curColorBtn = btn;
            if (frmPenSelectCallBack != null)
            {
                frmPenSelectCallBack(btn, curWidth);
            }
        }
    }

    /// <summary>The eraser tool: three widths; the chosen one goes to SetEraserWidthEvent.</summary>
    public class FrmEraserTool : GuiMain
    {
        public delegate void SetEraserWidthHandler(int eraserWidth);

        public SetEraserWidthHandler SetEraserWidthEvent;

        private static readonly int[] widths = { 15, 30, 50 };

        public FrmEraserTool()
        {
            IsShowSkin = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            // Three columns: 3 * 34 + 6 = 108 wide, in one 38-high row.
            Size = new Size(widths.Length * 34 + 6, 38);
            for (int i = 0; i < widths.Length; i++)
            {
                // Copied for the same reason as in FrmPenTool: each button's lambda needs its own
                // width.
                int width = widths[i];
                Button btn = new Button();
                btn.Name = "Eraser" + width;
                btn.Text = width.ToString();
                btn.FlatStyle = FlatStyle.Flat;
                btn.SetBounds(3 + i * 34, 3, 32, 32);
                btn.Click += (s, e) =>
                {
                    if (SetEraserWidthEvent != null)
                    {
                        SetEraserWidthEvent(width);
                    }
                };
                Controls.Add(btn);
            }
        }
    }

    /// <summary>The first-use hint beside the eraser button; a click closes it.</summary>
    public class FrmEraserGuide : GuiMain
    {
        public FrmEraserGuide()
        {
            IsShowSkin = false;
            ShowInTaskbar = false;
            Size = new Size(220, 50);
            BackColor = Color.White;
            Label text = new Label();
            text.Dock = DockStyle.Fill;
            text.TextAlign = ContentAlignment.MiddleCenter;
            text.Text = "按住橡皮擦可选择大小";
            // The hint is hidden rather than closed, so the same form can be shown again.
            text.Click += (s, e) => Visible = false;
            Controls.Add(text);
        }
    }

    /// <summary>The notice shown once before the first class of a new user.</summary>
    public class FrmImportantTips : GuiMain
    {
        public FrmImportantTips()
        {
            IsShowSkin = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(420, 220);
            BackColor = Color.White;
            Label text = new Label();
            text.SetBounds(20, 20, 380, 120);
            text.Text = "上课期间请保持网络畅通，佩戴耳机，不要随意退出课堂。";
            Controls.Add(text);
            Button ok = new Button();
            ok.Text = "我知道了";
            ok.SetBounds(160, 160, 100, 32);
            // On a modal dialog, a button with DialogResult closes the form with OK; as
            // AcceptButton it is also pressed by Enter.
            ok.DialogResult = DialogResult.OK;
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }

    /// <summary>
    /// A see-through form over the board that shows where the eraser passes: a circle of the
    /// eraser's width at each point. isVisible tells whether the trace should be shown.
    /// </summary>
    public class FrmEraserArea : Form
    {
        private int eraserWidth = 15;
        /// <summary>
        /// Starts off to the left and above the form, so a paint before any setEraserLocation draws
        /// its circle outside the visible area.
        /// </summary>
        private Point eraserLocation = new Point(-100, -100);

        public bool isVisible { get; private set; }

        public FrmEraserArea()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Magenta;
            // The magenta background is keyed out, which leaves only the drawn circle visible and
            // lets the board show through.
            TransparencyKey = Color.Magenta;
            DoubleBuffered = true;
        }

        public void setFormProperty(Point screenLocation, int width, int height)
        {
            Location = screenLocation;
            Size = new Size(width, height);
        }

        public void setEraserWidth(int width)
        {
            eraserWidth = width;
        }

        public void setEraserLocation(int x, int y)
        {
            // The first reported position is what makes the trace count as visible.
            isVisible = true;
            eraserLocation = new Point(x, y);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.Gray))
            {
                // Centred on the point with integer halves: width 15 at (100,100) gives 15 / 2 =
                // 7, so the circle's box is 15x15 at (93,93).
                e.Graphics.DrawEllipse(pen, eraserLocation.X - eraserWidth / 2, eraserLocation.Y - eraserWidth / 2, eraserWidth, eraserWidth);
            }
        }
    }
}
