/*
 * Hosts the classroom whiteboard as a user control. The constructor builds the child tool windows
 * (selection menu, chart board and toolbar, pen, shield and eraser tools, course detail, IM chat),
 * registers the control as an application-wide message filter and leaves the left buttons
 * disabled. The Load handler then shows or hides tools by user type; teachers also get the
 * resource page and the class settings window. SetServerinfo must run with the join result before
 * any board work: it stores the session globals, creates the DrawBoard inside panelDish, opens the
 * class session with this control as listener, selects the black pen, wires chat and robot-pen
 * callbacks and finally recovers the board. Handlers that call whiteBoard rely on that order,
 * because whiteBoard is only created in SetServerinfo.
 */
using log4net;
using CCWin.SkinClass;
using CCWin.SkinControl;
using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using FenvaTix;
using FenvaTix.Core;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.CoreApi;
using BralaRio.Component;
using BralaRio.SynerelApi;
using BralaRio.Properties;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;
using WhiteBoardDll;
using System.Timers;
using System.Management;
using static WhiteBoardDll.WhiteBoardPenHelper;
using log4net.Config;
using log4net.Appender;

namespace BralaRio.View
{
   public partial class DrawBoardMainForm : UserControl, FenvaTix.Core.Classroom.ClassSessionListener, System.Windows.Forms.IMessageFilter
   {
      public event UpdateCourseDetaiFrmHandler UpdateCourseDetaiFrm;
      public event UpdateCourseDetailNetQuality UpdateNetQuality;
      public CloseNewDrwaBoardMainFormDelegate CloseNewDrwaBoardMainFormHandler;
      public KickOutNewDrwaBoardMainFormDelegate KickOutNewDrwaBoardMainFormHandler;
      private ClassUserVideoFrm videoFrm;
      private WhiteBoardDll.DrawBoard whiteBoard;
      private FenvaTix.Core.Classroom.ClassSession classSession;
      private CourseDetailForm mCourseDetaiFrm;
      private ResourceMain _resPage;
      private BralaRio.Component.ItemSelectedFrm mToolboxItemSeletecdDrawSelectFrm;
      public int curShowIndexTemp;
      private ChartToolBar mChartToolBarFrm;
      private bool IsInChartEditStatus;
      private ChartDrawBoard mChartDrawBoardFrm;
      private FrmPenTool frmPenTool;
      private int penFlag;
      private bool MouseDownNomal;
      private bool TeacherRealLeaveRoom;
      private int classTotalSecond;
      private bool dingring;
      private bool otherReallyCorrectJoinClass;
      private int curTotalMinutes;
      private AnswerSelectedComponent ansSelectedComp;
      private GifItemToolBar praiseGifToolBar;
      private GifItemToolBar thxGiftTolBar;
      private bool GifSendStatus;
      private System.Threading.Thread threadShadow;
      private GifItemMode gifItemMode;
      public int thanksClickTimes;
      private bool isAlreadyIn;
      private int indexItem;
      private BralaRio.UtilityHelper.TeacherScoreDataManager _TeacherScoreDateManger;
      private BralaRio.UtilityHelper.ScoreIndexHintModel currentScoreIndexMode;
      private bool isAlreadyEntered;
      private bool bAppear;
      private Point scoreBtnOriginPoint;
      private CheckLessonImgDetailForm _checkLessonImgDetailFrm;
      private ClassFrontCoverProvider classFrontCoverProvider;
      private bool isDurationEffective;
      private System.Timers.Timer tickTime;
      private bool mute;
      private FrmAlert refreshTokenFrmAlert;
      private FrmAlert m_alert;
      private bool setClassEyeClassVisible;
      private bool TeacherSetMicMute;
      private System.Drawing.Pen lastPenRecord;
      private Button curOperateOtherBotton;
      private RotateDrawBoard rotateDrawBoard;
      private RotateDrawBoardPresenter rotateDrawBoardPresenter;
      private bool isInRotateEditStatus;
      private BralaRio.UtilityHelper.RobotPenPointDataMeta curRobotPenPointData;
      private FrmEraserTool frmEraserTool;
      private bool visibleVideoFrm;
      private int paddingval;
      private FrmAlert recoverFrmAlert;
      private volatile bool forceClose;

