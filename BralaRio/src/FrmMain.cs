using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BralaRio.SelteToCmd;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;
using FenvaTix.Core;
using FenvaTix.Core.ClassCall;

namespace BralaRio
{
    /// <summary>
    /// The main window: a tab on the left for each screen of the role (ShowFrmType), the screen on
    /// the right, and the gate connection kept up by a timer. Logout goes back to the login window.
    /// </summary>
    public partial class FrmMain : CCWin.CCSkinMain
    {
        /// <summary>Set before CloseOrReconnect to log out to the login window instead of quitting.</summary>
        public bool isLogout = false;

        /// <summary>The calendar screen; null until it is first shown.</summary>
        public CalendarCtrl _CanlendarCtrl;

        private readonly Dictionary<ShowFrmType, Control> pages = new Dictionary<ShowFrmType, Control>();
        private readonly Dictionary<ShowFrmType, Button> tabButtons = new Dictionary<ShowFrmType, Button>();
        private System.Timers.Timer socketTimer;

        public FrmMain()
        {
            InitializeComponent();
            Icon = Global.GetIcon();
            p_topBar.BackColor = UIThemeColor.MainUIColor;
            bt_Logout.FlatAppearance.MouseOverBackColor = UIThemeColor.FrmMain_RightTopButton;
            bt_min.FlatAppearance.MouseOverBackColor = UIThemeColor.FrmMain_RightTopButton;
            bt_close.FlatAppearance.MouseOverBackColor = UIThemeColor.FrmMain_RightTopButton;
            flp_Tabs.BackColor = UIThemeColor.FrmMain_leftBarBackColor;
            if (Global.g_oLoginResponseData != null)
            {
                lbl_UserName.Text = Global.g_oLoginResponseData.RealName_ADD;
            }
            foreach (ShowFrmType type in RoleTabs())
            {
                AddTab(type);
            }
            InitCalls();
        }

        /// <summary>The screens of the role, in tab order.</summary>
        public static ShowFrmType[] RoleTabs()
        {
            if (Global.utype == UserType.teacher)
            {
                return new[] { ShowFrmType.Calendar, ShowFrmType.ChatForm, ShowFrmType.TeacherResource, ShowFrmType.QuestionTest };
            }
            return new[] { ShowFrmType.Calendar, ShowFrmType.TeacherListForStu, ShowFrmType.Subscribe, ShowFrmType.ChatForm, ShowFrmType.PlayBackForm, ShowFrmType.MyAccount };
        }

        private static string TabText(ShowFrmType type)
        {
            switch (type)
            {
                case ShowFrmType.Calendar: return "课表";
                case ShowFrmType.TeacherListForStu: return "老师";
                case ShowFrmType.ChatForm: return "消息";
                case ShowFrmType.ClassForm: return "课堂";
                case ShowFrmType.TeacherResource: return "资料库";
                case ShowFrmType.PlayBackForm: return "回放";
                case ShowFrmType.QuestionTest: return "答题认证";
                case ShowFrmType.MyAccount: return "我的账户";
                default: return "约课";
            }
        }

        private void AddTab(ShowFrmType type)
        {
            Button bt = new Button();
            bt.Text = TabText(type);
            bt.Size = new Size(flp_Tabs.Width, 46);
            bt.Margin = new Padding(0);
            bt.FlatStyle = FlatStyle.Flat;
            bt.FlatAppearance.BorderSize = 0;
            bt.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            bt.Cursor = Cursors.Hand;
            bt.Click += (s, e) => ShowTargetForm(type);
            tabButtons[type] = bt;
            flp_Tabs.Controls.Add(bt);
        }

