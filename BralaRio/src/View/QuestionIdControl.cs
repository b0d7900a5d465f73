/*
 * Draws one question number as a clickable circle and reports clicks through
 * questionIdOnClickedEvent, passing the attached question. Callers push state in through the
 * setters (number text, question, selection, report mode, right or wrong mark), and
 * panel_qid_Paint works out the look from those fields plus hover state on every repaint. Only
 * SetSelected and the mouse enter and leave handlers invalidate the panel; after the other
 * setters, RefreshTbQid must be called for a change to show. In report mode the circle shows
 * correctness; otherwise it shows selection, answered state and hover.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BralaRio.View
{
    public partial class QuestionIdControl : UserControl
    {
        /// <summary>
        /// The handler gets the question set through SetQuestionIdInfo and the control that raised
        /// the event, so a listener can tell which item was clicked.
        /// </summary>
        public delegate void QuestionIdOnClickedHandle(BralaRio.SynerelApi.Questions ansQuestionCtrl, QuestionIdControl ctrl);
        public event QuestionIdOnClickedHandle questionIdOnClickedEvent;
        /// <summary>
        /// Drawn centred in the circle; while it is still empty, only the circle is drawn.
        /// </summary>
        private string qIdString = "";
        private Boolean isQIdSelected = false;
        private Boolean isMouserEnter = false;
        Color SelectedBackGroundColor = Color.FromArgb(255, 80, 192, 89);
        Color UnSelectedBackGroundColor = Color.FromArgb(255, 242, 242, 242);
        Color SelectedForeColor = Color.White;
        Color UnSelectedForColor = Color.FromArgb(255, 153, 153, 153);
        Color MouseHoverColor = Color.FromArgb(255, 75, 182, 84);
        Color AnswerErrorBackGroundColor = Color.FromArgb(255, 244, 102, 75);
        Color AnswerErrorMouseHoverColor = Color.FromArgb(255, 231, 96, 71);
        Color AnswerRightBackGroundColor = Color.FromArgb(255, 80, 192, 89);
        Color AnswerRightMouseHoverColor = Color.FromArgb(255, 75, 182, 84);
        Font QuestionIdFont = new Font("Microsoft Sans Serif", (float)16, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Read only when isInTestReport is true; set through SetMarkAnswer.
        /// </summary>
        Boolean isRightAns = false;
        Boolean isInTestReport = false;
        Color itemBackColor = Color.FromArgb(253, 253, 253);
        /// <summary>
        /// Starts as a default instance so Paint can read hasAnswered before SetQuestionIdInfo is
        /// called; passing null there makes the non-report paint path throw.
        /// </summary>
        BralaRio.SynerelApi.Questions ansIdQuestion = new BralaRio.SynerelApi.Questions();
        public QuestionIdControl()
        {
            InitializeComponent();
            // These styles apply to the UserControl itself; the number is drawn on panel_qid by
            // its own Paint handler.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = itemBackColor;
        }

        public void SetQId(string id) {
            this.qIdString = id;
        }

        public void SetQuestionIdInfo(BralaRio.SynerelApi.Questions ansQue)
        {
            this.ansIdQuestion = ansQue;
        }
        /// <summary>
        /// Invalidates, so a change of selection repaints without a RefreshTbQid call.
        /// </summary>
        public void SetSelected(Boolean bSelected) { 
            this.isQIdSelected = bSelected;
            this.panel_qid.Invalidate();
        }

        public void SetInTestReport(Boolean isReport)
        {
            this.isInTestReport = isReport;
        }

        public void SetMarkAnswer(Boolean bRight) {
            this.isRightAns = bRight;
        }
        /// <summary>
        /// A click only ever sets the selection to true; nothing here clears it, so deselecting
        /// needs a SetSelected(false) call from outside. The selection is marked before the event
        /// fires, so listeners already see this item as selected.
        /// </summary>
        private void panel_qid_Click(object sender, EventArgs e)
        {
            SetSelected(true);
            if (questionIdOnClickedEvent != null)
            {
                this.questionIdOnClickedEvent(this.ansIdQuestion, this);
            }
               
        }

        private void panel_qid_MouseEnter(object sender, EventArgs e)
        {
            this.isMouserEnter = true;
            this.panel_qid.Invalidate();
            
        }

        private void panel_qid_MouseLeave(object sender, EventArgs e)
        {
            this.isMouserEnter = false;
            this.panel_qid.Invalidate();
        }

        private void panel_qid_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            // The text is centred in the panel: for a 99x94 panel and text measuring 20x18, fPoint
            // is ((99-20)/2, (94-18)/2) = (39.5, 38).
            SizeF fSize = e.Graphics.MeasureString(this.qIdString, QuestionIdFont);
            PointF fPoint = new PointF(((float)this.panel_qid.Width - fSize.Width) / 2, ((float)this.panel_qid.Height - fSize.Height) / 2);
            // Report mode takes precedence and ignores selection, answered state and hover: the
            // circle is filled green for a right answer or red for a wrong one, with white text.
            if (isInTestReport)
            {
                
                if (this.isRightAns)
                {
                    //绘制填充背景颜色
                    //画笔
                    Pen pen = new Pen(SelectedBackGroundColor);
                    Brush brush = new SolidBrush(SelectedBackGroundColor);
                    // The circle is a 40x40 square centred with integer division: for a 99x94
                    // panel it starts at (49-20, 47-20) = (29, 27).
                    int radis = 20;
                    e.Graphics.DrawEllipse(pen, new Rectangle(this.panel_qid.Width/2-radis, this.panel_qid.Height/2-radis, 2*radis, 2*radis));
                    e.Graphics.FillEllipse(brush, new Rectangle(this.panel_qid.Width / 2 - radis, this.panel_qid.Height / 2 - radis, 2 * radis, 2 * radis));
                    Brush font_brush = new SolidBrush(SelectedForeColor);
                   
                    e.Graphics.DrawString(this.qIdString, QuestionIdFont, font_brush, fPoint);
                } else { 
                    //短题不正确
                    if (this.isRightAns == false) {
                        Pen pen = new Pen(AnswerErrorBackGroundColor);
                        Brush brush = new SolidBrush(AnswerErrorBackGroundColor);
                        int radis = 20;
                        e.Graphics.DrawEllipse(pen, new Rectangle(this.panel_qid.Width / 2 - radis, this.panel_qid.Height / 2 - radis, 2 * radis, 2 * radis));
                        e.Graphics.FillEllipse(brush, new Rectangle(this.panel_qid.Width / 2 - radis, this.panel_qid.Height / 2 - radis, 2 * radis, 2 * radis));
                        Brush font_brush = new SolidBrush(SelectedForeColor);
                        e.Graphics.DrawString(this.qIdString, QuestionIdFont, font_brush, fPoint);
                    }
                }
                return;
            }




            if (isInTestReport == false)
            {
                // Selected and already answered questions both get the filled green circle, and
                // this check comes before hover, so hover only shows on items that are neither
                // selected nor answered.
                if (isQIdSelected || ansIdQuestion.hasAnswered == true)
                {
                    //正在当前的短题上
                    //绘制填充背景颜色
                    //画笔
                    Pen pen = new Pen(SelectedBackGroundColor);
                    Brush brush = new SolidBrush(SelectedBackGroundColor);
                    int radis = 20;
                    e.Graphics.DrawEllipse(pen, new Rectangle(this.panel_qid.Width / 2 - radis, this.panel_qid.Height / 2 - radis, 2 * radis, 2 * radis));
                    e.Graphics.FillEllipse(brush, new Rectangle(this.panel_qid.Width / 2 - radis, this.panel_qid.Height / 2 - radis, 2 * radis, 2 * radis));
                    Brush font_brush = new SolidBrush(SelectedForeColor);
                    e.Graphics.DrawString(this.qIdString, QuestionIdFont, font_brush, fPoint);
                    return;
                }


                // Hover fill is a slightly darker green than the selected fill.
                if (isMouserEnter)
                {
                    //正在当前的短题上
                    //绘制填充背景颜色
                    //画笔
                    Pen pen = new Pen(MouseHoverColor);
                    Brush brush = new SolidBrush(MouseHoverColor);
                    int radis = 20;
                    e.Graphics.DrawEllipse(pen, new Rectangle(this.panel_qid.Width / 2 - radis, this.panel_qid.Height / 2 - radis, 2 * radis, 2 * radis));
                    e.Graphics.FillEllipse(brush, new Rectangle(this.panel_qid.Width / 2 - radis, this.panel_qid.Height / 2 - radis, 2 * radis, 2 * radis));
                    Brush font_brush = new SolidBrush(SelectedForeColor);
                    e.Graphics.DrawString(this.qIdString, QuestionIdFont, font_brush, fPoint);
                    return;
                }




                // Idle state draws only a light grey outline with grey text and no fill.
                Pen pen2 = new Pen(this.UnSelectedBackGroundColor);
                int radis2 = 20;
                e.Graphics.DrawEllipse(pen2, new Rectangle(this.panel_qid.Width / 2 - radis2, this.panel_qid.Height / 2 - radis2, 2 * radis2, 2 * radis2));
                Brush font_brush2 = new SolidBrush(this.UnSelectedForColor);
                e.Graphics.DrawString(this.qIdString, QuestionIdFont, font_brush2, fPoint);
            }
        }

        private void QuestionIdControl_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Call this after SetQId, SetQuestionIdInfo, SetInTestReport or SetMarkAnswer, which
        /// change fields without repainting.
        /// </summary>
        public void RefreshTbQid() {
            this.panel_qid.Invalidate();
        }


    }
}