      /// <summary>
      /// Derived from the selected tool button: 15 when it is btnEraser, otherwise 1.5.
      /// SetServerinfo selects btnBlack first, so the first pen it records is 1.5 wide.
      /// </summary>
      private float penWidth
      {
         get
         {
            if (curSeletedPenBtn == btnEraser)
            {
               return 15f;
            }
            return 1.5f;
         }
      }

      /// <summary>
      /// Audio quality samples for the local side and the other side; each queue has its own lock
      /// object below, so the two can be filled and read independently.
      /// </summary>
      private Queue<FenvaTix.Core.Classroom.AudioQuality> myQualityQueue = new Queue<FenvaTix.Core.Classroom.AudioQuality>();
      private Queue<FenvaTix.Core.Classroom.AudioQuality> otherQualityQueue = new Queue<FenvaTix.Core.Classroom.AudioQuality>();
      private object lockmyQueue = new object();
      private object lockotherQueue = new object();
      /// <summary>
      /// Public default pen: black, 2 units wide.
      /// </summary>
      public System.Drawing.Pen dbPen = new System.Drawing.Pen(System.Drawing.Color.Black, 2f);
      /// <summary>
      /// Size is given in pixels (GraphicsUnit.Pixel), so text does not scale with screen DPI the
      /// way a point size would.
      /// </summary>
      public System.Drawing.Font tFont = new System.Drawing.Font("Microsoft YaHei UI", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
      private string agora_rtc_log_path = "";
      private System.Drawing.Color recordPenColor = System.Drawing.Color.Black;
      public BralaRio.SynerelApi.UserType mUserType = BralaRio.SynerelApi.UserType.teacher;
      private BralaRio.SynerelApi.CwInfo cwinfo = new BralaRio.SynerelApi.CwInfo();
      public FrmShield frmShield = new FrmShield();
      private FrmEraserGuide frmEraserGuide = new FrmEraserGuide();
      private System.Drawing.Color selectPenColor = System.Drawing.Color.Black;
      private int selectEraserWidth = 15;
      /// <summary>
      /// Starts as a detached Button instead of null, so a comparison such as the one in penWidth
      /// works before SetServerinfo assigns btnBlack.
      /// </summary>
      private Button curSeletedPenBtn = new Button();
      private FrmShieldEye frmShieldEye = new FrmShieldEye();
      private BralaRio.SynerelApi.StuLearnInfo stuLearnInfo = new BralaRio.SynerelApi.StuLearnInfo();
      private BralaRio.Component.OpaqueCommand opcmd = new BralaRio.Component.OpaqueCommand();
      public string account = "";
      private Point startLocation = new Point(0, 0);
      private Point MouseLocation = new Point(0, 0);
      public ClassToastFrm classToastFrm = new ClassToastFrm();
      public ClassToastShadow classToastShadow = new ClassToastShadow();
      private BackgroundWorker bgWorkerFreePeriods = new BackgroundWorker();
      private int numClass = 1;
      public System.Drawing.Color pageBackGroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
      private FrmImportantTips frmImportantTip = new FrmImportantTips();
      private DateTime mouseDownTime = DateTime.Now;
      private double clickTimeSlash = 500d;
      private double clickToMoveSlash = 1000d;
      private List<IndexScoreStatusHint> indexHintList = new List<IndexScoreStatusHint>();
      /// <summary>
      /// Set six seconds in the past rather than to now, so six seconds have already passed since
      /// this time when the control is created.
      /// </summary>
      private DateTime closeVideoTime = DateTime.Now.AddSeconds(-6d);
      private int retryRecoverTimes = 4;
      private ClassTeacherSetFrm classTeacherSetFrm = new ClassTeacherSetFrm();
      /// <summary>
      /// Stays 0 x 0 until SetServerinfo measures panelDish.
      /// </summary>
      private Size drawBoardSize = new Size(0, 0);
      private List<DateTime> clickdtlist = new List<DateTime>();
      private FrmEraserArea frmEraserArea = new FrmEraserArea();
      public bool ClassToastVisible = true;
      private List<QuestionDetailComponent> questionDetailFrmList = new List<QuestionDetailComponent>();
      private BralaRio.Component.OpaqueCommand opRecoveryCmd = new BralaRio.Component.OpaqueCommand();

      /// <summary>
      /// userType decides the teacher-only setup here and the tool visibility later in Load;
      /// agoralog is only stored.
      /// </summary>
      public DrawBoardMainForm(BralaRio.SynerelApi.UserType userType, string agoralog)
      {
         InitializeComponent();
         // The video button starts disabled and without an image.
         btnVideo.Enabled = false;
         btnVideo.Image = null;
         // Only the drag eraser is offered; the area eraser button stays hidden.
         btnEraserRect.Visible = false;
         btnEraser.Visible = true;
         mUserType = userType;
         agora_rtc_log_path = agoralog;
         // Praise tools and the rotate board exist only for teachers, so rotateDrawBoard stays
         // null for other users; SetServerinfo checks for that.
         if (mUserType == BralaRio.SynerelApi.UserType.teacher)
         {
            InitialPraiseRelated();
            initRotateFrm();
         }
         // Built once here so the same sync-in-progress alert can be reused during recovery.
         recoverFrmAlert = new FrmAlert(AlertType.Yes, "提示", "正在同步数据，请稍等...", "退出课堂", "");
         pictureBox_timeIcon.Visible = false;
         picChartShow.Visible = false;
         picSetShow.Visible = false;
         // Selection menu as a non-top-level child of panelDish; HideAfterClickItem false keeps it
         // open after a click.
         mToolboxItemSeletecdDrawSelectFrm = new BralaRio.Component.ItemSelectedFrm();
         mToolboxItemSeletecdDrawSelectFrm.Size = new Size(80, 30);
         List<object> items = new List<object>();
         items.Add("锁定在黑板上");
         items.Add("翻转选择图片");
         mToolboxItemSeletecdDrawSelectFrm.AddItems(items, true);
         mToolboxItemSeletecdDrawSelectFrm.TopLevel = false;
         mToolboxItemSeletecdDrawSelectFrm.HideAfterClickItem = false;
         mToolboxItemSeletecdDrawSelectFrm.BringToFront();
         // Items are told apart by their displayed text, compared with the same literals added
         // above; a label must be changed in both places or its click does nothing.
         mToolboxItemSeletecdDrawSelectFrm.ItemClickHandler += (obj, args) =>
         {
            if (obj.ToString() == "锁定在黑板上")
            {
               btnLock_Click(obj, args);
               return;
            }
            if (obj.ToString() == "翻转选择图片")
            {
               btnRotate_Click(obj, args);
            }
         };
         panelDish.Controls.Add(mToolboxItemSeletecdDrawSelectFrm);
         // Hidden until the user picks a chart style on the toolbar.
         mChartDrawBoardFrm = new ChartDrawBoard();
         mChartDrawBoardFrm.Visible = false;
         // Leaving chart edit gives focus back to the whiteboard, clears the edit flag, hides both
         // chart board and toolbar and resets the function buttons; it uses whiteBoard, so it must
         // not fire before SetServerinfo.
         mChartDrawBoardFrm.LeaveEditStatusHandler += (s, e) =>
         {
            whiteBoard.SetNextFocus();
            IsInChartEditStatus = false;
            mChartDrawBoardFrm.Visible = false;
            mChartToolBarFrm.Visible = false;
            curOperateOtherBotton = null;
            SetFunctionBtnImageToDefault();
         };
         mChartDrawBoardFrm.ChartFinishedCallBack += new ChartDrawBoard.ChartFinishedHandle(mChartDrawBoardFrm_ChartFinishedCallBack);
         panelDish.Controls.Add(mChartDrawBoardFrm);
         mChartToolBarFrm = new ChartToolBar();
         mChartToolBarFrm.TopLevel = false;
         mChartToolBarFrm.BringToFront();
         // Only the first style picked while the chart board is hidden snapshots the visible
         // board: the level 4 capture becomes its background, the level 2 capture its cut image,
         // and then board and toolbar are raised. Later picks skip the snapshot and only add a
         // shape in the current pen colour.
         mChartToolBarFrm.ChartStyleSelectedCallBack += (ChartStyle cs) =>
         {
            IsInChartEditStatus = true;
            if (!mChartDrawBoardFrm.Visible)
            {
               WhiteBoardDll.InsertImageMeta backMeta = whiteBoard.GetCurVisibleBoardImageMeta((WhiteBoardDll.CaptureCanvasLevel)4);
               mChartDrawBoardFrm.ResetBckImg(backMeta, true);
               WhiteBoardDll.InsertImageMeta cutMeta = whiteBoard.GetCurVisibleBoardImageMeta((WhiteBoardDll.CaptureCanvasLevel)2);
               mChartDrawBoardFrm.ResetCutImg(cutMeta);
               mChartDrawBoardFrm.Visible = true;
               mChartDrawBoardFrm.BringToFront();
               mChartToolBarFrm.BringToFront();
               mChartToolBarFrm.BringSkinToFront();
            }
            mChartDrawBoardFrm.AddMetaAccordingToChartStyle(cs, GetCurrentSelectedPenColor());
         };
         panelDish.Controls.Add(mChartToolBarFrm);
         // Eraser guide is embedded as a child of this control, not shown as a separate window.
         frmEraserGuide.ShowInTaskbar = false;
         frmEraserGuide.BringSkinToFront();
         frmEraserGuide.TopLevel = false;
         frmEraserGuide.Parent = this;
         // The pen tool is a real top-level window owned by the parent form; its selection comes
         // back through frmPenTool_frmPenSelectCallBack.
         frmPenTool = new FrmPenTool();
         frmPenTool.BringToFront();
         frmPenTool.frmPenSelectCallBack += new FrmPenTool.FrmPenSelect(frmPenTool_frmPenSelectCallBack);
         frmPenTool.TopLevel = true;
         frmPenTool.Owner = this.ParentForm;
         // Replaces the instance made by the field initializer; the colour and transparency
         // callbacks are attached only to this new one.
         frmShield = new FrmShield();
         frmShield.ShowInTaskbar = false;
         frmShield.BringSkinToFront();
         frmShield.sheildEyeColorCallBack += new FrmShield.ShieldEyeColorSelectHandle(frmShield_sheildEyeColorCallBack);
         frmShield.shieldTransparentValueCallBack += new FrmShield.ShieldTransparentValueHandle(frmShield_shieldTransparentValueCallBack);
         frmShield.TopLevel = false;
         frmShield.Parent = this;
         initEraserToolFrm();
         CreateCourseDetaiFrm();
         // As an IMessageFilter this control sees messages for the whole application thread, not
         // just its own window.
         System.Windows.Forms.Application.AddMessageFilter(this);
         setLeftPanelStyle(btnBlack);
         SetClassImChatFrm();
         BralaRio.ValvoLia.StaticLogInfoBll.Instance.SendLogMsg(BralaRio.UtilityHelper.EnumHelper.GetDescription(BralaRio.ValvoLia.StaticLogInfoBll.LogType.LogType_Action, true), "enter classroom");
         // Done last, so every left tool button starts disabled no matter what the setup above
         // did.
         SetLeftBtnEnable(false);
      }

      /// <summary>
      /// A null sender ends the handler at once, so nothing below runs.
      /// </summary>
      private void DrawBoardMainForm_Load(object sender, EventArgs e)
      {
         if (sender == null)
         {
            return;
         }
         // Students and parents lose the teacher tools (board select, my files, charts, selection
         // menu, class time) and the praise button.
         if (mUserType == BralaRio.SynerelApi.UserType.student || mUserType == BralaRio.SynerelApi.UserType.parent)
         {
            btnSelect.Visible = false;
            btnUpload.Visible = false;
            btnChart.Visible = false;
            mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            lbl_TodayCourseTotalMin.Visible = false;
            pictureBox_timeIcon.Visible = false;
            btnAddRes.Visible = true;
            btn_Praise.Visible = false;
            InitialThanks();
         }
         else if (mUserType == BralaRio.SynerelApi.UserType.teacher)
         {
            // Teachers get the board and resource tools; eye protection moves into the class
            // settings window wired below.
            btnSelect.Visible = true;
            btnUpload.Visible = true;
            btnShieldEye.Visible = false;
            pictureBox_timeIcon.Visible = true;
            // Created once per Load; the Contains check keeps a second Load from adding it to
            // Controls twice. It stays hidden until opened.
            _resPage = new ResourceMain(ResourceMain.OpResourceForm.DrawBoard);
            _resPage.VisibleChanged += new EventHandler(_resPage_VisibleChanged);
            _resPage.ResourceSelectedCallBack += new ResourceMain.ResourceSelectedHandle(_resPage_ResourceSelectedCallBack);
            _resPage.CurAreaImageCallBack += new ResourceMain.CurAreaImageHandle(_resPage_CurAreaImageCallBack);
            _resPage.LessonImgShowItemSelectedCallBack += new ResourceMain.LessonImgShowItemSelectedHandle(_resPage_LessonImgShowItemSelectedCallBack);
            // Closing the resource page resets the function buttons, clears the active function
            // button and puts focus back on the board.
            _resPage.CloseHanlder += (s, et) =>
            {
               SetFunctionBtnImageToDefault();
               curOperateOtherBotton = null;
               whiteBoard.SetNextFocus();
            };
            if (!this.Controls.Contains(_resPage))
            {
               this.Controls.Add(_resPage);
            }
            _resPage.Visible = false;
            btnAddRes.Visible = true;
            btn_Thanks.Visible = false;
            // Hovering over the close button runs the same handler as clicking it.
            btnClose.MouseEnter += new EventHandler(btnClose_Click);
            btnClose.Image = BralaRio.Properties.Resources.课堂设置_主题1;
            // Exit, eye protection and mute requests from the settings window go to ExitClass,
            // btnShieldEye_Click and CloseOrOpenMic.
            classTeacherSetFrm.Owner = this.ParentForm;
            classTeacherSetFrm.SetClassExitClass += new ClassTeacherSetFrm.ClassExitClass(ExitClass);
            classTeacherSetFrm.SetClassEyeClass += new ClassTeacherSetFrm.ClassEyeClass(btnShieldEye_Click);
            classTeacherSetFrm.SetClassSetMute += new ClassTeacherSetFrm.ClassSetMute(CloseOrOpenMic);
         }
         // Runs for every user type: all toasts and guide pictures are hidden first, then the
         // guide methods decide what to show.
         InitFrmShieldEye();
         InitButtonStyle();
         InitButtonToolTip();
         SetClassToast();
         initFreePeriodsBgWorker();
         btn_Score.Visible = false;
         Toast_scoreGuide.Visible = false;
         Toast_PraiseGuide.Visible = false;
         Toast_ThanksGuide.Visible = false;
         Toast_ChooseAnswerGuide.Visible = false;
         picVideoShow.Visible = false;
         picChartShow.Visible = false;
         picSetShow.Visible = false;
         PraiseTeacherGuidShow();
         ThanksGuidSHow();
         InitialAnswerSelectedComponent();
         ShowPicChartShow();
         // InitialThanks runs here for every user type, in addition to the student and parent
         // branch above.
         InitialThanks();
         UpdateToastStatusWithQos();
      }

      /// <summary>
      /// Makes a fresh eye protection window each call, replacing the one from the field
      /// initializer; it starts hidden but topmost.
      /// </summary>
      private void InitFrmShieldEye()
      {
         frmShieldEye = new FrmShieldEye();
         frmShieldEye.ShowInTaskbar = false;
         frmShieldEye.BringToFront();
         frmShieldEye.Visible = false;
         frmShieldEye.TopMost = true;
      }

      private void InitButtonStyle()
      {
         SetButton(btnBlack);
         SetButton(btnEraser);
         SetButton(btnClose);
         SetButton(btn_CourseExtenInfo);
         SetButton(btnShieldEye);
         SetButton(btnSelect);
         SetButton(btnUpload);
         SetButton(btnUploadImg);
         SetButton(btnChart);
         SetButton(btn_IMForm);
         SetButton(btnVideo);
      }

      /// <summary>
      /// Button.SetStyle is protected, so it is called through reflection to clear
      /// ControlStyles.Selectable; the button then cannot take focus and clicks leave focus where
      /// it was.
      /// </summary>
      private void SetButton(Button button)
      {
         MethodInfo setStyleMethod = button.GetType().GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod);
         setStyleMethod.Invoke(button, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, System.Windows.Forms.Application.CurrentCulture);
      }

