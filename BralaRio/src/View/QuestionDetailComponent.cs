/*
 * Builds a small WinForms header strip for a lesson image: a label reading "第N张" and a button,
 * hidden until SetQfrmVisual(true), whose click, like a click on the control itself, is logged and
 * forwarded to ShowMaxHandler. The meta given to the constructor decides both whether the strip
 * narrows (image type) and whether IsSelectedQuestion reports a choice question.
 * DrawStuQuestionIndexTitleImg uses that flag to render the same header, plus a tip for choice
 * questions, into a bitmap. ForbidRedraw must be paired with AllowRedraw, which turns painting
 * back on and repaints.
 */
using CCWin.SkinControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    public partial class QuestionDetailComponent : UserControl
    {
        /// <summary>
        /// Drawn beside the index by DrawStuQuestionIndexTitleImg, only when IsSelectedQuestion is
        /// true.
        /// </summary>
        public const string tipsOfChoiceQuestion = "本题支持在线选项，做完后请选择答案";

        /// <summary>
        /// 标示当前页，第几张图
        /// </summary>
        private SynerelApi.LessonImgMeta _curImgMeta = null;
        /// <summary>
        /// Invoked with the original sender and args; while it is null, clicks are only logged.
        /// </summary>
        public EventHandler ShowMaxHandler;
        /// <summary>
        /// True only for single- or multi-choice questions; without meta or a question object it is
        /// false, so a control built with the parameterless constructor always reports false.
        /// </summary>
        public bool IsSelectedQuestion
        {
            get
            {
                bool isselefcted = false;
                if (_curImgMeta != null && _curImgMeta.questionObj != null)
                {
                    if (_curImgMeta.questionObj.QuesStyle == SynerelApi.QuestionStyle.MULTI_CHOICE ||
                        _curImgMeta.questionObj.QuesStyle == SynerelApi.QuestionStyle.SINGLE_CHOICE)
                    {
                        isselefcted = true;
                    }
                    else
                    {
                        isselefcted = false;
                    }
                }
                else
                {
                    isselefcted = false;
                }

                return isselefcted;
            }

          
        }

        /// <summary>
        /// Pixel-unit fonts that only the parameterless constructor assigns to the label and
        /// button; the meta constructor keeps the fonts set in InitializeComponent.
        /// </summary>
        private Font Indexfont = new Font("Microsoft YaHei UI", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
        private Font Textfont = new Font("Microsoft YaHei UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Dark grey for the index text and lighter grey for the tip text in the rendered bitmap.
        /// </summary>
        private Brush indexbrush = new SolidBrush(Color.FromArgb(51, 51, 51));
        private Brush textbrush = new SolidBrush(Color.FromArgb(153,153,153));
        public Point mDefaultLocation = new Point();
        public Color panelBkColor=Color.White;
        public QuestionDetailComponent()        
        {
            InitializeComponent();
            lbl_curShowIndex.Font = Indexfont;
            btn_detail.Font = Textfont;
        }
        public QuestionDetailComponent(SynerelApi.LessonImgMeta meta, int alpha)  
        {
            InitializeComponent();
            // Double-buffered user painting, and no font-based auto scaling, so the layout sizes
            // stay as set.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint
                           | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.AutoScaleMode = AutoScaleMode.None;
            this._curImgMeta = meta;
            // Image-type pages drop the button's room, so the 163-pixel strip becomes 163 - 64 =
            // 99 pixels wide.
            if (this._curImgMeta != null && this._curImgMeta.m_eImgType == SynerelApi.MateImgType.image)
            {
                this.Width -= btn_detail.Width;
            }
        }

        public void SetQfrmVisual(bool bVisual)
        {
            btn_detail.Visible = bVisual;
            // Records the panel's current colour alongside the visibility change.
            panelBkColor = panel1.BackColor;
        }

        /// <summary>
        /// 设置题目显示的第几张置顶文字
        /// </summary>
        public void SetCurShowIndexText( string strIndex)
        {
            // For example, "3" produces "第3张".
            this.lbl_curShowIndex.Text = string.Format("第{0}张", strIndex );
        }

        /// <summary>
        /// 设置题目详解的宽度
        /// </summary>
        /// <param name="width"></param>
        public void SetQuestionDetailWidth(int width)
        {
            this.Width =width;
        }
        /// <summary>
        /// 禁止重绘
        /// </summary>
        public void ForbidRedraw()
        {
            // WM_SETREDRAW with 0 suspends painting of this control until AllowRedraw sends 1.
            Win32.SendMessage(this.Handle, Win32.WM_SETREDRAW, 0, 0);
        }

        /// <summary>
        /// 允许重绘
        /// </summary>
        public void AllowRedraw()
        {
            Win32.SendMessage(this.Handle, Win32.WM_SETREDRAW, 1, 0);

            // Needed because changes made while redraw was suspended were never painted.
            this.Refresh();
        }

        /// <summary>
        /// 重置题解在白板上的位置
        /// </summary>
        /// <param name="targetpoint"></param>
        public void SetDefaultLocation(Point targetpoint)
        {
            mDefaultLocation = targetpoint;
        }

        /// <summary>
        /// 获取题解组件的起始位置
        /// </summary>
        public Point GetDefaultLocaitonPoint()
        {
            return new Point(mDefaultLocation.X,mDefaultLocation.Y);
        }

        /// <summary>
        /// 点击查看解答
        /// </summary>
        private void QuestionDetailComponent_Click(object sender, EventArgs e)
        {
            // Clicks with no sender are ignored and not logged.
            if (sender == null)
            {
                return;
            }
            LogManager.WriteInfo("【课堂Info】:点击查看解答...");
            if (ShowMaxHandler != null)
            {
                ShowMaxHandler(sender, e);
            }
        }


        /// <summary>
        /// 画出题解的文字
        /// </summary>
        /// <param name="index">第几张</param>
        /// <param name="wid"></param>
        /// <param name="height"></param>
        public Image DrawStuQuestionIndexTitleImg(int index, int wid,int height)
        {
            // The caller receives the new wid×height bitmap. The background takes panel1's colour,
            // and the index text is drawn at the label's location, lowered by half the text's
            // measured height.
            Graphics g = null;
            Image bitmap = new Bitmap(wid, height);
            g = Graphics.FromImage(bitmap);
            Brush bkbrush = new SolidBrush(this.panel1.BackColor);

            g.FillRectangle(bkbrush, 0, 0, bitmap.Width, bitmap.Height);
            string forewordstr = string.Format("第{0}张", index);
            SizeF indexsize = g.MeasureString(forewordstr, this.lbl_curShowIndex.Font);
            g.DrawString(forewordstr, this.lbl_curShowIndex.Font, indexbrush, this.lbl_curShowIndex.Location.X, this.lbl_curShowIndex.Location.Y + indexsize.Height / 2);

          
            if (IsSelectedQuestion)
            {
                // The tip starts 5 pixels right of the label's right edge; with the designer
                // layout that is 3 + 74 + 5 = 82.
                int testmargin = 5;
              
                string detstr = tipsOfChoiceQuestion;
                SizeF detstrsize = g.MeasureString(detstr, this.btn_detail.Font);
                g.DrawString(detstr, this.btn_detail.Font, textbrush, this.lbl_curShowIndex.Location.X + this.lbl_curShowIndex.Width + testmargin, this.lbl_curShowIndex.Location.Y + detstrsize.Height / 2);

            }
            bkbrush.Dispose();
            return bitmap;
        }

        private void btn_detail_MouseEnter(object sender, EventArgs e)
        {
            // Hover shows a pale blue fill and border while keeping the blue text.
            this.btn_detail.MouseBaseColor = Color.FromArgb(239,249,254);
            this.btn_detail.BorderColor = Color.FromArgb(239, 249, 254);
            this.btn_detail.ForeColor = Color.FromArgb(29, 174, 248);

        }

        private void btn_detail_MouseLeave(object sender, EventArgs e)
        {
            // Restores blue text after a press turned it white, with a grey mouse colour.
            this.btn_detail.MouseBaseColor = Color.FromArgb(216, 216, 216);
            this.btn_detail.ForeColor = Color.FromArgb(29, 174, 248);
            this.btn_detail.BorderColor = Color.FromArgb(255, 239, 249, 254);
        }

        private void btn_detail_MouseDown(object sender, MouseEventArgs e)
        {
            // White text while pressed; MouseLeave sets it back to blue.
            this.btn_detail.ForeColor = Color.White;
        }
    }
}
