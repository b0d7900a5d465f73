/*
 * A borderless floating form lets a student pick letter answers for a question and submit them.
 * SetQuestion turns the question's comma-separated options into toggle buttons, one per letter.
 * The CurStyle setter switches between an expanded bar and a collapsed round button, resizing the
 * form and shifting it so the submit button's screen position stays fixed. OnPaint then reshapes
 * the window to match the current style. A short left click on the submit button either expands
 * the bar or submits the selected letters, while holding the button for at least a second and
 * dragging moves the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using BralaRio.Properties;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    public partial class AnswerSelectedComponent : Form
    {
        #region 事件回调
        /// <summary>
        /// 定义学生提交时，向主窗体传送数据的回调
        /// </summary>
        /// <param name="syncStuSendQuestion"></param>
        public delegate void StuSendQuestionAnswerHandle(SyncSendQuestion syncStuSendQuestion);
        /// <summary>
        /// Raised by SubmitAnswer after the selected letters are written into the question's
        /// stuanswers, before the collect-info request is sent.
        /// </summary>
        public  event StuSendQuestionAnswerHandle stuSendQuestionAnswerHandleCallBack;
        /// <summary>
        /// 定义学生提交后的回调，并隐藏整个窗体
        /// </summary>
        public delegate void StuClickedSubmitBtnHandle();
        /// <summary>
        /// Raised at the end of every mouse-up on the submit button, whether or not it counted as a
        /// click, expanded the bar or submitted anything.
        /// </summary>
        public  event StuClickedSubmitBtnHandle stuClickedSubmitBtnHandleCallBack;
        /// <summary>
        /// 定义学生点击选项按钮的回调
        /// </summary>
        public delegate void StuClickedOptionBtnHandle();
        /// <summary>
        /// Raised after each accepted click on an option button, once its selected state has been
        /// toggled.
        /// </summary>
        public  event StuClickedOptionBtnHandle stuClickedOptionBtnHandleCallBack;
        #endregion
        #region 变量
        /// <summary>
        /// 当前的组件的样式-收缩/展开
        /// </summary>
        private CompStyle _curStyle;
        /// <summary>
        /// 选中的背景颜色
        /// </summary>
        private Color selectedColor = Color.FromArgb(80, 192, 89);
        /// <summary>
        /// 未选中的背景颜色
        /// </summary>
        private Color unSelectedColor = Color.White;
        /// <summary>
        /// 学生点击的数据传送实体
        /// </summary>
        private  SyncSendQuestion _SendQuestion;
        /// <summary>
        /// 提交时答案是否为空
        /// </summary>
        private bool isEmptyAnswer = false;
        /// <summary>
        /// 提交学生答案的收集信息实体
        /// </summary>
        private  readonly StuCollectPicInfo stuCollectPicInfo = new StuCollectPicInfo();
        /// <summary>
        /// 答题组件的宽度
        /// </summary>
        public int answerComponentWidth = 0;
        /// <summary>
        /// 可视区域矩形
        /// </summary>
        public Rectangle visualRect = new Rectangle(0, 0, 500, 500);
        /// <summary>
        /// 圆角弧度变量
        /// </summary>
        private int radius;
        /// <summary>
        /// 分数按钮原始坐标
        /// </summary>
        private Point scoreBtnOriginPoint = new Point();
        /// <summary>
        /// 鼠标按下时间
        /// </summary>
        private DateTime mouseDownTime = DateTime.Now;
        /// <summary>
        /// 点击间隔
        /// </summary>
        private double clickTimeSlash = 500;
        /// <summary>
        /// 点击移动时滑动时间
        /// </summary>
        private double clickToMoveSlash = 1000;
        /// <summary>
        /// 系统命令消息
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// 移动窗体命令
        /// </summary>
        private const int SC_MOVE = 0xF010;
        /// <summary>
        /// 标题栏区域
        /// </summary>
        private const int HTCAPTION = 0x0002;
        #endregion
        #region Attribute
        /// <summary>
        /// 当前组件的样式（伸缩）
        /// </summary>
        public CompStyle CurStyle
        {
            set
            {
                // Each branch records the new style in _curStyle only after comparing against the
                // old one, because the Location shift depends on which style the form is leaving.
                switch (value)
                {
                    case CompStyle.Expand:
                        // Writes the backing field directly, skipping the Radius setter, so the
                        // rounded-rectangle path in Round uses 56 for the expanded bar.
                        radius = 56;
                        // The starting 10 plus each button's width and horizontal margins gives
                        // the panel width. With four 40-pixel buttons with a left margin of 10: 10
                        // + 4 × 50 = 210.
                        int allBtnW = 10;
                        foreach (Control ctrl in flp_Options.Controls)
                        {
                            allBtnW += (ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right);
                        }
                        btn_ArrowHide.Visible = true;
                        flp_Options.Visible = true;
                        flp_Options.Width = allBtnW;
                        // With the designer layout (arrow ending at x 30, submit button 52 wide),
                        // four options give 30 + 210 + 52 = 292.
                        this.Width = btn_ArrowHide.Right + allBtnW + btn_Submit.Width;
                        int lastDistance = btn_ArrowHide.Right + allBtnW;
                        // When coming from the collapsed state, the form moves left by the width
                        // being added. From a 52-wide circle at X it goes to X − 240 with width
                        // 292, so its right edge stays at X + 52 and the submit button does not
                        // jump.
                        if (_curStyle == CompStyle.Shrink)
                        {
                            //收缩时左面要收缩的宽度+右面要收缩的宽度
                            Location = new Point(Location.X - lastDistance, Location.Y);
                        }
                        btn_Submit.Text = "提交";
                        // A question whose answer is already set keeps the submit button disabled
                        // after expanding, which also blocks option clicks in btnOption_Click.
                        if (_SendQuestion != null)
                        {
                            if (_SendQuestion.HasSetStuAnswer)
                            {
                                btn_Submit.Enabled = false;
                            }
                        }
                        _curStyle = value;
                        Refresh();
                        break;
                    case CompStyle.Shrink:
                        flp_Options.Visible = false;
                        btn_ArrowHide.Visible = false;
                        // Everything except the submit button disappears. For example, 292 − 52 =
                        // 240 pixels are removed from the left.
                        int lastVisualWidth = Width - btn_Submit.Width;//消失的宽度
                        Width = btn_Submit.Width;
                        //左面要收缩的宽度
                        if (_curStyle == CompStyle.Expand)
                        {
                        // Shifting right by the removed width keeps the right edge, and so the
                        // submit button, in place on screen.
                        Location = new Point(Location.X + lastVisualWidth, Location.Y);
                        }
                        btn_Submit.Text = "展开  选项";//根据按钮的样式显示按钮字
                        // Re-enabled here so that a short click on the collapsed button reaches
                        // the expand branch in btn_Submit_MouseUp.
                        btn_Submit.Enabled = true;
                         _curStyle = value;
                        Refresh();
                        break;
                    default:
                        break;
                }

            }
            get
            {
                return _curStyle;
            }
        }
        #endregion



        public AnswerSelectedComponent()
        {
            InitializeComponent();
            // Lays out the designer's single placeholder button as an expanded bar. SetQuestion
            // later replaces that button.
            CurStyle = CompStyle.Expand;
        }

        /// <summary>
        /// 设置学生展示的题目所需的信息
        /// </summary>
        /// <param name="questionmeta"></param>
        public void SetQuestion(SyncSendQuestion questionmeta)
        {
            _SendQuestion = questionmeta;
            // Old option buttons are removed before any check, so a null or empty question leaves
            // no stale choices behind.
            flp_Options.Controls.Clear();
            if (_SendQuestion == null || string.IsNullOrEmpty(_SendQuestion.options))
            {
                Visible = false;
                btn_Submit.Enabled = false;
                return;
            }
            // Empty entries are dropped, so "A,,B," yields A and B.
            string[] options = _SendQuestion.options.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string option in options)
            {
                SkinButton optionBtn = CreateOptionButton(option);
                if (optionBtn == null)
                {
                    // One invalid option discards every button added so far and hides the form.
                    flp_Options.Controls.Clear();
                    Visible = false;
                    break;
                }
                else
                {
                    flp_Options.Controls.Add(optionBtn);
                }
            }
            // Expanding only after the buttons are added lets the width sum in the CurStyle setter
            // include them.
            CurStyle = CompStyle.Expand;
            Visible = true;
            btn_Submit.Enabled = true;//设置提交按钮为可用状态
        }

        /// <summary>
        /// 每调用一次方法生成一个答案按钮
        /// </summary>
        /// <param name="ans"></param>
        /// <returns></returns>
        private SkinButton CreateOptionButton(string ans)
        {
            // Only a single letter is accepted, case-insensitive: "b" becomes B, while "AB", "1"
            // or "" return null and make SetQuestion reject the whole option list.
            if (ans.Length != 1 || ans.ToUpper()[0] < 'A' || ans.ToUpper()[0] > 'Z')
            {
                return null;
            }
            char _ch = ans.ToUpper()[0];
            SkinButton button = new SkinButton();
            button.BackColor = unSelectedColor;
            button.BaseColor = unSelectedColor;
            button.BorderColor = Color.FromArgb(238, 238, 238);
            button.ControlState = CCWin.SkinClass.ControlState.Normal;
            button.DownBack = null;
            button.DownBaseColor = selectedColor;
            button.FadeGlow = false;
            button.Font = new Font("宋体", 13.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            button.ForeColor = Color.FromArgb(119, 135, 149);
            button.GlowColor = Color.Transparent;
            button.InnerBorderColor = Color.Transparent;
            button.IsDrawGlass = false;
            button.Margin = new Padding(10, 6, 0, 0);
            button.MouseBack = null;
            button.MouseBaseColor = Color.FromArgb(50, 167, 59);
            // Names each button after its upper-case letter, for example btnOption_C.
            button.Name = "btnOption_" + _ch.ToString();
            button.NormlBack = null;
            button.Radius = 10;
            button.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            button.Size = new Size(40,40);
            button.Text = _ch.ToString();
            button.TextAlign = ContentAlignment.MiddleCenter;
            button.UseVisualStyleBackColor = false;
            // The Tag holds the button's selected state as a bool. Every option handler and
            // SubmitAnswer read it, and only toggle or count a button whose Tag is a bool.
            button.Tag = false;
            button.Click += btnOption_Click;
            button.MouseHover += btnOption_MouseHover;
            button.MouseLeave += btnOption_MouseLeave;
            button.MouseEnter += btnOption_MouseEnter;
            return button;
        }

        /// <summary>
        /// 鼠标进入选项按钮的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOption_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            SkinButton btn = (SkinButton)sender;
            // Whether or not the option is selected, entering it turns its text white.
            if (btn.Tag.GetType() == typeof(bool))
            {
                bool is_select = (bool)btn.Tag;
                if (is_select)
                {
                    btn.ForeColor = Color.White;
                }
                else
                {
                    btn.ForeColor = Color.White;
                }
            }
        }
        /// <summary>
        /// 鼠标悬停在按钮上方的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOption_MouseHover(object sender, EventArgs e)
        {
            if (sender == null) return;
            SkinButton btn = (SkinButton)sender;
            // Hovering only sets the text colour for selected options. Unselected ones keep the
            // white set on entry.
            if (btn.Tag.GetType() == typeof(bool))
            {
                bool is_select = (bool)btn.Tag;
                if (is_select)
                {
                    btn.ForeColor = Color.White;
                }
            }
        }
        /// <summary>
        /// 鼠标离开选项按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOption_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            SkinButton btn = (SkinButton)sender;
            if (btn.Tag.GetType() == typeof(bool))
            {
                bool is_select = (bool)btn.Tag;
                if (is_select)
                {
                    btn.ForeColor = Color.White;
                }
                else
                {
                    // Leaving an unselected option restores the grey text. Selected options stay
                    // white against the selection colour.
                    btn.ForeColor = Color.FromArgb(119, 135, 149);
                }
            }
        }

        /// <summary>
        /// 在选择题时候使用的方法，点击按钮的时候改变按钮的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOption_Click(object sender, EventArgs e)
        {
            // Options cannot be toggled while submission is disabled, that is, with no valid
            // question or after a submit or an already answered question.
            if (sender == null || !btn_Submit.Enabled) return;
            SkinButton btn = (SkinButton)sender;
            if (btn.Tag.GetType() == typeof(bool))
            {
                bool is_selected = (bool)btn.Tag;
                //选中时要改变的颜色
                if (is_selected)
                {
                    btn.BaseColor = unSelectedColor;
                    btn.ForeColor = Color.FromArgb(119, 135, 149);
                }
                else
                {
                    btn.BaseColor = selectedColor;
                    btn.ForeColor = Color.White;
                }
                // Toggling per button allows several letters to be selected at once. SubmitAnswer
                // collects all of them.
                btn.Tag = !is_selected;
            }
            if (stuClickedOptionBtnHandleCallBack!=null)
            {
                stuClickedOptionBtnHandleCallBack();
            }
        }
        /// <summary>
        /// 提交学生选择的答案
        /// </summary>
        private void SubmitAnswer()
        {
            string allSelectAnswer = "";

            // Letters are gathered in panel order, which follows the order of the question's
            // options. With A and C selected this builds "A,C," and the trim below gives "A,C".
            foreach (SkinButton lsSelectedBtn in flp_Options.Controls)
            {
                if (lsSelectedBtn.Tag.GetType()==typeof(bool))
                {
                    bool lsSelected = (bool)lsSelectedBtn.Tag;
                    if (lsSelected)
                    {
                        allSelectAnswer = allSelectAnswer + lsSelectedBtn.Text + ",";
                    }
                }
            }
            allSelectAnswer = allSelectAnswer.TrimEnd(new char[] { ',' });
            if (string.IsNullOrEmpty(allSelectAnswer))
            {
                // The flag tells btn_Submit_MouseUp to keep the form visible so the student can
                // still choose.
                isEmptyAnswer = true;
                ToastShowControl.ShowToast(ToastType.Error, "请选择答案!", this, ShowLocation.CenterParent, 2);
                return;
            }
            isEmptyAnswer = false;
            if (_SendQuestion!=null)
            {
                _SendQuestion.stuanswers = allSelectAnswer;
                // Disabled before the callback and the request so that a second click cannot
                // submit again or toggle options.
                btn_Submit.Enabled = false;
                btn_Submit.Text = "提交";
                if (stuSendQuestionAnswerHandleCallBack!=null)
                {
                    stuSendQuestionAnswerHandleCallBack(_SendQuestion);
                }
                stuCollectPicInfo.picId = _SendQuestion.questionId;
                stuCollectPicInfo.studentAnswer = _SendQuestion.stuanswers;
                // The request runs synchronously on the UI thread with the question id and the
                // joined letters. DialogResult is set only when it reports Success, which for a
                // form shown with ShowDialog closes it.
                HttpResponseResult httpResultCollePic = FudaoBeApi.PatchCollectPicInfo(stuCollectPicInfo);
                if (httpResultCollePic.CurrentErrorType == ErrorCodeType.Success)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        #region 自定义图形界面
        /// <summary>
        /// 弧度自定义方法实现
        /// </summary>
        [Description("圆角弧度(0为不要圆角")]
        [Category("Appearance")]
        public int Radius
        {
            get { return radius; }
            set 
            {
                // Negative values are clamped to 0, which makes Round draw a plain rectangle.
                if (value < 0)		//小于0就没有圆角效果
                {
                    radius = 0;
                }
                else
                {
                    radius = value;
                }
                Refresh();		//重绘
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            System.Drawing.Drawing2D.GraphicsPath gp = null;
            // The expanded bar gets a rounded rectangle and the collapsed button an ellipse. With
            // the 52-pixel size of the collapsed button, that ellipse is a circle.
            if (_curStyle == CompStyle.Expand)
            {
                gp = Round();
            }
            else
            {
                gp = Eclisp();
            }
            // Assigning the Region on each paint clips the window itself to the path, so the shape
            // follows every resize done by CurStyle.
            this.Region = new Region(gp);
            Graphics g = pe.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // A thin half-transparent grey outline is traced along the same path as the window
            // edge.
            using (Brush b = new SolidBrush(Color.FromArgb(125, 224, 224, 224)))
            using (Pen pen = new Pen(b, 1))
            {
                g.DrawPath(pen, gp);
            }
            gp.Dispose();
        }

        #region GraphicsPath
        //通用的制作圆角的方法
        public System.Drawing.Drawing2D.GraphicsPath Round()
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            
            int x = 0;
            int y = 0;
            int width = this.Width;
            int height = this.Height;
            // Reads the Radius property, which returns the backing field, so it picks up the 56
            // written by the Expand branch.
            int radius = Radius;

            // Each corner arc is drawn inside a radius-by-radius square, so the value works as the
            // corner's diameter. With 56 on a 52-pixel-high form, the arcs overlap vertically and
            // the ends come out rounded.
            if (radius > 0)
            {
                gp.AddArc(x, y, radius, radius, 180, 90);
                gp.AddArc(width - radius, y, radius, radius, 270, 90);
                gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
                gp.AddArc(x, height - radius, radius, radius, 90, 90);
                gp.CloseAllFigures();
            }
            else
            {
                // Reached only when radius is 0, so these lines trace the four plain edges of the
                // form.
                gp.AddLine(x + radius, y, width - radius, y);
                gp.AddLine(width, y + radius, width, height - radius);
                gp.AddLine(width - radius, height, x + radius, height);
                gp.AddLine(x, y + radius, x, height - radius);
                gp.CloseAllFigures();
            }
            return gp;
        }

        //通用制作椭圆的方法
        public System.Drawing.Drawing2D.GraphicsPath Eclisp()
        {
            //创建一个图形path
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // This local rectangle shadows the public visualRect field used for screen clamping.
            Rectangle visualRect = new Rectangle();
            // With an offset of zero the ellipse spans the whole Width by Height of the form.
            int adjustCount = 0;
            visualRect.X = ClientRectangle.X+adjustCount;
            visualRect.Y = ClientRectangle.Y+adjustCount;
            visualRect.Width = Width - 2 * adjustCount;
            visualRect.Height = Height - 2 * adjustCount;
            gp.AddEllipse(visualRect);
            return gp;
        }
        #endregion

        #endregion
        /// <summary>
        /// 鼠标进入，显示按下样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Submit_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            btn_Submit.Image = Resources.connectclass_img_btn_pressed;
        }
        /// <summary>
        /// 鼠标离开，恢复原状
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Submit_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            btn_Submit.Image = Resources.connectclass_img_btn_default;
        }

        private void btn_Submit_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Press time and position, in button coordinates, are the reference for both the
                // drag delay in MouseMove and the click test in MouseUp.
                mouseDownTime = DateTime.Now;
                scoreBtnOriginPoint = e.Location;
            }
        }

        private void btn_Submit_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {   
                // The elapsed value from TimeHelper is converted via its string form into a
                // double.
                double mouseClickTimeT = Double.Parse(TimeHelper.GetTwoTimeDiffMS(mouseDownTime, DateTime.Now).ToString());
                // Dragging starts only once the left button has been held for at least
                // clickToMoveSlash (1000). Earlier movement is ignored.
                if (mouseClickTimeT< clickToMoveSlash)//小于1秒不响应移动操作
                {
                    return;
                }
                Point targetP = this.Location;
                // The press point is relative to the button, which moves with the form, so each
                // move shifts the form by the cursor's offset from that point.
                targetP = new Point(targetP.X + (e.X - scoreBtnOriginPoint.X), this.Location.Y + (e.Y - scoreBtnOriginPoint.Y));
                Location = targetP;
            }
        }

        /// <summary>
        /// 鼠标松开，恢复原状，位置移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Submit_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            LogManager.WriteInfo("【课堂Info】:学生点击【提交】选择的答案...");
            if (e.Button == MouseButtons.Left)
            {
                double mouseClickTime = Double.Parse(TimeHelper.GetTwoTimeDiffMS(mouseDownTime, DateTime.Now).ToString());
                // Only a release within clickTimeSlash (500) of the press counts as a click. A
                // release between 500 and 1000 neither clicks nor has dragged.
                if (mouseClickTime < clickTimeSlash)//只有在小于500毫秒的情况下才认为是单击
                {
                    Control ctrl = (Control)sender;
                    if (ctrl.Name == btn_Submit.Name)
                    {
                        //收缩时展开显示
                        if (CurStyle == CompStyle.Shrink)
                        {
                            CurStyle = CompStyle.Expand;
                        }
                        else if (CurStyle == CompStyle.Expand)
                        {
                            if (btn_Submit.Enabled == true)
                            {
                                SubmitAnswer();
                                // The form hides after a non-empty answer and stays up, with its
                                // error toast, when nothing was selected.
                                if (isEmptyAnswer == true)
                                {
                                    Visible = true;
                                }
                                else
                                {
                                    Visible = false;
                                }
                            }
                        }
                    }
                }
            }
            // Fires even for right-button releases and long presses that were not treated as
            // clicks.
            if (stuClickedSubmitBtnHandleCallBack!=null)
            {
                stuClickedSubmitBtnHandleCallBack();
            }
        }

        /// <summary>
        /// Wired to the form and to the option panel. Releasing mouse capture and sending the
        /// system move command with the caption hit-test lets the window manager drag the
        /// borderless form.
        /// </summary>
        private void Move_MouseDown(object sender, MouseEventArgs e)
        {
            Win32.ReleaseCapture();
            Win32.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void btn_ArrowHide_Click(object sender, EventArgs e)
        {
            // The setter already calls Refresh, so this is a second repaint.
            CurStyle = CompStyle.Shrink;
            Refresh();
        }

        protected override CreateParams CreateParams 
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The drop-shadow flag is added to the window parameters when the handle is
                // created, giving the borderless form a system shadow.
                cp.ClassStyle |= CS_DROPSHADOW;
                cp.Style |= CS_DROPSHADOW;
                return cp;
            }
        }

        /// <summary>
        /// 窗体阴影样式
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        /// <summary>
        /// 设置截取部分位置：保持悬浮在屏幕内部
        /// </summary>
        private void AnswerSelectedComponent_LocationChanged(object sender, EventArgs e)
        {
            // Works in screen coordinates. If the form has a parent, the location is converted
            // first and converted back after clamping.
            Point screenPoint = Location;
            if (Parent != null)
                screenPoint = Parent.PointToScreen(screenPoint);

            Point newScreenPoint = screenPoint;

            // The left and top checks run before the right and bottom ones, so a form wider or
            // taller than visualRect ends up aligned to its right or bottom edge.
            if (screenPoint.X < visualRect.Left)
                newScreenPoint.X = visualRect.Left;

            if (screenPoint.Y < visualRect.Top)
                newScreenPoint.Y = visualRect.Top;

            // With the default 500-pixel rectangle, a 292-wide form moved to X 300 would reach
            // 592, so it is pulled back to 208.
            if (screenPoint.X + Width > visualRect.Right)
                newScreenPoint.X = visualRect.Right - Width;

            if (screenPoint.Y + Height > visualRect.Bottom)
                newScreenPoint.Y = visualRect.Bottom - Height;

            if (Parent != null)
                newScreenPoint = Parent.PointToClient(newScreenPoint);

            // Setting Location raises this handler again. On that pass the position is already
            // inside the rectangle, so no further assignment occurs.
            if (screenPoint.X != newScreenPoint.X ||
                    screenPoint.Y != newScreenPoint.Y)
                Location = newScreenPoint;
        }
    }
}
