/*
 * Builds the selection bar of praise or thanks tiles and passes on the user's pick. The user type
 * given at construction decides the tile set: on Load, teachers get one GifItemMode per
 * PraiseStyle value marked as sent by a teacher. Students and parents get one per ThanksStyle
 * value marked as sent by a student. Every tile's click is forwarded through
 * eventPraiseThanksSelectSendCallBack with the clicked tile. When built for popup use, the bar is
 * a non-top-level form hosted in a PopupTool.Popup, and showing or hiding that popup switches the
 * skin and raises dlg_PopupVisibleDelegate with the new visibility.
 */
namespace BralaRio.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WhiteBoardDll;
    using BralaRio.SynerelApi;
    using BralaRio.Properties;
    using BralaRio.UtilityHelper;

    /// <summary>
    /// 主界面表情选择栏
    /// </summary>
    public class GifItemToolBar : GuiMain
    {
        /// <summary>
        /// Receives the clicked tile, whose sendFrom and rewardType identify the chosen item.
        /// </summary>
        public event PraiseThanksSelectSendHandle eventPraiseThanksSelectSendCallBack;

        /// <summary>
        /// Called with the popup's visibility after every change, once the skin has been updated.
        /// </summary>
        public event PopupVisibleDelegate dlg_PopupVisibleDelegate;

        /// <summary>
        /// 弹出层可视控制
        /// </summary>
        public bool PopupVisible
        {
            get
            {
                // Returns false when the bar was built without a popup, since curPopup then stays
                // null.
                if (curPopup != null && curPopup.Visible)
                {
                    return true;
                }

                return false;
            }
        }

        // Popups
        private PopupTool.Popup curPopup = null;

        /// <summary>
        /// 默认弹出位置
        /// </summary>
        public Point mDefaultLocation = new Point();

        /// <summary>
        /// Owns the tooltip, so Dispose releases it with the form.
        /// </summary>
        private IContainer components;
        private FlowLayoutPanel flp_panelTool;
        private ToolTip tooltipPraise;
        /// <summary>
        /// Defaults to teacher, so the parameterless constructor produces the praise set.
        /// </summary>
        private BralaRio.SynerelApi.UserType curUserTyper = BralaRio.SynerelApi.UserType.teacher;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GifItemToolBar()
        {
            // 表情栏设计器
            this.InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="usepopup">使用弹出层</param>
        public GifItemToolBar(bool usepopup, BralaRio.SynerelApi.UserType utype)
        {
            // 表情栏设计器
            this.InitializeComponent();

            // TopLevel false lets the form sit inside the popup as a child control; it starts
            // hidden until the popup shows it.
            this.TopLevel = false;
            this.Visible = false;
            curUserTyper = utype;
            // Without usepopup, curPopup stays null, so ShowPopupAtLeft cannot be used and
            // PopupVisible always returns false.
            if (usepopup)
            {
                // The skin is kept off here and switched on only while the popup is visible.
                this.IsShowSkin = false;
                this.IsSkinCanAddToMainParent = false;
                curPopup = new PopupTool.Popup(this);

                curPopup.VisibleChanged += new EventHandler(curPopup_VisibleChanged);

                curPopup.DropShadowEnabled = false;
            }
        }

        /// <summary>
        /// 朝左边展示
        /// </summary>
        public void ShowPopupAtLeft(Control target, Point offset)
        {
            // Location is reset to the origin because the form sits inside the popup; the popup
            // itself is then placed relative to target and offset.
            this.Location = new Point(0, 0);
            this.curPopup.ShowAtLeft(target, offset);
        }

        /// <summary>
        /// 设置默认定位
        /// </summary>
        /// <param name="targetPoint"></param>
        public void SetDefaultLocation(Point targetPoint)
        {
            this.mDefaultLocation = targetPoint;
        }

        /// <summary>
        /// 显示逻辑
        ///1 判断当前要显示哪种角色的样式，一方面主动点击了表情选择栏要判断，另一方面主动接收到对方发的表情要判断。
        ///2 一个角色要显示多少种表情，根据枚举值来显示，有几个枚举值显示几个。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GifItemToolBar_Load(object sender, EventArgs e)
        {
            // Skips building tiles when no sender is supplied.
            if (sender == null)
            {
                return;
            }

            List<GifShowItem> teacherItemList = new List<GifShowItem>();
            List<GifShowItem> studentItemList = new List<GifShowItem>();
            GifShowItem studTempItem = new GifShowItem();
            GifShowItem temacherTempItem = new GifShowItem();

            // The teacher branch returns after adding its tiles, so only one set is built; a user
            // type other than teacher, student or parent gets an empty bar.
            if (this.curUserTyper == BralaRio.SynerelApi.UserType.teacher)
            {
                teacherItemList = new List<GifShowItem>();

                // Enum.GetValues yields members in order of their underlying values, so tile order
                // follows the enum; a member missing from the switch still gets a tile, with the
                // default icon.
                foreach (PraiseStyle e1 in Enum.GetValues(typeof(PraiseStyle)))
                {
                    temacherTempItem = new GifShowItem();
                    switch (e1)
                    {
                        case PraiseStyle.ThumbsUp:
                            temacherTempItem.gifimage = Resources.学生点赞ICON;
                            break;
                        case PraiseStyle.Good:
                            temacherTempItem.gifimage = Resources.学生溜溜溜ICON;
                            break;
                        case PraiseStyle.Stick:
                            temacherTempItem.gifimage = Resources.学生棒棒哒ICON;
                            break;
                        case PraiseStyle.Perfect:
                            temacherTempItem.gifimage = Resources.学生完美ICON;
                            break;
                        case PraiseStyle.VeryGood:
                            temacherTempItem.gifimage = Resources.学生非常好ICON;
                            break;
                        default:
                            temacherTempItem.gifimage = Resources.学生点赞ICON;
                            break;
                    }

                    temacherTempItem.discription = EnumHelper.GetDescription(e1, true);
                    temacherTempItem.sendFrom = RewardSendRole.teacher;
                    // type keeps the enum value as an int: a teacher clicking the Perfect tile
                    // gives a tile with rewardType (int)PraiseStyle.Perfect and sendFrom teacher.
                    temacherTempItem.type = (int)e1;
                    teacherItemList.Add(temacherTempItem);
                }

                this.AddGifItemContent(teacherItemList);
                return;
            }
            // Parents get the same thanks set as students and are also marked as
            // RewardSendRole.student.
            if (this.curUserTyper == BralaRio.SynerelApi.UserType.student ||this.curUserTyper ==BralaRio.SynerelApi.UserType.parent)
            {
                studentItemList = new List<GifShowItem>();

                // One tile per ThanksStyle member, in enum order.
                foreach (ThanksStyle e2 in Enum.GetValues(typeof(ThanksStyle)))
                {
                    studTempItem = new GifShowItem();
                    switch (e2)
                    {
                        case ThanksStyle.Flowers:
                            studTempItem.gifimage = Resources.老师送花ICON;
                            break;
                        case ThanksStyle.FingerHeart:
                            studTempItem.gifimage = Resources.老师比心ICON;
                            break;
                        case ThanksStyle.Fantastic:
                            studTempItem.gifimage = Resources.老师太棒啦ICON;
                            break;

                        case ThanksStyle.ThanksTeacher:
                            studTempItem.gifimage = Resources.老师谢谢ICON;
                            break;
                        default:
                            studTempItem.gifimage = Resources.老师送花ICON;
                            break;
                    }

                    studTempItem.discription = EnumHelper.GetDescription(e2, true);
                    studTempItem.sendFrom = RewardSendRole.student;
                    studTempItem.type = (int)e2;
                    studentItemList.Add(studTempItem);
                }

                this.AddGifItemContent(studentItemList);
            }
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="itemelist"></param>
        private void AddGifItemContent(List<GifShowItem> itemelist)
        {
            GifItemMode gifitemcontent = null;
            for (int i = 0; i < itemelist.Count; i++)
            {
                // Each item becomes a 150 by 165 tile through the tile constructor, and the flow
                // panel wraps the tiles across its 480-pixel width.
                gifitemcontent = new GifItemMode(itemelist[i].gifimage, itemelist[i].discription, itemelist[i].sendFrom, itemelist[i].type);
                // The handler is attached before the tile is added, so a click on any tile reaches
                // this bar.
                gifitemcontent.eventGifItmeModeClick += new GifItemMode.GifItemModeClickHandle(this.gifModeControl_eventGifItmeModeClick);
                flp_panelTool.Controls.Add(gifitemcontent);
            }
        }

        /// <summary>
        /// 点击鼠标回调点赞回调
        /// </summary>
        /// <param name="gifitem">点赞item对象</param>
        private void gifModeControl_eventGifItmeModeClick(GifItemMode gifitem)
        {
            // Ignores a callback that carries no tile.
            if (gifitem == null)
            {
                return;
            }

            // Forwards the clicked tile unchanged; with no subscriber the click is dropped.
            if (eventPraiseThanksSelectSendCallBack != null)
            {
                eventPraiseThanksSelectSendCallBack(gifitem);
            }
        }
        #region 展示  

        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (curPopup.Visible)
            {
                this.IsShowSkin = true;
                // Manual start position keeps the form from placing itself, while the skin is
                // positioned and kept topmost as long as the popup shows.
                this.StartPosition = FormStartPosition.Manual;
                this.skin.SetLocation();
                this.skin.TopMost = true;
            }
            else
            {
                // When the popup hides, the skin is turned off and hidden with it.
                this.IsShowSkin = false;
                this.skin.Visible = false;
            }

            // 弹出层可视
            if (this.dlg_PopupVisibleDelegate != null)
            {
                this.dlg_PopupVisibleDelegate(curPopup.Visible);
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip, so it is released when the form is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flp_panelTool = new System.Windows.Forms.FlowLayoutPanel();
            this.tooltipPraise = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // flp_panelTool
            // 
            this.flp_panelTool.BackColor = System.Drawing.Color.White;
            this.flp_panelTool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flp_panelTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_panelTool.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.flp_panelTool.Location = new System.Drawing.Point(0, 0);
            this.flp_panelTool.Name = "flp_panelTool";
            this.flp_panelTool.Size = new System.Drawing.Size(480, 350);
            this.flp_panelTool.TabIndex = 2;
            // 
            // GifItemToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 350);
            this.Controls.Add(this.flp_panelTool);
            this.Name = "GifItemToolBar";
            this.Text = "";
            this.Load += new System.EventHandler(this.GifItemToolBar_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 弹出层可视委托
        /// </summary>
        /// <param name="visible"></param>
        public delegate void PopupVisibleDelegate(bool visible);

        /// <summary>
        /// 点赞感谢选择发送委托
        /// </summary>
        /// <param name="gifitem"></param>
        public delegate void PraiseThanksSelectSendHandle(GifItemMode gifitem);
    }

    /// <summary>
    /// 点赞感谢item图像信息
    /// </summary>
    public class GifShowItem
    {
        /// <summary>
        /// 点赞内容图标
        /// </summary>
        public Image gifimage;

        /// <summary>
        /// 点赞描述
        /// </summary>
        public string discription;

        /// <summary>
        /// 发出点赞的对象，是谁发的-老师/学生
        /// </summary>
        public RewardSendRole sendFrom;

        /// <summary>
        /// 点赞or感谢-类型
        /// </summary>
        public int type;
    }
}
