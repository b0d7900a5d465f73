using System.Drawing;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    /// <summary>
    /// The line under a scored picture on the board: "第N张" and whether the teacher has scored it.
    /// It keeps its place on the board (SetDefaultLocation) while the board scrolls, and draws the
    /// same line as a picture for the other side's board.
    /// </summary>
    public class IndexScoreStatusHint : UserControl
    {
        private Point defaultLocation;
        private readonly Label text = new Label();

        public IndexScoreStatusHint()
        {
            Size = new Size(200, 30);
            BackColor = Color.Transparent;
            text.Dock = DockStyle.Fill;
            text.TextAlign = ContentAlignment.MiddleCenter;
            text.ForeColor = Color.FromArgb(153, 153, 153);
            Controls.Add(text);
        }

        public void SetDefaultLocation(Point location)
        {
            defaultLocation = location;
            Location = location;
        }

        public Point GetDefaultLocaitonPoint()
        {
            return defaultLocation;
        }

        public void SetCurShowIndex(UserType user, ScoreIndexHintModel model, bool hasScore)
        {
            text.Text = HintText(model.index, hasScore);
        }

        private static string HintText(int index, bool hasScore)
        {
            return string.Format("—— 第{0}张{1} ——", index, hasScore ? "已打分" : "");
        }

        /// <summary>The hint line of picture number index, drawn on white.</summary>
        public Image DrawStuIndexCourseEndImg(int index, bool hasScore)
        {
            Bitmap bmp = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush brush = new SolidBrush(text.ForeColor))
            {
                g.Clear(Color.White);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                g.DrawString(HintText(index, hasScore), Font, brush, new RectangleF(0, 0, Width, Height), format);
            }
            return bmp;
        }
    }
}