      /// <summary>
      /// Each tooltip is its own ToolTip instance; ShowAlways lets it appear even when the form is
      /// not active.
      /// </summary>
      private void InitButtonToolTip()
      {
         new ToolTip { ShowAlways = true }.SetToolTip(btnBlack, "画笔");
         new ToolTip { ShowAlways = true }.SetToolTip(btnChart, "快捷图形");
         new ToolTip { ShowAlways = true }.SetToolTip(btnUploadImg, "上传图片");
         new ToolTip { ShowAlways = true }.SetToolTip(btnUpload, "我的资料");
         new ToolTip { ShowAlways = true }.SetToolTip(btnSelect, "黑板");
         new ToolTip { ShowAlways = true }.SetToolTip(btnEraser, "按住鼠标左键即可拖动擦除");
         new ToolTip { ShowAlways = true }.SetToolTip(btnShieldEye, "护眼模式");
         new ToolTip { ShowAlways = true }.SetToolTip(btnVideo, "课堂视频");
      }

      /// <summary>
      /// The worker is only created if the field is null, and this method only wires DoWork and the
      /// completion handler; nothing here starts it.
      /// </summary>
      private void initFreePeriodsBgWorker()
      {
         if (bgWorkerFreePeriods == null)
         {
            bgWorkerFreePeriods = new BackgroundWorker();
         }
         bgWorkerFreePeriods.DoWork += new DoWorkEventHandler(GetFreePeriods_DoWork);
         bgWorkerFreePeriods.RunWorkerCompleted += new RunWorkerCompletedEventHandler(freePeriodsWorker_RunWorkerCompleted);
      }

