/*
 * Builds the customer-support window: the layout comes from InitializeComponent, and the behaviour
 * lives here. The constructor fetches the signed-in user's follower with a blocking API call and
 * keeps it in followinfo and isHasFollower. Load fills the FAQ list with one UserHelp for each
 * question and answer enum pair, and helpListShowHand expands the clicked item and collapses the
 * one expanded before it. role_Click does one of three things: it opens a modal FrmTeacherCharge
 * with the follower's contact text, shows a toast when there is no follower, or switches the form
 * into the online-consulting view. lbl_Close_Click then closes or hides the form and raises
 * Closehandler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.UserCtrl;

namespace BralaRio.View
{
    /// <summary>
    /// 客户支持界面
    /// </summary>
    public partial class FrmCustomerService : GuiMain
    {
        /// <summary>
        /// 常见问题
        /// </summary>
        private UserHelp controlUseHelpTemp;
        /// <summary>
        /// 标示展开或者收缩状态
        /// </summary>
        private bool showFlag = false;
        /// <summary>
        /// Set by the constructor only for students and parents, and true when the follower reply
        /// carried an id. role_Click reads it to choose between the contact dialog and the toast.
        /// Teacher clicks check followinfo's name and phone instead.
        /// </summary>
        private bool isHasFollower = false;
        /// <summary>
        /// 本页面的关闭按钮事件
        /// </summary>
        public EventHandler Closehandler;

        #region PropertyCtrl
        /// <summary>
        /// 标题字体
        /// </summary>
        private Color LblTitleForeColor = Color.FromArgb(255, 51, 51, 51);
        private Font LblTitleFont = new Font("Microsoft YaHei UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);

        //联系我客服的颜色和字体
        private Color LblContactInfoForeColor = Color.FromArgb(255, 255, 129, 1);
        private Color LblContactInfoBackColor = Color.FromArgb(255, 255, 235, 177);
        private Font LblContactInfoFont = new Font("Microsoft YaHei UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        #endregion

        /// <summary>
        /// Starting instance whose Visible flag role_Click checks. Each contact click that passes
        /// replaces it with a new FrmTeacherCharge built from the follower text before showing it
        /// modally.
        /// </summary>
        FrmTeacherCharge frmTeacherCharge = new FrmTeacherCharge();
        /// <summary>
        /// 班主任信息
        /// </summary>
        public FollowerInfo followinfo = new FollowerInfo();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCustomerService()
        {
            // Must run first, because every control touched below is created by
            // InitializeComponent.
            InitializeComponent();
            // Turns on user painting and double buffering for the whole form; UpdateStyles applies
            // the new flags at once.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            //初始化各个文字部件
            lbl_Title.ForeColor = LblTitleForeColor;
            lbl_Title.Font = LblTitleFont;
            roleOnlineConsulting.ItemName = "在线咨询";

            // The form starts in the FAQ view, with the online-consulting parts hidden.
            InitUI();

            //学生获取跟进人信息
            if (Global.utype == UserType.student || Global.utype == UserType.parent)
            {
                roleTeacherCharge.ItemName = "联系班主任";
                // Moves the caption from x 14 to x 8 for this longer text; the teacher branch sets
                // it back to 14. User types other than student, parent and teacher make no request
                // at all.
                roleTeacherCharge.lblNameLocation = new Point(8, 50);

              // Blocking network call made inside the constructor, so construction waits for the
              // reply.
              HttpResponseResult httpReuslt = FudaoBeApi.GetFollowerInfo();
              if (httpReuslt.CurrentErrorType == HttpResponseErrorType.RequestSuccess)
              {
                Console.WriteLine("学生获取跟进人信息成功...");
                // Deserializes the data payload, through its string form, into a FollowerInfo and
                // stores it in finaleObj before the fields are copied out.
                httpReuslt.finaleObj = JsonHelper.DeserializeJsonObj<FollowerInfo>(httpReuslt.data.ToString());

                // A fresh object receives only id, name, phone and type from the reply; any other
                // fields are dropped.
                followinfo = new FollowerInfo();
                followinfo.id   = ((FollowerInfo)httpReuslt.finaleObj).id;
                followinfo.name = ((FollowerInfo)httpReuslt.finaleObj).name;
                followinfo.phone = ((FollowerInfo)httpReuslt.finaleObj).phone;
                followinfo.type = ((FollowerInfo)httpReuslt.finaleObj).type;

                // A null id means the request succeeded but no follower is assigned, so the
                // contact button will show a toast instead of the dialog.
                if (followinfo.id != null)
                {
                  isHasFollower = true;
                }
                else
                {
                  isHasFollower = false;
                }
                // Leaves the constructor, so only a failed request reaches the log line below.
                return;
              }
              // On failure followinfo stays the empty instance from its field initializer and
              // isHasFollower stays false.
              Console.WriteLine(string.Format("学生获取跟进人信息失败:{0}", httpReuslt.msg));
            }
            //老师获取跟进人信息
            else if (Global.utype == UserType.teacher)
            {
                roleTeacherCharge.ItemName = "联系教务";
                roleTeacherCharge.lblNameLocation = new Point(14, 50);

              HttpResponseResult httpReuslt = TeacherFlatApi.GetTeacherFollowerInfo();
              if (httpReuslt.CurrentErrorType == HttpResponseErrorType.RequestSuccess)
              {
                Console.WriteLine("老师获取跟进人（教务）信息成功...");
                httpReuslt.finaleObj = JsonHelper.DeserializeJsonObj<FollowerInfo>(httpReuslt.data.ToString());

                followinfo = new FollowerInfo();
                // Teachers copy username in place of id and type, and here a non-null username
                // marks a follower. role_Click later tests name and phone for teachers, not this
                // flag.
                followinfo.username = ((FollowerInfo)httpReuslt.finaleObj).username;
                followinfo.name = ((FollowerInfo)httpReuslt.finaleObj).name;
                followinfo.phone = ((FollowerInfo)httpReuslt.finaleObj).phone;

                if (followinfo.username != null)
                {
                  isHasFollower = true;
                }
                else
                {
                  isHasFollower = false;
                }
                return;
              }
              Console.WriteLine(string.Format("教师获取跟进人信息失败:{0}", httpReuslt.msg));
            }
        }

        /// <summary>
        /// 初始化页面：常见问题列表 || 在线列表
        /// </summary>
        private void InitUI()
        {
            // Hides the tip bar and the embedded consulting panel and shows the role picker, FAQ
            // heading and FAQ list. The consulting branch of role_Click reverses each of these.
            panel_tipInfo.Visible = false;
            onlineConsult.Visible = false;

            panel_ContactRole.Visible = true;
            panel_questionTitle.Visible = true;
            fly_questionBody.Visible = true;
        }

        /// <summary>
        /// 设置角色选择器的背景色
        /// </summary>
        /// <param name="rolCtl">要设置的角色控件</param>
        /// <param name="status">0:恢复默认色 1:点击变成浅灰色</param>
        private void SetRoleItemBackGroundColor(RoleItemControl rolCtl, int status)
        {
            // Matches on the control's Name string, so renaming a control in the designer stops
            // its highlight. Status 1 gives light grey (242, 242, 242) and any other value gives
            // white; controls with other names are left unchanged.
            if (rolCtl.Name == "roleTeacherCharge")
            {
                if (status == 1)
                {
                    rolCtl.BackColor = Color.FromArgb(255, 242, 242, 242);
                }
                else
                {
                    rolCtl.BackColor = Color.White;
                }
            }
            else if (rolCtl.Name == "roleOnlineConsulting")
            {
                if (status == 1)
                {
                    rolCtl.BackColor = Color.FromArgb(255, 242, 242, 242);
                }
                else
                {
                    rolCtl.BackColor = Color.White;
                }
            }
            
        }

        /// <summary>
        /// Pressed-state variant keyed by the same control names. Besides the background colour it
        /// sets bMouseDown and calls SetMouseStatus on the RoleItemControl.
        /// </summary>
        private void SetRoleItemBackUI(RoleItemControl rolCtl, int status)
        {
            if (rolCtl.Name == "roleTeacherCharge")
            {
                if (status == 1)
                {
                    rolCtl.BackColor = Color.FromArgb(255, 242, 242, 242);
                    rolCtl.bMouseDown = true;
                    rolCtl.SetMouseStatus(true);
                }
                else
                {
                    rolCtl.BackColor = Color.White;
                    rolCtl.bMouseDown = false;
                    rolCtl.SetMouseStatus(false);
                }
            }
            else if (rolCtl.Name == "roleOnlineConsulting")
            {
                if (status == 1)
                {
                    rolCtl.BackColor = Color.FromArgb(255, 242, 242, 242);
                    rolCtl.bMouseDown = true;
                    rolCtl.SetMouseStatus(true);
                }
                else
                {
                    rolCtl.BackColor = Color.White;
                    rolCtl.bMouseDown = false;
                    rolCtl.SetMouseStatus(true);
                }
            }
        }

        /// <summary>
        /// 当窗口加载完毕时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCustomerService_Load(object sender, EventArgs e)
        {
            // Questions and answers are collected in two parallel lists in enum order, so the Nth
            // question pairs with the Nth answer.
            List<object> itemeQust = new List<object>();
            List<object> itemeAnswer = new List<object>();

            // Only teacher and student fill the lists; parents and any other type leave both
            // empty, so no FAQ item is added.
            if (Global.utype == UserType.teacher)
            {
                //添加老师帮助问答事件
                foreach (TeacherHelpQuestion helpAsk in Enum.GetValues(typeof(TeacherHelpQuestion)))
                {
                    // Each enum value is turned into its description text through EnumHelper, and
                    // that text is what the FAQ item displays.
                    itemeQust.Add(EnumHelper.GetDescription(helpAsk, true));
                }
                foreach (TeacherHelpAnswer helpAns in Enum.GetValues(typeof(TeacherHelpAnswer)))
                {
                    itemeAnswer.Add(EnumHelper.GetDescription(helpAns, true));
                }
            }
            else if (Global.utype == UserType.student)
            {
                //添加学生帮助问答
                foreach (StudentHelpQuestion helpAsk in Enum.GetValues(typeof(StudentHelpQuestion)))
                {
                    itemeQust.Add(EnumHelper.GetDescription(helpAsk, true));
                }
                foreach (StudentHelpAnswer helpAns in Enum.GetValues(typeof(StudentHelpAnswer)))
                {
                    itemeAnswer.Add(EnumHelper.GetDescription(helpAns, true));
                }
            }
            //加载常见问题答案
            modifyControlText(itemeAnswer, itemeQust);
        }

        /// <summary>
        /// 修改常见问题列表信息
        /// </summary>
        private void modifyControlText(List<object> itemeAnswer, List<object> itemeQust)
        {
            // The loop runs over the questions and reads the answers at the same index. The answer
            // list must therefore hold at least as many items as the question list, or the list
            // indexer throws ArgumentOutOfRangeException.
            for (int i = 0; i < itemeQust.Count; i++)
            {
                // UserHelp takes the answer first and the question second.
                UserHelp control = new UserHelp(itemeAnswer[i].ToString(), itemeQust[i].ToString());
                // Every item reports its clicks to helpListShowHand, which coordinates which item
                // is expanded.
                control.OnClickEvent += helpListShowHand;
                // The flow panel stacks items top-down and auto-sizes, and the form is AutoSize
                // with GrowAndShrink, so adding items can grow the window.
                this.fly_questionBody.Controls.Add(control);
            }
        }

        /// <summary>
        /// 响应其他帮助事件
        /// </summary>
        /// <param name="control">控件</param>
        private void helpListShowHand(UserHelp control)
        {
            // First click on any item: remember the item, set showFlag and expand it.
            if (this.controlUseHelpTemp == null)
            {
                this.controlUseHelpTemp = control;
                this.showFlag = true;
                this.controlUseHelpTemp.modifyShowStatue(true);
                return;
            }
            // A different item was clicked: collapse the remembered one, then remember and expand
            // the new one. showFlag is left unchanged on this path.
            if (this.controlUseHelpTemp != control)
            {
                this.controlUseHelpTemp.modifyShowStatue(false);
                this.controlUseHelpTemp = control;
                this.controlUseHelpTemp.modifyShowStatue(true);
            }
            else
            {
                // The same item was clicked again: flip showFlag and pass it on. Example: clicking
                // A first stores true, and clicking A again passes false.
                this.showFlag = !this.showFlag;
                this.controlUseHelpTemp.modifyShowStatue(this.showFlag);
            }
        }

        /// <summary>
        /// 角色选择器响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void role_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            RoleItemControl rolCtl = sender as RoleItemControl;
            // The click applies the grey highlight; MouseLeave sets it back to white.
            SetRoleItemBackGroundColor(rolCtl, 1);
            if (rolCtl.Name == "roleTeacherCharge")
            {
                //点击联系班主任
                if (Global.utype == UserType.student || Global.utype == UserType.parent)
                {
                  // Records a statistics event for this button before the dialog or toast appears.
                  BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_zdh_Blxbzr.ToString(), false);

                  if (isHasFollower)
                {
                    // Does nothing while the previous dialog instance is still visible.
                    if (!frmTeacherCharge.Visible)
                    {
                            string newText = string.Format("请拨打{0}老师电话:{1}", followinfo.name, followinfo.phone);

                            // The follower's name and phone fill the format string, and the new
                            // dialog replaces the field's instance.
                            frmTeacherCharge = new FrmTeacherCharge(newText);

                        frmTeacherCharge.BringToFront();
                        frmTeacherCharge.BringSkinToFront();
                        // ShowDialog blocks this handler until the dialog is closed.
                        frmTeacherCharge.ShowDialog();
                    }
                }
                else
                {
                      string newText = string.Format("报名免费试听后才有班主任哦");
                      {
                              // The form's Graphics is used only to measure the message in a
                              // 14-pixel YaHei font. ShowToast receives that size along with a
                              // semi-transparent black background, white text and a position
                              // centred on the parent.
                              Graphics graphics = CreateGraphics();

                              Font font = new System.Drawing.Font("Microsoft YaHei UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
                              SizeF size = graphics.MeasureString(newText, font);
                              ToastShowControl.ShowToast(ToastType.None, newText, size, Color.FromArgb(125, 0, 0, 0), Color.White, null, ShowLocation.CenterParent, 2);
                      }
                    }
                }
                //点击联系教务
                else if (Global.utype == UserType.teacher)
                {
                  BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_zdh_Blxjw.ToString(), false);

                  // Teachers are judged by a non-empty name and phone rather than by
                  // isHasFollower.
                  if (!string.IsNullOrEmpty(followinfo.name) && !string.IsNullOrEmpty(followinfo.phone))
                  {
                    if (!frmTeacherCharge.Visible)
                        {
                            string newText = string.Format("请拨打{0}老师电话:{1}", followinfo.name, followinfo.phone);

                        frmTeacherCharge = new FrmTeacherCharge(newText);

                        frmTeacherCharge.BringToFront();
                        frmTeacherCharge.BringSkinToFront();
                        frmTeacherCharge.ShowDialog();
                    }
                }
                else
                {
                            // Same measured toast as the student path, with the message telling
                            // the teacher that no academic staff member is assigned.
                            string newText = string.Format("您目前没有教务老师！");
                      {
                              Graphics graphics = CreateGraphics();

                              Font font = new System.Drawing.Font("Microsoft YaHei UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
                              SizeF size = graphics.MeasureString(newText, font);
                              ToastShowControl.ShowToast(ToastType.None, newText, size, Color.FromArgb(125, 0, 0, 0), Color.White, null, ShowLocation.CenterParent, 2);
                      }
                    }
                }
            }
            //点击在线咨询
            else if (rolCtl.Name == "roleOnlineConsulting")
            {
              // Switches this form into the consulting view. Nothing in this class switches back,
              // and lbl_Close_Click closes the form rather than hiding it while this view is up.
              BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, ValvoLia.StaticsEvent.kf_zdh_Bzxzz.ToString(), false);

              lbl_Title.Text = string.Format("在线咨询");

                this.panel_ContactRole.Visible = false;
                this.panel_questionTitle.Visible = false;
                this.fly_questionBody.Visible = false;
                //在线咨询电话
                this.panel_tipInfo.Visible = true;
                // The tip bar turns yellow, and the label takes the contact colours and 13-pixel
                // font held in the PropertyCtrl fields.
                this.panel_tipInfo.BackColor = Color.FromArgb(255, 201, 42);
                this.lbl_contactInfo.BackColor = LblContactInfoBackColor;
                this.lbl_contactInfo.ForeColor = LblContactInfoForeColor;
                this.lbl_contactInfo.Font = LblContactInfoFont;
                this.lbl_contactInfo.Text = string.Format("电话咨询：400-000-0000");

                this.onlineConsult.Visible = true;
            }
        }

        /// <summary>
        /// 在线咨询鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void role_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed-state handlers use SetRoleItemBackUI: MouseDown passes status 1 and
            // MouseUp passes 0.
            if (sender == null)
                return;
            RoleItemControl rolCtl = sender as RoleItemControl;
            SetRoleItemBackUI(rolCtl, 1);
        }

        /// <summary>
        /// 在线咨询鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void role_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;
            RoleItemControl rolCtl = sender as RoleItemControl;
            SetRoleItemBackUI(rolCtl, 0);
        }

        /// <summary>
        /// 角色选择器鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void role_MouseHover(object sender, EventArgs e)
        {
            // Hover and enter both apply the grey highlight, and leave restores white.
            if (sender == null)
                return;
            RoleItemControl rolCtl = sender as RoleItemControl;
            SetRoleItemBackGroundColor(rolCtl, 1);
        }

        private void role_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            RoleItemControl rolCtl = sender as RoleItemControl;
            SetRoleItemBackGroundColor(rolCtl, 1);
        }

        private void role_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            RoleItemControl rolCtl = sender as RoleItemControl;
            SetRoleItemBackGroundColor(rolCtl, 0);
        }
        /// <summary>
        /// 点击关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_Close_Click(object sender, EventArgs e)
        {
            // In the consulting view the form is closed. Otherwise it is only hidden, so the same
            // instance keeps its follower data and FAQ items.
            if (this.onlineConsult.Visible)
            {
                this.Close();
            }
            else
            {
                this.Visible = false;
                
            }
            // Subscribers are told after the form has been closed or hidden; a null handler means
            // nothing is listening.
            if (this.Closehandler != null)
            {
                this.Closehandler(sender, e);
            }
        }

        private void lbl_Close_MouseEnter(object sender, EventArgs e)
        {
            // Swaps the close icon between its hover image and its default image.
            this.lbl_Close.Image = Properties.Resources.closeHover;
        }

        private void lbl_Close_MouseLeave(object sender, EventArgs e)
        {
            this.lbl_Close.Image = Properties.Resources.closeDefault;
        }
    }
}