        /// <summary>Creates the screen of a tab the first time it is shown.</summary>
        private Control CreatePage(ShowFrmType type)
        {
            switch (type)
            {
                case ShowFrmType.Calendar:
                    return _CanlendarCtrl = new CalendarCtrl();
                case ShowFrmType.TeacherListForStu:
                    TeacherList teacherList = new TeacherList();
                    teacherList.SetSearch(TeacherList.SearchTeachType.Other);
                    return teacherList;
                case ShowFrmType.Subscribe:
                    return new SubscribeFrm();
                case ShowFrmType.ChatForm:
                    return new ChatForm();
                case ShowFrmType.PlayBackForm:
                    return new PlayBackFrm();
                case ShowFrmType.MyAccount:
                    MyAccountMain account = new MyAccountMain();
                    account.SetAccountSearch(MyAccountMain.ItemSearchType.MyClass);
                    return account;
                case ShowFrmType.QuestionTest:
                    return new VertifySetting();
                case ShowFrmType.TeacherResource:
                    // Preview is the library in a page of its own: no top bar of a popup.
                    return new ResourceMain(ResourceMain.OpResourceForm.Preview);
                default:
                    // The class tab holds the classroom board while a lesson runs.
                    return new Panel();
            }
        }

        /// <summary>Shows the screen of the given type and marks its tab.</summary>
        public void ShowTargetForm(ShowFrmType type)
        {
            Control page;
            if (!pages.TryGetValue(type, out page))
            {
                page = CreatePage(type);
                Form form = page as Form;
                if (form != null)
                {
                    form.TopLevel = false;
                    form.FormBorderStyle = FormBorderStyle.None;
                }
                page.Dock = DockStyle.Fill;
                pages[type] = page;
                p_content.Controls.Add(page);
            }
            page.Show();
            page.BringToFront();
            // Booking asks each time it is shown: trial page, no-teacher hint, guide, rules or teacher choice.
            SubscribeFrm subscribe = page as SubscribeFrm;
            if (subscribe != null)
            {
                subscribe.CheckShowFrmHint();
            }
            foreach (KeyValuePair<ShowFrmType, Button> tab in tabButtons)
            {
                tab.Value.BackColor = tab.Key == type ? UIThemeColor.MainUIColor : Color.Transparent;
                tab.Value.ForeColor = tab.Key == type ? Color.White : Color.FromArgb(51, 51, 51);
            }
            CurrentFrmType = type;
        }

        /// <summary>The screen shown now.</summary>
        public ShowFrmType CurrentFrmType { get; private set; }

        /// <summary>
        /// True the first time a screen asks while the first-use guide is due (Global.Init reads it
        /// from User.ini); then the guide counts as seen, here and at the next start.
        /// </summary>
        public bool CheckNeedToShowGuide(ShowFrmType type)
        {
            if (!Global.b_NeedShowGuide)
            {
                return false;
            }
            Global.b_NeedShowGuide = false;
            Utility.WriteIniData("Login", "ShowGuide", "1", Path.Combine(SysSettingBll.g_AifudaoInfoRootPath, "User.ini"));
            return true;
        }

        /// <summary>
        /// Enters the classroom of a lesson token (from the calendar): the class call logs in to
        /// RTM and joins the room, then the board of the class tab is set going with the room.
        /// </summary>
        public void EnterClass(string lessonToken)
        {
            Global.g_lessonToken = lessonToken;
            IClassCall call = YxFudao.Join(lessonToken);
            call.SetOnStartFail((errorCode, reason) => ClientErrorHint.ShowClassCallStartErrorFrm(errorCode, reason));
            call.SetOnStartSuccess(OpenClassBoard);
            call.Start(60000);
        }

