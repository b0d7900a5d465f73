/*
 * A collapsible question-and-answer item. Load collapses it, and a click on the question panel or
 * its arrow raises OnClickEvent with this instance. The subscriber then calls modifyShowStatue,
 * which shows or hides the answer, resizes the control and swaps the arrow. Each paint handler
 * wraps its text using an average character width and grows its panel when the text needs more
 * height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.Properties;

namespace BralaRio.View
{
    public partial class UserHelp : UserControl
    {       
        public UserHelp(string answertext,string questiontext)
        {
            InitializeComponent();        
            answerText = answertext;
            questiongText = questiontext;
        }

        public delegate void EventUseHelpHandler(UserHelp conHelp);

        /// <summary>
        /// 事件处理机制
        /// </summary>
        public event EventUseHelpHandler OnClickEvent;

        private void UseHelp_Load(object sender, EventArgs e)
        {
            // Collapsed height; with the designer sizes this is 35 + 10 = 45.
            this.Height = panel_question.Height + panel_line.Height;
            panel_question.Invalidate();
        }

        public void modifyShowStatue(bool visible)
        {
            panel_answer.Visible = visible;
            if (panel_answer.Visible)
            {
                // Sums the panel heights as they stand at this call, e.g. 35 + 35 + 10 = 80 before
                // any paint has enlarged a panel.
                this.Height = panel_question.Height+panel_answer.Height+panel_line.Height;
                picture_question.BackgroundImage= BralaRio.Properties.Resources.answerShow;
            }
            else
            {
                panel_answer.Visible = false;
                this.Height = panel_question.Height + panel_line.Height;
                picture_question.BackgroundImage = BralaRio.Properties.Resources.answerClose;
            }
        }       

        private void btn_question_Click(object sender, EventArgs e)
        {         
            // Passes this instance so one subscriber serving many items can tell which was
            // clicked.
            OnClickEvent(this);
        }

        /// <summary>
        /// Pixel layout: leftSpace and topSpace place the first line, rowSpace separates lines,
        /// bottomSpace pads the computed height, and amendValue is subtracted only from the
        /// question's new height.
        /// </summary>
        Font TextFont = new Font("PingFangSC-Regular", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        Brush brushQuestion = new SolidBrush(Color.FromArgb(51, 51, 51));
        Brush brushAnswer = new SolidBrush(Color.FromArgb(102, 102, 102));        
        int rowSpace = 3;
        int topSpace = 3;
        int bottomSpace = 15;
        int leftSpace = 15;
        int amendValue = 8;
        string answerText, questiongText;

        private void panel_question_Paint(object sender, PaintEventArgs e)
        {
            var graphics = e.Graphics;
            SizeF size = graphics.MeasureString(questiongText, TextFont);

            // Wrapping treats every character as average width. For example, 50 characters
            // measuring 600 px give 12 px each. The 333 - 33 - 15 = 285 px beside the arrow then
            // hold floor(285 / 12) = 23 characters per row, so ceil(600 / 276) = 3 rows.
            var Width = Math.Ceiling(Convert.ToDouble(size.Width));
            //计算文字每个字占位宽度，含间距
            var WordWidth = Width / questiongText.Length;

            Point point = new Point(leftSpace, topSpace);

            //每行可容纳的文字个数
            var QuanityPerRow = Math.Floor(Convert.ToDouble((panel_question.Width - picture_question.Width - leftSpace) / WordWidth));

            int Quanity = Convert.ToInt32(QuanityPerRow);
            //文字实际需要占用的行数
            var Rows = Math.Ceiling(Width / (Quanity * WordWidth));
            int Row = Convert.ToInt32(Rows);
            //计算重置panel高度   
            //验证如果问题方框高度不够则重新设置
            var NewPanelHeight = size.Height * Row + (Row - 1) * rowSpace + bottomSpace;
            // The panel only grows. If a line measured 18 px, one row needs 33 and the panel stays
            // 35. Two rows need 36 + 3 + 15 = 54, which becomes 46 after amendValue.
            if (NewPanelHeight > panel_question.Height)
            {
                panel_question.Height = Convert.ToInt32(Math.Floor(Convert.ToDouble(NewPanelHeight))) - amendValue;
            }

            panel_question.Size = new Size(panel_question.Width, panel_question.Height);

            int readLen = 0;
            string str = questiongText;
            int StrLen = questiongText.Length;

            // Each row takes Quanity characters from readLen, and Quanity is clamped once fewer
            // remain, so the 50-character example draws 23, 23, then 4.
            for (int i = 0; i < Row; i++)
            {
                //获取该行可以容纳的文字
                if (StrLen < Quanity)
                {
                    Quanity = StrLen;
                }
                str = questiongText.Substring(readLen, Quanity);
                graphics.DrawString(str, TextFont, brushQuestion, point);

                readLen += Quanity;
                point.Y += Convert.ToInt32((size.Height + rowSpace));
                StrLen = questiongText.Length - (i + 1) * Quanity;
            }
        }

        private void panel_answer_Paint(object sender, PaintEventArgs e)
        {
            // This handler is also attached to the control's own Paint. It therefore creates a
            // Graphics for panel_answer rather than using e.Graphics, and disposes it at the end.
            var graphics = this.panel_answer.CreateGraphics();
            SizeF size = graphics.MeasureString(answerText, TextFont);
            var Width = Math.Ceiling(Convert.ToDouble(size.Width));
            //计算文字每个字占位宽度，含间距
            var WordWidth = Width / answerText.Length;

            Point point = new Point(leftSpace, topSpace);

            //每行可容纳的文字个数
            var QuanityPerRow = Math.Floor(Convert.ToDouble((panel_answer.Width - leftSpace) / WordWidth));

            // The answer uses its full width minus leftSpace, since no arrow sits beside it.
            int Quanity = Convert.ToInt32(QuanityPerRow);
            //文字实际需要占用的行数
            var Rows = Math.Ceiling(Width / (Quanity * WordWidth));
            int Row = Convert.ToInt32(Rows);
            //计算重置panel高度            
            var NewPanelHeight = size.Height * Row + Row * rowSpace + bottomSpace;
            // Answer height adds rowSpace for every row and subtracts nothing, so two 18 px rows
            // give 36 + 6 + 15 = 57.
            if (NewPanelHeight > panel_answer.Height)
            {
                panel_answer.Height = Convert.ToInt32(Math.Floor(Convert.ToDouble(NewPanelHeight)));
            }
            panel_answer.Size = new Size(panel_answer.Width, panel_answer.Height);

            int readLen = 0;
            string str = answerText;
            int StrLen = answerText.Length;

            for (int i = 0; i < Row; i++)
            {
                //获取该行可以容纳的文字
                if (StrLen < Quanity)
                {
                    Quanity = StrLen;
                }
                str = answerText.Substring(readLen, Quanity);
                graphics.DrawString(str, TextFont, brushAnswer, point);

                readLen += Quanity;
                point.Y += Convert.ToInt32((size.Height + rowSpace));
                StrLen = answerText.Length - (i + 1) * Quanity;
            }           
            graphics.Dispose();
        }
    }
}
