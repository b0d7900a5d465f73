/*
 * Draws a translucent or solid fill of the control's BackColor over whatever lies beneath it, with
 * an optional loading animation centred in the middle and a caption just below it. The constructor
 * clamps the alpha and decides which of the two children start visible. OnPaint fills the whole
 * area on every paint and, whenever the size differs from the previous paint, calls SetSize to
 * re-centre the children. SetPicVisible and SetShowInfo can be called from any thread, since each
 * re-runs itself on the control's thread through Invoke when needed.
 */
using CCWin.SkinControl;
using CCWin.SkinClass;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace BralaRio.Component
{
    [ToolboxBitmap(typeof(OpaqueLayer))]
    public class OpaqueLayer : UserControl
    {
        /// <summary>
        /// Size seen at the previous paint; both start at 0, so the first paint of a non-empty
        /// control always counts as a size change and lays out the children.
        /// </summary>
        private int originwidth;
        private int originheight;
        private GifBox gifBox_loading;
        private SkinLabel lbl_Info;

        private bool _transparentBG = true;
        /// <summary>
        /// Alpha of the fill while _transparentBG is set; the constructor keeps it within 0..254.
        /// </summary>
        private int _alpha = 125;

        public OpaqueLayer(int alpha, bool IsShowLoadingImage, string info = "")
        {
            InitializeComponent();
            // With the Opaque style the background isn't erased before OnPaint, so the fill is
            // laid over what is already on screen instead of over a cleared area.
            this.SetStyle(ControlStyles.Opaque, true);
            // Out-of-range alpha falls back to 125, and 255 counts as out of range too: -1 and 255
            // both become 125, while 0 is kept.
            if (alpha < 0 || alpha >= 255)
            {
                alpha = 125;
            }
            _alpha = alpha;
            gifBox_loading.Visible = false;
            if (IsShowLoadingImage)
            {
                // The label is made visible here, but SetShowInfo below hides it again when info
                // is null or empty, so the caption only shows with non-empty text.
                lbl_Info.Visible = true;
                gifBox_loading.Visible = true;
            }
            SetShowInfo(info);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The layer is drawn on every paint. The children are laid out again only when the size
            // differs from the last paint.
            bool sizeChanged = originwidth != this.Width || originheight != this.Height;
            originwidth = this.Width;
            originheight = this.Height;
            float fWidth, fHeight;
            Pen mPen;
            SolidBrush mBrush;
            if (_transparentBG)
            {
                // Color.FromArgb keeps BackColor's RGB and replaces its alpha, so alpha 125 on a
                // white BackColor gives a half-transparent white wash.
                Color _ClrEx = Color.FromArgb(_alpha, this.BackColor);
                mPen = new Pen(_ClrEx, 0);
                mBrush = new SolidBrush(_ClrEx);

            }
            else
            {
                mPen = new Pen(this.BackColor, 0);
                mBrush = new SolidBrush(this.BackColor);
            }
            // The base call raises the Paint event before the fill is drawn, so anything Paint
            // handlers draw ends up under the wash.
            base.OnPaint(e);
            fWidth = this.Size.Width;
            fHeight = this.Size.Height;

            e.Graphics.DrawRectangle(mPen, 0f, 0f, fWidth, fHeight);
            e.Graphics.FillRectangle(mBrush, 0f, 0f, fWidth, fHeight);

            // SetSize assigns Width and Height the values they already have, so here it only moves
            // the children.
            if (sizeChanged)
            {
                SetSize(this.Size.Width, this.Size.Height);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds one extended window style bit to whatever the base class sets, keeping the
                // other bits.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        /// <summary>
        /// 获取或设置是否使用没有背景的透明布局
        /// </summary>
        [Category("OpaqueLayer"), Description("是否使用透明,默认为True")]
        public bool TransparentBG
        {
            get { return _transparentBG; }
            set
            {
                _transparentBG = value;
                this.Invalidate();
            }
        }

        public void SetPicVisible(bool show)
        {
            // Off the UI thread the call is re-issued through Invoke, which blocks the caller
            // until the control's thread has run it.
            if (this.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(() =>
                {
                    SetPicVisible(show);

                });
                this.Invoke(method);
                return;
            }
            gifBox_loading.Visible = show;
        }

        public void SetShowInfo(string str)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(() =>
                {
                    SetShowInfo(str);

                });
                this.Invoke(method);
                return;
            }
            // Null or empty text hides the caption instead of showing an empty label.
            if (string.IsNullOrEmpty(str))
            {
                lbl_Info.Visible = false;
                return;
            }
            lbl_Info.Visible = true;
            lbl_Info.Text = str;
        }

        public void SetSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            // Centres the animation: a 200x100 control with the 21x18 image puts it at (89, 41).
            gifBox_loading.Location = new Point((this.Width - gifBox_loading.Width) / 2, (this.Height - gifBox_loading.Height) / 2);
            Point tMid = new Point(gifBox_loading.Left + gifBox_loading.Width / 2, gifBox_loading.Bottom);
            // The caption is centred under the image and pushed down by half its height: with the
            // image at (89, 41) and a 56x17 label, tMid is (99, 59) and the label goes to (70,
            // 67).
            lbl_Info.Location = new Point(tMid.X - lbl_Info.Width / 2 - 1, tMid.Y + lbl_Info.Height / 2);
        }

        #region 设计器的自动生成代码
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls are disposed by the
            // base call through the Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Creates the two children with design-time positions and a default caption; the
        /// constructor and SetSize then override their visibility, text and placement.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpaqueLayer));
            this.gifBox_loading = new CCWin.SkinControl.GifBox();
            this.lbl_Info = new CCWin.SkinControl.SkinLabel();
            this.SuspendLayout();
            // 
            // gifBox_loading
            // 
            this.gifBox_loading.BorderColor = System.Drawing.Color.Transparent;
            this.gifBox_loading.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.gifBox_loading.Image = ((System.Drawing.Image)(resources.GetObject("gifBox_loading.Image")));
            this.gifBox_loading.Location = new System.Drawing.Point(59, 63);
            this.gifBox_loading.Name = "gifBox_loading";
            this.gifBox_loading.Size = new System.Drawing.Size(21, 18);
            this.gifBox_loading.TabIndex = 1;
            this.gifBox_loading.Text = "gifBox1";
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Info.BorderColor = System.Drawing.Color.White;
            this.lbl_Info.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lbl_Info.Location = new System.Drawing.Point(28, 87);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(56, 17);
            this.lbl_Info.TabIndex = 2;
            this.lbl_Info.Text = "正在加载";
            // 
            // OpaqueLayer
            // 
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.gifBox_loading);
            this.Name = "OpaqueLayer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion

    }
}