      /// <summary>
      /// When the resource page hides, the upload button goes back to image state 0 (the active pen
      /// uses 1) and focus returns to the board.
      /// </summary>
      private void _resPage_VisibleChanged(object sender, EventArgs e)
      {
         if (sender == null)
         {
            return;
         }
         if (!_resPage.Visible)
         {
            SetTargetBtnBackImg(btnUpload, 0);
            whiteBoard.SetNextFocus();
         }
      }

      public void SetServerinfo(FenvaTix.Core.CoreApi.JoinRoomResult roomInfo)
      {
         int padding = 0;
         int scrollBarWidth = 18;
         int borderWidth = 1;
         // Width leaves room for the scrollbar and border: a 1000 px wide panelDish gives 1000 - 0
         // - 18 - 1 = 981. Height is the full panel height.
         drawBoardSize = new Size(panelDish.Width - padding * 2 - scrollBarWidth - borderWidth, panelDish.Height);
         // The session of the room: its board folder, playback id (praise, ratings) and start time.
         Global.g_sessionId = roomInfo.sessionId.ToString();
         // The playback id is the session id itself.
         Global.g_afdId = Global.g_sessionId;
         Global.g_startTime = roomInfo.startTime;
         // Needs g_sessionId, set just above, because the folder is named after it.
         string backImagePath = GetBackImageSaveFullPath();
         whiteBoard = new WhiteBoardDll.DrawBoard(drawBoardSize, padding, backImagePath);
         whiteBoard.OnFlpScrollEvent += new WhiteBoardDll.DrawBoard.OnFlpScroll(RefreshControlLocation);
         whiteBoard.OnMouseEventUpEvent += new WhiteBoardDll.DrawBoard.OnMouseEventUp(whiteBoard_OnMouseUpEvent);
         whiteBoard.Dock = DockStyle.Fill;
         panelDish.Controls.Add(whiteBoard);
         classFrontCoverProvider = new ClassFrontCoverProvider();
         // This control is passed in as the session listener, so session callbacks come back here.
         classSession = FenvaTix.Core.YxFudao.NewClassSesssion(whiteBoard, roomInfo, new IFileUploaderImpl(), this);
         initClassUserVideoFrm(classSession);
         // QA lessons get no front cover provider.
         if (Global.g_lessonType != BralaRio.SynerelApi.SchedulingLessonType.QALESSON)
         {
            classSession.SetFrontCoverProvider(classFrontCoverProvider);
         }
         // Starts with the black pen selected: its button shows image state 1, and the recorded
         // pen is black at penWidth, 1.5 because btnBlack is not the eraser.
         curSeletedPenBtn = btnBlack;
         SetTargetBtnBackImg(curSeletedPenBtn, 1);
         lastPenRecord = new System.Drawing.Pen(GetCurrentSelectedPenColor(), penWidth);
         whiteBoard.SwitchToDrawLineState(lastPenRecord.Color, lastPenRecord.Width);
         Global.g_isInClassRooom = true;
         // IM texts that come in during the class: the board hints at them, the chat room prints them.
         ChatForm.drawBoardReciveNewMsg = drawBoardReciveNewMsg;
         ChatForm.reciveNewMsg = msg =>
         {
            if (Global.g_chatRoomFrm != null)
            {
               Global.g_chatRoomFrm.ReciveImMsg(msg);
            }
         };
         loadCourseImgComp.HandleLoadNextImgItemCallBack += new LoadCwComponent.LoadNextImgItemHandle(loadCourseImgComp_HandleLoadNextImgItemCallBack);
         loadCourseImgComp.Visible = false;
         btn_CourseExtenInfo.Visible = true;
         lbl_TodayCourseTotalMin.Visible = false;
         pictureBox_timeIcon.Visible = false;
         if (mUserType == BralaRio.SynerelApi.UserType.teacher)
         {
            lbl_TodayCourseTotalMin.Visible = true;
            pictureBox_timeIcon.Visible = true;
         }
         CreateCourseDetaiFrm();
         // The chart board covers all of panelDish, not the narrower drawBoardSize.
         mChartDrawBoardFrm.Size = new Size(panelDish.Width, panelDish.Height);
         // Rotate transfer is wired only for teachers and only when the constructor built the
         // rotate board.
         if (rotateDrawBoard != null && mUserType == BralaRio.SynerelApi.UserType.teacher)
         {
            whiteBoard.SetTransferRotateMetaHandler(new WhiteBoardDll.DrawBoard.TransferRotateMetaHandler(TransferRotateMetaCallBack));
            rotateDrawBoard.Size = new Size(panelDish.Width, panelDish.Height);
         }
         initReciveEraserFrm();
         whiteBoard.SetReciveEraserHandler(new WhiteBoardDll.DrawBoard.ReceiveEraserMetaHandler(ReciveEraserCallBack));
         cwinfo.afdId = Global.g_afdId;
         setIMButtonPosition();
         cwinfo.coursewaresInfo = new List<BralaRio.SynerelApi.CSItem>();
         // && binds tighter than ||, so the robot pen is wired for every user in production but
         // only for teachers in a local test.
         if (Global.IsLocalTest && Global.utype == BralaRio.SynerelApi.UserType.teacher || !Global.IsLocalTest)
         {
            try
            {
               // Without the robot pen DLL the user only gets a toast, and any exception while
               // wiring is logged and swallowed, so joining the class goes on either way.
               if (IsRobotDllExist())
               {
                  BralaRio.UtilityHelper.RobotPenHelper.Instance.robotPenPostionCallBack += new BralaRio.UtilityHelper.RobotPenHelper.RobotPenPositionDelegate(Instance_robotPenPostionCallBack);
               }
               else
               {
                  FrmAlert alert = new FrmAlert(AlertType.Toast, "温馨提示", "电磁笔相关组件丢失，将无法使用电磁笔", "", "");
                  alert.Show();
               }
            }
            catch (Exception ex)
            {
               YxBase.Log.YxLogger.Error(string.Format("【ERROR】SetServerInfo注册Robot笔回调失败:{0}" + ex.Message, ex));
            }
         }
         // Recovery runs last, after the board, session and every callback are in place.
         RecoveryDrawBoard(roomInfo.sessionId);
      }

      /// <summary>
      /// Outside local tests this is the board image root joined with the session id, e.g. session
      /// 42 gives root\42. Local tests add a teacher folder, root\42\teacher, under the whiteboard
      /// library's own root. The folder is created before the path is returned.
      /// </summary>
      public string GetBackImageSaveFullPath()
      {
         if (!Global.IsLocalTest)
         {
            string path = Path.Combine(BralaRio.UtilityHelper.SysSettingBll.g_AifudaoBoardImgPath, Global.g_sessionId);
            BralaRio.UtilityHelper.FileHelper.CreateDir(path);
            return path;
         }
         string userFolder = "teacher";
         string testPath = Path.Combine(WhiteBoardDll.WhiteBoardSettingBll.g_AifudaoBoardImgPath, Global.g_sessionId, userFolder);
         WhiteBoardDll.WBFileHelper.CreateDir(testPath);
         return testPath;
      }
   }
}
