/*
 * A star-rating control: a caption label on the left, then up to five star buttons and a rating
 * picture in a flow panel. Each button's Tag ("1" to "5") is its star index. StarNum shows only
 * the buttons whose Tag is at most the count. SeletedStar paints the buttons up to the selection
 * yellow and the rest grey, then picks the picture for the score. All five buttons share one click
 * handler, which changes the selection only while StartCanClick is set, and it goes through the
 * SeletedStar setter so that clamping and painting happen in one place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.UtilityHelper;

namespace BralaRio.View.Lesson
{
    /// <summary>
    /// 星级评分组件
    /// </summary>
    public partial class StarEvaluateComp : UserControl
    {
        /// <summary>
        /// Starts false, so clicks do nothing until a caller turns StartCanClick on; until then the
        /// stars act as a display only.
        /// </summary>
        private bool _starCanClick = false;
        /// <summary>
        /// 构造器
        /// </summary>
        public StarEvaluateComp()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 设置透明窗口样式
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Win32 extended window style; it is OR-ed into the base parameters so the styles
                // already set there are kept.
                const int WS_EX_TRANSPARENT = 0x20;
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TRANSPARENT;
                 return cp;
             } 
        }

        private string _titletext = @"";
        /// <summary>
        /// 修改此值，可修改文案
        /// </summary>
        [Description("修改此值，可修改文案")]
        [Category("自定义属性")]
        public string TitleText 
        {
            get
            {
                return lbl_info.Text;
            }
            set
            {
                // The getter reads lbl_info.Text directly, so the label, not this field, is what
                // the property reports.
                _titletext = value;
                lbl_info.Text = _titletext;
                this.Invalidate();
            }
        }
        private int _StarNum = 4;
        /// <summary>
        /// 修改此值，可修改星星数量
        /// </summary>
        [Category("自定义属性")]
        [Description("修改此值，可修改星星数量")]
        public int StarNum 
        {
            get { return _StarNum; }
            set
            {
                _StarNum = value;
                // SetStarNum replaces any value outside 1 to 5 with 4, so assigning 9 stores 4 and
                // shows four stars.
                _StarNum = this.SetStarNum(this._StarNum);
            }
        }

        /// <summary>
        /// 修改此值，可修改文案TExtBox宽度
        /// </summary>
        [Description("修改此值，可修改文本宽度")]
        [Category("自定义属性")]
        public int TextLablLen
        {
            get { return lbl_info.Size.Width; }
            set
            {
                //大于10 并且 经TextBox宽度之后，星星能够放下
                if (value > 10 && value < this.Size.Width - 110)
                {
                    // With the default control width of 278, the accepted range is 11 to 167; any
                    // other value is ignored and the label keeps its width.
                    lbl_info.Size = new Size(value, lbl_info.Size.Height);
                }
            }
        }

        /// <summary>
        /// 修改此值，显示优良中差图标
        /// </summary>
        [Description("修改此值，显示优良中差图标")]
        [Category("自定义属性")]
        public bool ShowPic
        {
            get { return pic.Visible; }
            set { pic.Visible = value; }
        }

        private int _SeletedStarNum = 3;
        /// <summary>
        /// 修改此值，设置有多少个星星被选中
        /// </summary>
        [Category("自定义属性")]
        [Description("修改此值，设置有多少个星星被选中")]
        public int SeletedStar
        {
            get { return _SeletedStarNum; }
            set
            {
                // Clamping comes first: with StarNum 4, setting 7 becomes 4, and setting 0 or a
                // negative becomes 1, so the stored selection lies between 1 and StarNum.
                if (value > this.StarNum)
                {
                    value = this.StarNum;
                }
                if (value <= 0)
                {
                    value = 1;
                }
                foreach (Control ctl in this.flp_body.Controls)
                {
                    // The exact type test skips the PictureBox that shares the panel. Each button
                    // is reset to grey and turns yellow only if its Tag index is within the
                    // selection; for example, selection 2 gives stars 1 and 2 yellow and 3 to 5
                    // grey.
                    if (ctl.GetType()==typeof(Button))
                    {
                        Button btn = (Button)ctl;
                        btn.Image = Properties.Resources.starGrey;
                        int starnum = StringUtility.ToInt32Default(ctl.Tag.ToString(), -1);
                        if (starnum <= value)
                        {
                            btn.Image = Properties.Resources.starYellow;
                        }
                    }
                }
                // Values 1, 2 and 3 each have their own picture; 4 and 5 both fall to the default
                // picture.
                switch (value)
                {
                    case 1: pic.Image = Properties.Resources.poor; break;
                    case 2: pic.Image = Properties.Resources.average; break;
                    case 3: pic.Image = Properties.Resources.good; break;
                    default: pic.Image = Properties.Resources.excellent; break;
                }
                this._SeletedStarNum = value;
                

            }
        }
        /// <summary>
        /// 修改值，设置星星是否可以被选中
        /// </summary>
         [Category("自定义属性")]
        [Description("修改此值，设置星星是否可以选中")]
        public bool StartCanClick
        {
            get { return _starCanClick; }
            set { _starCanClick = value; }
        }

        /// <summary>
        /// 设置星星的个数
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public int SetStarNum(int num)
        {
            if (num >= 1 && num <= 5)
            {
                // Visibility follows the same Tag rule: num 3 shows the buttons tagged 1 to 3 and
                // hides 4 and 5.
                foreach (Control ctl in this.flp_body.Controls)
                {
                    if (ctl.GetType() == typeof(Button))
                    {
                        ctl.Visible = false;
                        int starnum = StringUtility.ToInt32Default(ctl.Tag.ToString(), -1);
                        if (starnum <= num)
                        {
                            ctl.Visible = true;
                        }
                    }
                }
            }
            else
            {
                // Out-of-range counts such as 0 or 6 fall back to 4; the recursive call then takes
                // the in-range branch, so the recursion stops after one step.
                num = 4;
                return this.SetStarNum(num);
            }
            return num;
        }

        /// <summary>
        /// 星星被点击之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStar1_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (!this.StartCanClick)
            {
                return;
            }
            // Tag holds the star index; SeletedStar clamps it to StarNum and repaints the stars
            // and the picture.
            Button seletedButton = sender as Button;
            int powertype = StringUtility.ToInt32Default(seletedButton.Tag.ToString(), -1);

            this.SeletedStar = powertype;
        }
        /// <summary>
        /// 组件加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StarEvaluateComp_Load(object sender, EventArgs e)
        {
            // The balloon tooltip takes the label text as it stands when the control loads.
            this.tooTipShowInfo.IsBalloon = true;
            this.tooTipShowInfo.SetToolTip(this.lbl_info, this.lbl_info.Text);
        }
        /// <summary>
        /// 设置显示图标
        /// </summary>
        /// <param name="bVal"></param>
        public void SetPicTipVisiabale(bool bVal)
        {
            // Has the same effect as setting ShowPic.
            this.pic.Visible = bVal;
        }
    }
}
