/*
 * Shows the details of a running class in a fixed-size window and draws two strips of colored
 * bars, one for the local side and one for the peer, fed by network samples. Outside code pushes
 * data in through SetBasicInfo, AddNetWorkStatus or refreshCourseDetailForm, and
 * UpdateCourseDetailDuration. Each of these re-runs itself on the UI thread through Invoke. The
 * network calls append samples to a list for each side, and the paint handlers draw only the
 * newest ones. The mic button, the speaker button and the two sliders act on the audio of
 * classSession, so SetClassSession must be called before any of them is used. The mute flag is
 * shared: it is stored in each new sample and is passed to MuteHandle.
 */
using CCWin;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FenvaTix.Core;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.CoreApi;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
    public partial class CourseDetailForm : GuiMain
    {
        /// <summary>
        /// Signature of MuteHandle, which receives the mute state that is current after each click
        /// on the mic button.
        /// </summary>
        public delegate void MuteDelegate(bool mute);

        /// <summary>
        /// Percent thresholds handed to every new NetStatusDrawMeta. The constructor may replace
        /// them with 80 and 30.
        /// </summary>
        int goodThresh = 80;
        int badThresh = 30;
        const int Statis_Seconds_Total = 180;
        const int Add_Meta_Seconde_Span = 4;

        public EventHandler CloseHandler;
        public MuteDelegate MuteHandle;
        public bool mute = false;

        /// <summary>
        /// True while the speaker is off, whether from the speaker button or from the playback
        /// slider reaching 0. It chooses which speaker icon is shown.
        /// </summary>
        private bool bSpeaker = false;
        /// <summary>
        /// Last playback volume taken from the slider, clamped to at most 100. The speaker button
        /// restores this value when the speaker is turned back on.
        /// </summary>
        private uint volumeSpeakTag = 50;
        private UserType curUserType = UserType.teacher;
        /// <summary>
        /// Samples for the local strip (pb_NetWorkStatus) and the peer strip
        /// (pb_NetWorkStatusOther). Samples are only added, and painting shows just the last 45.
        /// </summary>
        private List<NetStatusDrawMeta> netWorkStatusDataList_Self;
        private List<NetStatusDrawMeta> netWorkStatusDataList_Other;
        private ClassSession classSession;

        /// <summary>
        /// Class duration in seconds, set by UpdateCourseDetailDuration. SetBasicInfo shows it in
        /// minutes, so it reads 0 until a room status has arrived.
        /// </summary>
        private int classTotalSec = 0;
        /// <summary>
        /// Label created in code that shows whether the peer is in class. updateOtherInClassTip
        /// places it after the peer's name.
        /// </summary>
        private SkinLabel slbl_otherInClassTip;
        /// <summary>
        /// Device captions and values start hidden and only appear once UpdateCourseDetailDuration
        /// knows the devices.
        /// </summary>
        public CourseDetailForm(int goodthr, int badthr, UserType curtype)
        {
            InitializeComponent();
            this.btnMic.Visible = true;
            this.lbl_TeacherUserName.Visible = true;
            this.lbl_StuUserName.Visible = true;
            this.skinLabel_teacher.Visible = true;
            this.skinLabel_student.Visible = true;
            this.skinLabelTeacher.Visible = false;
            this.skinLabelStudent.Visible = false;
            this.skinLabel_stuDevice.Visible = false;
            this.skinLabel_teacherDevice.Visible = false;
            this.curUserType = curtype;
            // Bad thresholds fall back to 80/30. For example, 90/20 is kept, while 20/50 (good
            // below bad), 100/30 (good above 99) and 80/0 (bad below 1) are all replaced. Equal
            // values such as 50/50 pass.
            if (goodthr < badthr || goodthr > 99 || badthr < 1)
            {
                goodThresh = 80;
                badThresh = 30;
            }
            else
            {
                goodThresh = goodthr;
                badThresh = badthr;
            }
            netWorkStatusDataList_Self = new List<NetStatusDrawMeta>();
            netWorkStatusDataList_Other = new List<NetStatusDrawMeta>();
            // The tip label has no position yet; updateOtherInClassTip sets it each time it runs.
            slbl_otherInClassTip = new SkinLabel();
            this.Controls.Add(slbl_otherInClassTip);
            this.slbl_otherInClassTip.AutoSize = true;
            this.slbl_otherInClassTip.Font = new Font("微软雅黑", 9F);

            this.Height -= 3;
            ColorChange();

        }

        public void SetClassSession(ClassSession classSession)
        {
            this.classSession = classSession;
        }

        private void ColorChange()
        {
            // The default designer colors are kept for teachers. Every other user type gets the
            // second icon set and theme colors on both sliders. This checks Global.utype, not
            // curUserType.
            if (Global.utype != UserType.teacher)
            {
                this.btnSpeak.Image = Properties.Resources.声音_主题二;

                this.colorSlider.BarInnerColor = UtilityHelper.UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider.BarOuterColor = UtilityHelper.UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider.BarPenColor = UtilityHelper.UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider.ElapsedInnerColor = UtilityHelper.UIThemeColor.MainUIColor;
                this.colorSlider.ElapsedOuterColor = UtilityHelper.UIThemeColor.MainUIColor;
                this.colorSlider.ThumbInnerColor = UtilityHelper.UIThemeColor.MainUIColor;
                this.colorSlider.ThumbOuterColor = UtilityHelper.UIThemeColor.MainUIColor;
                this.colorSlider.ThumbPenColor = UIThemeColor.MainUIColor;

                this.colorSlider_Volume.BarInnerColor = UtilityHelper.UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider_Volume.BarOuterColor = UtilityHelper.UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider_Volume.BarPenColor = UtilityHelper.UIThemeColor.FrmMain_leftBarBackColor;
                this.colorSlider_Volume.ElapsedInnerColor = UtilityHelper.UIThemeColor.MainUIColor;
                this.colorSlider_Volume.ElapsedOuterColor = UtilityHelper.UIThemeColor.MainUIColor;
                this.colorSlider_Volume.ThumbInnerColor = UtilityHelper.UIThemeColor.MainUIColor;
                this.colorSlider_Volume.ThumbOuterColor = UtilityHelper.UIThemeColor.MainUIColor;
                this.colorSlider_Volume.ThumbPenColor = UIThemeColor.MainUIColor;
            }
        }

        /// <summary>
        /// Gives both sliders a round 12-pixel thumb, drawn as a full 360-degree pie. The same
        /// GraphicsPath object is shared by the two sliders.
        /// </summary>
        private void CourseDetailForm_Load(object sender, EventArgs e)
        {
            GraphicsPath path = new GraphicsPath();
            //x,y,w,h
            path.AddPie(0, 35, 12, 12, 0, 360);
            this.colorSlider.ThumbCustomShape = path;
            this.colorSlider_Volume.ThumbCustomShape = path;

            // Theme colors are applied again here, after the constructor has already applied them
            // once.
            ColorChange();
        }
        private void CourseDetailForm_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 根据课程相关信息显示数据
        /// </summary>
        public void SetBasicInfo()
        {
            // Callers may run on other threads (AddNetWorkStatus calls this on every sample), so
            // the call is re-sent to the UI thread. The direct call returns afterwards.
            if (InvokeRequired)
            {
                MethodInvoker mi = () => { SetBasicInfo(); };
                this.Invoke(mi);
                return;
            }
            // Local test mode fills the labels with fixed sample text and leaves the device labels
            // untouched.
            if (Global.IsLocalTest)
            {
                lbl_CourseType.Text = "正式课";
                lbl_SessionId.Text = "20180103";
                if (curUserType == UserType.teacher)
                {
                    lbl_StuUserName.Text = "PC测试学生";//姓名
                }
                else if (curUserType == UserType.student || curUserType == UserType.parent)
                {
                    lbl_TeacherUserName.Text = string.Format("{0}老师", "PC测试");//姓名老师
                }

                lbl_CourseBeginTime.Text = "2019年01月01日";

                lbl_TodayTimeTotal.Text = string.Format("0 分钟");

            }
            else
            {

                // The peer's name comes from Global.g_peerName, and the user's own name comes from
                // the login data. Which label gets which name depends on curUserType.
                if (curUserType == UserType.teacher)
                {
                    lbl_StuUserName.Text = Global.g_peerName;

                    lbl_TeacherUserName.Text = Global.g_oLoginResponseData.teacherBasic.familyName + "老师";
                }
                else if (curUserType == UserType.student || curUserType == UserType.parent)
                {
                    lbl_TeacherUserName.Text = Global.g_peerName;
                    lbl_StuUserName.Text = Global.g_oLoginResponseData.RealName_ADD;
                }

                // A start time of 0 means it is not yet known, and the label is cleared.
                if (Global.g_startTime != 0)
                {
                    lbl_CourseBeginTime.Text = TimeHelper.ConvertLongToDateTime(Global.g_startTime).ToString("M月dd日 HH:mm");
                }
                else
                {
                    lbl_CourseBeginTime.Text = "";
                }

                lbl_CourseType.Text = Global.g_lessonType.GetDescription(true);//课程类型

                lbl_SessionId.Text = Global.g_sessionId.ToString();//课程号
                // Integer division rounds down, so 179 seconds shows as "2分钟".
                lbl_TodayTimeTotal.Text = (this.classTotalSec / 60).ToString() + "分钟";
            }
        }

        /// <summary>
        /// 添加网络状态数据并刷新绘制
        /// </summary>
        /// <param name="val"></param>
        /// <param name="type"></param>
        public void AddNetWorkStatus(int val, int type)
        {
            // Samples with type 3 go to the local strip. Type 4 goes to the peer strip only for
            // teachers. Other types, or type 4 for students and parents, only refresh the basic
            // info.
            if (InvokeRequired)
            {
                MethodInvoker mi = () => { AddNetWorkStatus(val, type); };
                this.Invoke(mi);
                return;
            }
            SetBasicInfo();
            if (type == 3)
            {
                RefreshNetWorkStatus(val, ref netWorkStatusDataList_Self, pb_NetWorkStatus);
            }
            else if (type == 4 && curUserType == UserType.teacher)
            {
                RefreshNetWorkStatus(val, ref netWorkStatusDataList_Other, pb_NetWorkStatusOther);
            }
        }
        /// <summary>
        /// Adds a sample only when the count is not below the last stored notifyAudioCout. The
        /// previous count is passed to the constructor along with the new one. For example, if the
        /// last value is 120, then 118 is dropped and 125 is stored with 120 as its previous count.
        /// </summary>
        private void RefreshNetWorkStatus(int val, ref List<NetStatusDrawMeta> metalist, PictureBox picbox)
        {
            if (metalist == null || picbox == null)
            {
                return;
            }
            int latestCnt = 0;
            if (metalist.Count != 0)
            {
                latestCnt = metalist[metalist.Count - 1].notifyAudioCout;
            }

            // The first sample always passes, because latestCnt starts at 0 and the values are
            // compared as counts.
            if (val >= latestCnt)
            {
                NetStatusDrawMeta meta = new NetStatusDrawMeta(val, latestCnt, goodThresh, badThresh, mute);
                metalist.Add(meta);
                //界面显示时才刷新
                if (this.Visible)
                {
                    picbox.Invalidate();
                }
            }
        }

        /// <summary>
        /// Takes loss fractions for both sides and turns them into whole numbers by truncation:
        /// 0.257 becomes 25. Unlike AddNetWorkStatus, this fills both strips whatever the user
        /// type.
        /// </summary>
        public void refreshCourseDetailForm(float udpLoss, float otherudpLoss)
        {
            if (InvokeRequired)
            {
                MethodInvoker mi = () => { refreshCourseDetailForm(udpLoss, otherudpLoss); };
                this.Invoke(mi);
                return;
            }

            RewriteRefreshNetWorkStatus((int)(udpLoss * 100), ref netWorkStatusDataList_Self, pb_NetWorkStatus);
            RewriteRefreshNetWorkStatus((int)(otherudpLoss * 100), ref netWorkStatusDataList_Other, pb_NetWorkStatusOther);
        }

        /// <summary>
        /// Always appends, with no ordering check, using the constructor that takes only the value,
        /// the thresholds and the current mute state.
        /// </summary>
        private void RewriteRefreshNetWorkStatus(int val, ref List<NetStatusDrawMeta> metalist, PictureBox picbox)
        {
            if (metalist == null || picbox == null)
            {
                return;
            }

            NetStatusDrawMeta meta = new NetStatusDrawMeta(val, goodThresh, badThresh, mute);
            metalist.Add(meta);
            //界面显示时才刷新
            if (this.Visible)
            {
                picbox.Invalidate();
            }

        }


        /// <summary>
        /// Updates the start time, duration and device labels from a room status. The peer's device
        /// caption and value are shown only when OtherReallyCorrectJoin is true; otherwise they are
        /// hidden. The in-class tip is updated in both cases.
        /// </summary>
        public void UpdateCourseDetailDuration(RoomStatusResult roomState, bool OtherReallyCorrectJoin)
        {
            if (InvokeRequired)
            {
                MethodInvoker mi = () => { UpdateCourseDetailDuration(roomState, OtherReallyCorrectJoin); };
                this.Invoke(mi);
                return;
            }

            if (Global.g_startTime != 0)
            {
                lbl_CourseBeginTime.Text = TimeHelper.ConvertLongToDateTime(Global.g_startTime).ToString("M月dd日 HH:mm");
            }
            else
            {
                lbl_CourseBeginTime.Text = "";
            }

            Console.WriteLine(string.Format("课程详情课程开始时间:{0}", lbl_CourseBeginTime.Text));

            // Duration is in seconds and is rounded down to whole minutes, so 125 shows as 2. The
            // raw seconds are kept for SetBasicInfo.
            int durationMinutes = roomState.duration / 60;
            this.classTotalSec = roomState.duration;

            lbl_TodayTimeTotal.Text = durationMinutes.ToString() + "分钟";

            // For a teacher, clientInfo fills the teacher device row and otherClientInfo fills the
            // student row. Students and parents get the mirror of this.
            if (curUserType == UserType.teacher)
            {
                skinLabel_teacherDevice.Text = GetDeviceName(roomState.clientInfo.device);
                this.skinLabel_teacherDevice.Visible = true;

                this.skinLabelTeacher.Visible = true;
                if (!OtherReallyCorrectJoin)
                {
                    this.skinLabelStudent.Visible = false;
                    this.skinLabel_stuDevice.Visible = false;
                    updateOtherInClassTip(OtherReallyCorrectJoin);
                }
                else
                {
                    this.skinLabelStudent.Visible = true;
                    this.skinLabel_stuDevice.Visible = true;
                    skinLabel_stuDevice.Text = GetDeviceName(roomState.otherClientInfo.device);
                    updateOtherInClassTip(OtherReallyCorrectJoin);
                }
            }
            else if (curUserType == UserType.student || curUserType == UserType.parent)
            {
                skinLabel_stuDevice.Text = GetDeviceName(roomState.clientInfo.device);
                this.skinLabel_stuDevice.Visible = true;
                this.skinLabelStudent.Visible = true;
                if (!OtherReallyCorrectJoin)
                {
                    this.skinLabelTeacher.Visible = false;
                    this.skinLabel_teacherDevice.Visible = false;
                    updateOtherInClassTip(OtherReallyCorrectJoin);
                }
                else
                {
                    this.skinLabelTeacher.Visible = true;
                    this.skinLabel_teacherDevice.Visible = true;
                    skinLabel_teacherDevice.Text = GetDeviceName(roomState.otherClientInfo.device);
                    updateOtherInClassTip(OtherReallyCorrectJoin);
                }
            }
        }

        /// <summary>
        /// Maps a numeric device code string to a display name. "0", unknown codes and null all
        /// give an empty string.
        /// </summary>
        private string GetDeviceName(string device)
        {
            string result = "";
            switch (device)
            {
                case "0":
                    result = "";
                    break;
                case "1":
                    result = "Windows";
                    break;
                case "2":
                    result = "AndroidPhone";
                    break;
                case "3":
                    result = "AndroidPad";
                    break;
                case "4":
                    result = "iPhone";
                    break;
                case "5":
                    result = "iPad";
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }

        /// <summary>
        /// 更新课堂详情对方上课状态
        /// </summary>
        /// <param name="isOtherInClass"></param>
        private void updateOtherInClassTip(Boolean isOtherInClass)
        {
            this.slbl_otherInClassTip.Text = isOtherInClass ? "(在课堂)" : "(不在课堂)";
            if (isOtherInClass)
            {
                this.slbl_otherInClassTip.ForeColor = Color.FromArgb(77, 77, 77);
            }
            else
            {
                this.slbl_otherInClassTip.ForeColor = Color.FromArgb(255, 77, 43);
            }
            Console.WriteLine(this.slbl_otherInClassTip.Size);
            //将最长的name要考虑进去
            int tipLocaX = 195;
            if (curUserType == UserType.teacher)
            {
                this.slbl_otherInClassTip.Location = new Point(this.lbl_StuUserName.Right, this.lbl_StuUserName.Top);
                if(this.slbl_otherInClassTip.Right> tipLocaX)
                {
                    this.skinLabelStudent.Location = new Point(this.slbl_otherInClassTip.Right, this.slbl_otherInClassTip.Top);
                    this.skinLabel_stuDevice.Location = new Point(this.skinLabelStudent.Right, this.skinLabelStudent.Top);
                }
            }
            else
            {
                this.slbl_otherInClassTip.Location = new Point(this.lbl_TeacherUserName.Right, this.lbl_TeacherUserName.Top);
                if (this.slbl_otherInClassTip.Right > tipLocaX)
                {
                    this.skinLabelTeacher.Location = new Point(this.slbl_otherInClassTip.Right, this.slbl_otherInClassTip.Top);
                    this.skinLabel_teacherDevice.Location = new Point(this.skinLabelTeacher.Right, this.skinLabel_teacherDevice.Top);
                }
            }
        }

        private void pb_NetWorkStatus_Paint(object sender, PaintEventArgs e)
        {
            NetWorkStatusPaint(netWorkStatusDataList_Self, pb_NetWorkStatus, e.Graphics);
        }
        private void pb_NetWorkStatusOther_Paint(object sender, PaintEventArgs e)
        {
            // The peer strip is painted only while its picture box is visible.
            if (this.pb_NetWorkStatusOther.Visible)
            {
                NetWorkStatusPaint(netWorkStatusDataList_Other, pb_NetWorkStatusOther, e.Graphics);
            }
        }

        /// <summary>
        /// Draws one filled bar for each of the newest samples, at most 45, colored by DrawColor.
        /// The width of each bar is the box width divided by 45. For the 324-pixel designer width
        /// that is 7 pixels, which leaves 9 pixels on the right.
        /// </summary>
        private void NetWorkStatusPaint(List<NetStatusDrawMeta> datalist, PictureBox picbox, Graphics g)
        {
            if (datalist == null || datalist.Count == 0 || picbox == null || g == null)
            {
                return;
            }
            int drawCntMax = 45;
            int startCnt = 0;
            int eachW = picbox.Width / drawCntMax;      //矩形的宽度
            // With 60 samples startCnt is 15, so sample 15 is drawn at x=0 and sample 59 at
            // x=44*7=308.
            if (datalist.Count > drawCntMax)     //若集合数量超过最大数值
            {
                startCnt = datalist.Count - drawCntMax;
            }
            for (int i = startCnt; i < datalist.Count; i++)
            {
                Rectangle rect = new Rectangle((i - startCnt) * eachW, 0, eachW, picbox.Height - 1);
                SolidBrush drawColorBrush = new SolidBrush(datalist[i].DrawColor);
                g.FillRectangle(drawColorBrush, rect);
            }
        }

        /// <summary>
        /// Toggles the microphone. The icon, statistics event, log entry and Mute call follow the
        /// state before the flip, and then the flag is flipped. MuteHandle receives the new value,
        /// so it gets true after muting.
        /// </summary>
        public void btnMic_Click(object sender, EventArgs e)
        {
            // A null sender does nothing, so calls from code must pass a real sender.
            if (sender == null) { return; }
            if (!mute)
            {

                this.btnMic.Image = Properties.Resources.悬停录音关闭红色;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_skxq_Bgbmkf.ToString(), false);
                StaticLogInfoBll.Instance.SendLogMsg(StaticLogInfoBll.LogType.LogType_Action.GetDescription(true), "CourseDetail Click mute true");
                classSession.Audio().Mute(true);
            }
            else
            {

                this.btnMic.Image = Properties.Resources.录音;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_skxq_Bkqmkf.ToString(), false);
                StaticLogInfoBll.Instance.SendLogMsg(StaticLogInfoBll.LogType.LogType_Action.GetDescription(true), "CourseDetail Click mute false");
                classSession.Audio().Mute(false);
            }
            mute = !mute;
            if (MuteHandle != null)
            {
                MuteHandle(mute);
            }
        }

        /// <summary>
        /// Playback slider moves set the speaker volume through VolumeCharge, which takes the new
        /// value as unsigned.
        /// </summary>
        private void colorSlider_Scroll(object sender, ScrollEventArgs e)
        {
            if (sender == null) { return; }
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_skxq_Bysqhg.ToString(), false);
            VolumeCharge((uint)e.NewValue);
        }

        /// <summary>
        /// A value of 0 shows the speaker-off icon and marks the speaker as off. Any other value
        /// marks it as on. The value is then clamped to 100 before it is stored and sent, so 150
        /// becomes 100.
        /// </summary>
        void VolumeCharge(uint value)
        {
            if (InvokeRequired)
            {
                MethodInvoker mi = () => { VolumeCharge(value); };
                this.Invoke(mi);
                return;
            }

            if (value == 0)
            {
                this.btnSpeak.Image = (Global.utype == UserType.teacher) ? Properties.Resources.声音关闭 : Properties.Resources.声音关闭_主题二;
                bSpeaker = true;
            }
            else
            {
                this.btnSpeak.Image = (Global.utype == UserType.teacher) ? Properties.Resources.声音 : Properties.Resources.声音_主题二;
                bSpeaker = false;
            }
            if (value > 100)
            {
                value = 100;
            }

            volumeSpeakTag = value;
            classSession.Audio().SetPlayingVolume((int)volumeSpeakTag);
        }

        /// <summary>
        /// status 1 means the pointer is over the button and any other value restores the normal
        /// icon. The image is chosen from bSpeaker or mute and from the user type.
        /// </summary>
        private void SetTargetBtnBackImg(Button btn, int status)
        {
            if (btn == btnSpeak)
            {
                if (status == 1)
                {
                    if (bSpeaker)
                    {
                        btn.Image = (Global.utype == UserType.teacher) ? Properties.Resources.悬停声音关闭 : Properties.Resources.声音关闭悬浮_主题二;
                    }
                    else
                    {
                        btn.Image = (Global.utype == UserType.teacher) ? Properties.Resources.悬停声音 : Properties.Resources.声音悬浮_主题二;
                    }
                }
                else
                {
                    //恢复正常图标
                    if (bSpeaker)
                    {
                        btn.Image = (Global.utype == UserType.teacher) ? Properties.Resources.声音关闭 : Properties.Resources.声音关闭_主题二;
                    }
                    else
                    {
                        btn.Image = (Global.utype == UserType.teacher) ? Properties.Resources.声音 : Properties.Resources.声音_主题二;
                    }
                }
            }
            else if (btn == btnMic)
            {
                if (status == 1)
                {
                    if (!mute)
                    {
                        btn.Image = (Global.utype == UserType.teacher) ? Properties.Resources.悬停录音 : Properties.Resources.录音_主题二;
                    }
                    else
                    {
                        btn.Image = Properties.Resources.录音关闭红色;
                    }
                }
                else
                {
                    //恢复正常图标
                    if (!mute)
                    {
                        btn.Image = Properties.Resources.录音;
                    }
                    else
                    {
                        btn.Image = Properties.Resources.悬停录音关闭红色;
                    }
                }
            }
        }

        /// <summary>
        /// All four hover handlers forward the button that raised the event. SetTargetBtnBackImg
        /// works out from it which icon set to use.
        /// </summary>
        private void btnSpeak_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            Button tmpbtn = (Button)sender;
            SetTargetBtnBackImg(tmpbtn, 1);
        }

        private void btnSpeak_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            Button tmpbtn = (Button)sender;
            SetTargetBtnBackImg(tmpbtn, 0);
        }

        private void btnMic_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            Button tmpbtn = (Button)sender;
            SetTargetBtnBackImg(tmpbtn, 1);
        }

        private void btnMic_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            Button tmpbtn = (Button)sender;
            SetTargetBtnBackImg(tmpbtn, 0);
        }

        /// <summary>
        /// Turning the speaker off sets the playback volume to 0 without changing volumeSpeakTag.
        /// Turning it on restores that stored value, which is 50 if the slider has never moved.
        /// </summary>
        private void btnSpeak_Click(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            if (!bSpeaker)
            {
                btnSpeak.Image = (Global.utype == UserType.teacher) ? Properties.Resources.声音关闭 : Properties.Resources.声音关闭_主题二;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_skxq_Bgbysq.ToString(), false);
                classSession.Audio().SetPlayingVolume(0);
            }
            else
            {
                btnSpeak.Image = (Global.utype == UserType.teacher) ? Properties.Resources.声音 : Properties.Resources.声音_主题二;
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_skxq_Bkqysq.ToString(), false);
                classSession.Audio().SetPlayingVolume((int)volumeSpeakTag);
            }
            // The flag is flipped after the audio call, so the branch above sees the state from
            // before the click.
            bSpeaker = (bSpeaker == true) ? false : true;
        }

        /// <summary>
        /// Repaints when visibility changes, because samples added while hidden did not invalidate
        /// the strips.
        /// </summary>
        private void CourseDetailForm_VisibleChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Recording volume takes the slider value unchanged. In the designer this slider runs from
        /// 100 to 400 and starts at 150, and unlike playback it is not clamped.
        /// </summary>
        private void colorSlider_Volume_Scroll(object sender, ScrollEventArgs e)
        {
            if (sender == null) { return; }

            //录音音量控制
            classSession.Audio().SetRecordingVolume(e.NewValue);
        }
    }
}