        /// <summary>
        /// Sets the board of the class tab going with the room a class call joined. The board's code
        /// works in screen coordinates, the board at the screen's left edge below a 34-px bar: while
        /// the class is shown the window fills the screen without its left menu.
        /// </summary>
        private void OpenClassBoard(FenvaTix.Core.CoreApi.JoinRoomResult roomInfo)
        {
            Rectangle bounds = Bounds;
            flp_Tabs.Visible = false;
            p_topBar.Height = 34;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            ShowTargetForm(ShowFrmType.ClassForm);
            DrawBoardMainForm board = new DrawBoardMainForm(Global.utype, Path.Combine(SysSettingBll.g_AifudaoInfoRootPath, "agora.log"));
            board.Dock = DockStyle.Fill;
            Global.g_CurDrawBoard = board;
            pages[ShowFrmType.ClassForm].Controls.Add(board);
            // Leaving the class gives the window back its size and menu and shows the calendar again;
            // a kick-out from the class logs out.
            board.CloseNewDrwaBoardMainFormHandler = () =>
            {
                flp_Tabs.Visible = true;
                p_topBar.Height = 40;
                Bounds = bounds;
                ShowTargetForm(ShowFrmType.Calendar);
            };
            board.KickOutNewDrwaBoardMainFormHandler = () =>
            {
                isLogout = true;
                CloseOrReconnect();
            };
            board.SetServerinfo(roomInfo);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The chat page is made at the start: its Load takes the IM texts that come in (unread
            // counts, and the class chat room during a lesson) whether or not its tab was opened.
            ShowTargetForm(ShowFrmType.ChatForm);
            ShowTargetForm(ShowFrmType.Calendar);
            // The gate and IM connection: SocketChannelSyncConn connects, authenticates, sends the
            // heartbeat and reconnects; it runs on a pool thread, one tick at a time.
            socketTimer = new System.Timers.Timer(1000);
            socketTimer.AutoReset = false;
            socketTimer.Elapsed += (s, args) =>
            {
                try
                {
                    SocketChannelManager.Instance.SocketChannelSyncConn();
                }
                catch (Exception ex)
                {
                    LogManager.WriteError("SocketChannelSyncConn:" + ex);
                }
                if (socketTimer != null)
                {
                    socketTimer.Start();
                }
            };
            socketTimer.Start();
        }

        /// <summary>
        /// With isLogout set: logs out of the gate, IM and the classroom core, closes the connection,
        /// resets the login flags and goes back to the login window. Otherwise the program quits.
        /// </summary>
        public void CloseOrReconnect()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(CloseOrReconnect));
                return;
            }
            Close();
        }

        private void StopConnection()
        {
            System.Timers.Timer timer = socketTimer;
            socketTimer = null;
            if (timer != null)
            {
                timer.Dispose();
            }
            if (isLogout)
            {
                Im.CancelAuth cancelAuth = new Im.CancelAuth();
                cancelAuth.type = Im.CancelAuth.Type.TypeLogout;
                SocketChannelManager.Instance.SendMsgDirectly(IMServiceCommand.GetImCancelAuthCmdBytes(cancelAuth));
                SocketChannelManager.Instance.SendMsgDirectly(GateServiceCommand.GetLogoutCmdBytes(null));
                YxFudao.Logout();
            }
            SocketChannelManager.Instance.Dispose();
            Global.g_isGateAuthSuccess = false;
            Global.g_isImAuthSuccess = false;
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopConnection();
            Global.g_frmMain = null;
            if (Global.g_frmLogin == null)
            {
                return;
            }
            if (isLogout)
            {
                Global.g_IsLogin = false;
                Global.b_autoLogin = false;
                Global.g_token = "";
                Global.g_frmLogin.Show();
                Global.g_frmLogin.Activate();
            }
            else
            {
                Global.g_frmLogin.Close();
            }
        }

        /// <summary>Consult and help (FAQ, online consulting, head teacher); closing its FAQ view only hides it.</summary>
        private FrmCustomerService frmCustomerService;

        private void bt_help_Click(object sender, EventArgs e)
        {
            if (frmCustomerService == null || frmCustomerService.IsDisposed)
            {
                frmCustomerService = new FrmCustomerService();
            }
            frmCustomerService.Show();
            frmCustomerService.BringToFront();
        }

        /// <summary>Report a problem: the recent logs are zipped and uploaded.</summary>
        private void bt_feedback_Click(object sender, EventArgs e)
        {
            new FrmFeedback().ShowDialog(this);
        }

        private void bt_Logout_Click(object sender, EventArgs e)
        {
            isLogout = true;
            CloseOrReconnect();
        }

        private void bt_min_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            isLogout = false;
            CloseOrReconnect();
        }
    }
}
