/*
 * Runs one live class for a teacher or a student by tying a messaging channel (RTM), an
 * audio/video channel (RTC), a whiteboard, a class data cache, a heartbeat and a quality reporter
 * to a single listener. Open registers parsers and listeners and joins the messaging channel. A
 * successful join sends a join notice, asks for the member list, draws the front cover and starts
 * board sync. The RTC channel is joined only once both usernames are in the member list, and it is
 * left when either of them leaves. Errors from any channel record a close reason, call Close and
 * then report to the listener through the UI thread. Close undoes Open in reverse and cannot be
 * undone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using BralaRio.UtilityHelper;

using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTC;
using FenvaTix.Core.RTM;

using YxBase.Cache;

using WhiteBoardDll;

using FenvaTix.Core.Classroom.QosReport;

using AgoraClrLibrary;
namespace FenvaTix.Core.Classroom
{
    /// <summary>
    /// Receives callbacks from the messaging channel, the RTC engine, the class transport and the
    /// heartbeat, and forwards them to one ClassSessionListener. Every listener call is marshalled
    /// through uiThread, while most state changes happen on the caller's thread.
    /// </summary>
    public class ClassSessionImpl : ClassSession,
        OnRTMJoinChannelListener,
        OnRTMGetChannelMembersListener,
        OnRTMChannelMemberChangeListener,
        OnRTMStateChangedListener,
        RTCListener,
        OnRTCAudioVolumeListener,
        ClassTransportListener,
        ClassHeartbeatListener
    {
        /// <summary>
        /// Prefix for every FenvaTixLogger line written here.
        /// </summary>
        private const string TAG = "ClassSession";
        private RTC.YxRTC rtc;
        private RTM.YxRTM rtm;
        /// <summary>
        /// Server answer for the room; supplies sessionId, tokens, uid, page limits and the teacher
        /// and student usernames that the membership checks compare against.
        /// </summary>
        private JoinRoomResult roomInfo;
        private WhiteboardImpl whiteboard;
        private RichMedia richMedia;

        /// <summary>
        /// Carries board sync, join notices, client status and audio-loss messages over RTM. Its
        /// parsers are attached to the RTM dispatcher in Open and detached in Close.
        /// </summary>
        private ClassTransport classTransport;
        /// <summary>
        /// Target of all outward events; always invoked inside uiThread.Invoke.
        /// </summary>
        private ClassSessionListener classSessionListener;

        /// <summary>
        /// Started in Open and stopped in Close; reports room state, class end and failure back
        /// through the ClassHeartbeatListener methods below.
        /// </summary>
        private ClassHeartbeat classHeartbeat;
        private UIThread uiThread;
        private UserInfo userInfo;

        //此服务器课堂数据有关的操作,并非线程安全的
        private ClassCache classCache;
        /// <summary>
        /// Optional source of the cover image; when null, drawFrontCoverAndSyncBoard skips the
        /// cover and starts sync straight away.
        /// </summary>
        private FrontCoverProvider frontCoverProvider;

        //是否已经退出课堂是,一旦退出课堂就再也不能 进入,所有变量都是线程绑定,除了Close方法,退出课堂都只能用Close
        private volatile bool isOpened = false;
        //是否进入rtc频道
        private volatile bool isJoinedRtcChannel = false;

        /// <summary>
        /// Fixed in the constructor from the user type; picks teacher-only steps: data recording in
        /// Open and Close, and uploading the cover URL.
        /// </summary>
        private bool isTeacher;

        private KVCache yxCache;

        /// <summary>
        /// First non-Normal reason wins (see setCloseReason); logged by Close and sent to the
        /// server by reportLeaveRoom.
        /// </summary>
        private volatile CloseReason closeReason=CloseReason.Normal;
        /// <summary>
        /// Gathers volume, network quality and transport stats from the RTC callbacks; opened and
        /// closed with the session.
        /// </summary>
        private QosReport.QosReport qosReport;
        /// <summary>
        /// Size of one whiteboard page on this client, read back from the draw board; also the
        /// basis for the cover scale and the board height limit.
        /// </summary>
        private Size localPageSize;
        private Size serverPageSize;//服务器page大小

        /// <summary>
        /// Builds every collaborator but connects nothing to RTM or RTC; nothing is sent or joined
        /// until Open.
        /// </summary>
        public ClassSessionImpl(DrawBoard drawBoard, JoinRoomResult roomInfo, UserInfo userInfo,
            FudaoConfig fudaoConfig,
            KVCache yxCache,
            RTM.YxRTM rtm, RTC.YxRTC rtc, UIThread uiThread, CacheConfig cacheConfig, IFileUploader fileUploader, 
            ClassSessionListener listener)
        {
            this.roomInfo = roomInfo;
            this.userInfo = userInfo;
            this.yxCache = yxCache;
            this.rtm = rtm;
            this.rtc = rtc;
            this.uiThread = uiThread;
            this.classSessionListener = listener;

            // The cache is built before the transport because the transport takes it as a
            // constructor argument.
            this.classCache = new ClassCacheImpl(this.yxCache,
                roomInfo.sessionId, cacheConfig.classDataCachePath, fileUploader, fudaoConfig.udpClientServerTimeSpan, userInfo
                );

            // The server page size comes from the desktop maximum width and height in the room
            // info.
            this.serverPageSize = new Size(roomInfo.desktop.maxWidth, roomInfo.desktop.maxHeight);
            drawBoard.SetServerInfo(this.serverPageSize, 5);
            // Read only after SetServerInfo has been given the server size, and then passed to the
            // transport together with the server size.
            this.localPageSize = drawBoard.RealPageSize;

            this.isTeacher = userInfo.GetUserType()==UserTypeCore.Teacher;

            this.classTransport = new ClassTransportImpl(
                this.rtm,
                this.classCache,
                this.localPageSize,this.serverPageSize,
                this,this.isTeacher,
                roomInfo.sessionId);

            // A missing or non-positive page limit falls back to 200 pages. Example: a 1000 px
            // local page height with maxPage 0 gives a whiteboard height limit of 1000 × 200 =
            // 200000.
            int maxPage = roomInfo.desktop.maxPage > 0 ? roomInfo.desktop.maxPage : 200;
            int maxHeight = localPageSize.Height * maxPage;
            this.whiteboard = new WhiteboardImpl(drawBoard, classTransport, maxHeight);
            this.richMedia = new RichMediaImpl(classTransport);
            this.classHeartbeat = new ClassHeartbeat(5000, rtc, rtm, this, roomInfo.sessionId);
            this.qosReport = new QosReportImpl(15000, 
                roomInfo.sessionId, this.userInfo.GetUsername(), fileUploader);

        }

       
        /// <summary>
        /// Can run only once while open; a second call returns at once. Parsers and listeners are
        /// registered before Join so that join and message callbacks find their handlers in place.
        /// </summary>
        public void Open()
        {
            if (this.isOpened)
            {
                return;
            }
            this.isOpened = true;

            FenvaTixLogger.Info(string.Format("{0} Open:sessionId={1}", TAG, this.roomInfo.sessionId));

            FenvaTixStaticLog.Log("ClassSession open");
            // Every parser the transport exposes is attached at once; Close removes the same keys
            // with MultiOff.
            this.rtm.GetPacketDispatcher().MultiOn(this.classTransport.GetParsers());
            this.rtm.AddOnRTMSendChannelMessageListener(this.classTransport);
            this.rtm.AddOnRTMJoinChannelListener(this);
            this.rtm.AddOnRTMGetMembersListener(this);
            this.rtm.AddOnRTMChannelMemberChangeListener(this);
            this.rtm.AddOnRTMStateChangedListener(this);

            // Only the teacher records class data, and the cache also receives raw transport
            // traffic as an RTM transport listener.
            if (this.isTeacher)
            {
                this.classCache.StartRecordData();
                this.rtm.AddOnRTMTransportListener(this.classCache);
            }
            // Joining by sessionId leads to OnRTMJoinChannelSuccess or OnRTMJoinChannelFail.
            this.rtm.Join(this.roomInfo.sessionId.ToString());
            FenvaTixStaticLog.Log("rtm join channel");

            this.classHeartbeat.Start();
            this.qosReport.Open();
        }

        /// <summary>
        /// Returns early unless open, so the repeated calls from onError and the heartbeat handlers
        /// after an earlier Close do nothing. The steps run in turn: stop sync and heartbeat,
        /// report leaving, close media and leave RTC, leave RTM, detach parsers and listeners, then
        /// tear down role state and the whiteboard.
        /// </summary>
        public void Close()
        {
            if (!this.isOpened)
            {
                return;
            }

            FenvaTixStaticLog.Log(string.Format("ClassSession close,reason={0}", (int)this.closeReason));

            // Cleared before teardown so a pending drawFrontCoverAndSyncBoard task sees the
            // session as closed and returns.
            this.isOpened = false;
            FenvaTixLogger.Info(string.Format("{0} Close", TAG));


            this.classTransport.StopSyncBoard();
            this.classHeartbeat.Stop();
            // Queued on a background task, so the closeReason sent is the value when that task
            // runs, not when Close was called.
            this.reportLeaveRoom();

            
            
            //断开rtc通道
            this.rtc.Audio().Close();
            this.rtc.Video().Close();
            // Does nothing if RTC was never joined, for example when the other party never
            // appeared.
            this.leaveRtcChannel();

            //断开rtm通道
            this.rtm.Leave();
            FenvaTixStaticLog.Log("rtm leave channel");

            this.rtm.GetPacketDispatcher().MultiOff(
                    new HashSet<string>(this.classTransport.GetParsers().Keys));
            this.rtm.RemoveOnRTMSendChannelMessageListener(this.classTransport);
            this.rtm.RemoveOnRTMJoinChannelListener(this);
            this.rtm.RemoveOnRTMGetMembersListener(this);
            this.rtm.RemoveOnRTMChannelMemberChangeListener(this);
            this.rtm.RemoveOnRTMStateChangedListener(this);

            // The teacher stops recording; the student instead logs out of the messaging login
            // manager.
            if (this.isTeacher)
            {
                this.rtm.RemoveOnRTMTransportListener(this.classCache);
                this.classCache.StopRecordData();
            }
            else
            {
                this.rtm.LoginManager().Logout();
            }

            //清空白板
            this.whiteboard.Dispose();
            
            this.qosReport.Close();
        }

        /// <summary>
        /// Asks the RTC wrapper to refresh its token with the lesson token and session id from the
        /// room info; the session stays open.
        /// </summary>
        public void ReAuth()
        {
            FenvaTixLogger.Info(string.Format("{0} ReAuth", TAG));
            FenvaTix.Core.RTC.YxRTC yxRtc = this.rtc;
            yxRtc.RefresToekn(roomInfo.lessonToken, roomInfo.sessionId);
        }

        /// <summary>
        /// Closes the session first, then tells the listener on the UI thread. The shown reason is
        /// the error code's number, with the raw reason added unless its decimal text already ends
        /// with the reason. Example: code 1003 with reason 3 stays 1003, while code 1003 with
        /// reason 4 becomes 1007.
        /// </summary>
        private void onError(ClassSessionErrorCode errorCode, int reason)
        {
            int showReason = (int)errorCode;
            if (!showReason.ToString().EndsWith(reason.ToString()))
            {
                showReason = (int)errorCode + reason;
            }

            this.Close();
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionError(errorCode, showReason);
            });
        }

        /// <summary>
        /// Uses the same reason rule as onError but leaves the session open and calls the warning
        /// callback.
        /// </summary>
        private void onWarning(ClassSessionWarningCode warningCode, int reason)
        {
            int showReason = (int)warningCode;
            if (!showReason.ToString().EndsWith(reason.ToString()))
            {
                showReason = (int)warningCode + reason;
            }

            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionWarning(warningCode, showReason);
            });
        }

        /// <summary>
        /// Once a non-Normal reason is stored, later calls return without changing it, so the first
        /// failure is the one reported when leaving.
        /// </summary>
        private void setCloseReason(CloseReason reason)
        {
            lock (this)
            {
                if (this.closeReason != CloseReason.Normal)
                {
                    return;
                }
            }
            FenvaTixLogger.Info(string.Format("{0} setCloseType:{1}", TAG, reason));
            this.closeReason = reason;
        }

        /* 排队入班，上报退出 */
        private void reportLeaveRoom()
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                int reason = (int)this.closeReason;
                FenvaTixLogger.Info(string.Format("{0} reportLeaveRoom:reason={1}", TAG, reason));
                SynerelRtcApi.PostUserLeavRoom(reason, this.roomInfo.sessionId);
                
            });
        }

        /// <summary>
        /// Forwards the room state from the heartbeat unchanged.
        /// </summary>
        public void OnClassHeartbeatRefreshRoomState(RoomStatusResult roomState)
        {
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionRefreshRoomState(roomState);
            });
        }

        /// <summary>
        /// Closes the session before telling the UI, so listener code sees a session that is
        /// already shut down.
        /// </summary>
        public void OnClassHeartbeatClassFinished()
        {
            FenvaTixLogger.Info(string.Format("{0} class finished", TAG));

            FenvaTixStaticLog.Log("class finished");

            this.Close();
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionClassFinished();
            });
        }

        /// <summary>
        /// Close here and the Close inside onError both run; the second returns at once because
        /// isOpened is already false.
        /// </summary>
        public void OnClassHeartbeatException()
        {
            FenvaTixLogger.Info(string.Format("{0}, HeartBeat Exception", TAG));
            this.Close();
            this.onError(ClassSessionErrorCode.CLASS_ROOM_HEART_BEAT_EXCEPTION, 0);
        }

        /// <summary>
        /// Both sync controls pass straight to the transport and work whether or not the session is
        /// open.
        /// </summary>
        public void RetrySync()
        {
            FenvaTixLogger.Info(string.Format("{0} RetrySync", TAG));
            this.classTransport.RetrySyncbord();
        }

        public void StopSync()
        {
            FenvaTixLogger.Info(string.Format("{0} StopSync", TAG));
            this.classTransport.StopSyncBoard();
        }

        /// <summary>
        /// Runs on the thread pool so that fetching, drawing and uploading the cover never blocks
        /// the RTM callback thread. Each path past the isOpened check ends in StartSyncBoard, so
        /// board sync starts whether the cover is drawn, missing, already drawn or fails with an
        /// exception.
        /// </summary>
        private void drawFrontCoverAndSyncBoard()
        {
            FenvaTixLogger.Info(string.Format("{0} drawFrontCoverAndSyncBoard", TAG));
            System.Threading.Tasks.Task.Run(() =>
            {
                if (!this.isOpened)
                {
                    return;
                }
                FrontCoverProvider fpro = this.frontCoverProvider;
                // The cache flag prevents a second draw when this runs again after an RTM
                // reconnect.
                if (!this.classCache.IsDrewFrontCover() && fpro != null)
                {
                    try
                    {
                        Image image = fpro.OnClassSessionGetFrontCover();
                        if (image == null)
                        {
                            FenvaTixLogger.Error(string.Format("{0} drawFrontCoverAndSyncBoard error:fronCover=null", TAG));
                            this.classTransport.StartSyncBoard();
                            return;
                        }
                        // Scale maps the image width to the local page width. Example: a 1200 px
                        // page and a 600 px image give 2.0.
                        float scale = this.localPageSize.Width * 1.0f / image.Width;
                        var imageMeta = new InsertImageMeta();
                        imageMeta.srcImg = image;  //要插入的图
                        imageMeta.scaleX = 0;//图片宽度，可以不填，eImgType_All 时生效
                        imageMeta.scaleY = 0;
                        imageMeta.positionType = InsertImagePositionType.eImgPosition_WithinPaper;//全等白板尺寸
                        imageMeta.imgType = InsertImageType.eImgType_fit_screen;
                        // The target rectangle covers the whole source image at its own pixel
                        // size.
                        imageMeta.targetRect = new Rectangle(0, 0, image.Width, image.Height);

                        WhiteboardData whiteboardData = new WhiteboardData(SycDrawCmdType.TypeOfInsertImage, imageMeta);
                        whiteboardData.scale = scale;
                        this.whiteboard.Draw(whiteboardData);


                        //DrewFrontCover 不再发送,所以此处只设置,以此保证当前进入不重复绘制
                        this.classCache.SetDrewFrontCover(true);
                        FenvaTixStaticLog.Log("front cover draw success");
                        // Only the teacher uploads the cover. The URL is fetched before the image
                        // is disposed, because the provider takes the image as an argument.
                        if (this.isTeacher)
                        {
                            FenvaTixLogger.Info(string.Format("{0} PostSetFrontCover", TAG));
                            string url = this.frontCoverProvider.OnClassSessionGetFrontCoverURL(image);
                            try
                            {
                                if (image != null)
                                {
                                    image.Dispose();
                                    image = null;
                                }
                            }
                            catch { }
                            // A null URL is only logged; the cover stays drawn locally and sync
                            // still starts.
                            if (url == null)
                            {
                                FenvaTixLogger.Error(string.Format("{0} GetFrontCoverURL error", TAG));
                            }else{
                                SynerelHttpResult rsp = SynerelRtcApi.PostSetFrontCover(this.roomInfo.sessionId, url);
                                if (rsp.Success())
                                {
                                    FenvaTixLogger.Info(string.Format("{0} PostSetFrontCover success", TAG));
                                }
                                else
                                {
                                    FenvaTixLogger.Info(string.Format("{0} PostSetFrontCover failure:reason={1}", TAG, rsp.code));
                                    FenvaTixStaticLog.Log(string.Format("front cover upload failure,reason={0}", rsp.code));
                                }
                            }
                        }
                        

                        this.classTransport.StartSyncBoard();
                    }
                    catch (Exception e)
                    {
                        FenvaTixLogger.Error(string.Format("{0} drawFrontCoverAndSyncBoard error", TAG), e);
                        FenvaTixStaticLog.Log("front cover draw failure");
                        this.classTransport.StartSyncBoard();
                    }
                }
                else
                {
                    FenvaTixStaticLog.Log("front cover alread drew");
                    this.classTransport.StartSyncBoard();
                }
            });
        }

        /// <summary>
        /// Guarded by isJoinedRtcChannel, because every member-list result that includes both
        /// parties calls this again. The flag is set before the join so that repeat calls return.
        /// </summary>
        private void joinRtcChannel()
        {
            if (this.isJoinedRtcChannel)
            {
                FenvaTixLogger.Error(string.Format("{0} joinRtcChannel Again,is error!!!!", TAG));
                return;
            }
            FenvaTixLogger.Info(string.Format("{0} joinRtcChannel ", TAG));
            this.isJoinedRtcChannel = true;

            this.rtc.AddRTCListener(this);
            // Volume callbacks are requested with an argument of 500 and end up in
            // OnRTCAudioLocalVolume and OnRTCAudioRemoteVolume.
            this.rtc.AddOnRTCAudioVolumeListener(this, 500);
            // Joins as broadcaster on a channel named after the sessionId, using the RTC token and
            // uid from the room info.
            this.rtc.Join(roomInfo.rtcToken, this.roomInfo.sessionId.ToString(), ClientRoleType.ROLE_BROADCASTER, roomInfo.uid);
            FenvaTixStaticLog.Log(string.Format("rtc join channel={0},uid={1}",roomInfo.sessionId.ToString(),roomInfo.uid));
        }
        /// <summary>
        /// Clears the flag before removing listeners, so a later member list that includes both
        /// parties can join again.
        /// </summary>
        private void leaveRtcChannel()
        {
            if (!this.isJoinedRtcChannel)
            {
                return;
            }
            this.isJoinedRtcChannel = false;
            FenvaTixStaticLog.Log("rtc leave channel");
            this.rtc.RemoveRTCListener(this);
            this.rtc.RemoveOnRTCAudioVolumeListener(this);
            this.rtc.Leave();

        }

        /** 进入RTM 通道成功回调 */
        public void OnRTMJoinChannelSuccess()
        {
            FenvaTixLogger.Info(string.Format("{0} rtm join channel success", TAG));
            if (this.userInfo.GetUserType() == UserTypeCore.Student)
            {
                classTransport.SendJoinRoomNotify(this.roomInfo.lessonInfo.teacherUsername);
            }
            else
            {
                classTransport.SendJoinRoomNotify(this.roomInfo.lessonInfo.studentUsername);
            }
            this.isFirstCallGetMembers = true;
            this.rtm.GetMembers();
            FenvaTixStaticLog.Log("rtm get channel members");
            // Cover drawing and board sync start at once, without waiting for the member list or
            // RTC.
            this.drawFrontCoverAndSyncBoard();
        }

        /** 进入RTM 通道失败回调 */
        public void OnRTMJoinChannelFail(int code)
        {
            FenvaTixLogger.Error(string.Format("{0} rtm join channel failure:code={1}", TAG, code));
            this.setCloseReason(CloseReason.RtmError);
            // Joining failed, so onError closes the session even though RTM never reached the
            // channel.
            onError(ClassSessionErrorCode.JOIN_RTM_CHANNEL_ERROR, code);
        }

        /** RTM 获取成员成功回调 */
        public void OnRTMGetChannelMembersSuccess(string[] membersUid, int userCount)
        {
            string membersUids = string.Join(",", membersUid);
            FenvaTixLogger.Info(string.Format("{0} rtm get channel members success:membersUid={1},userCount={2}",
                TAG,  membersUids, userCount));

            if (membersUids.Contains(this.roomInfo.lessonInfo.studentUsername) &&
                membersUids.Contains(this.roomInfo.lessonInfo.teacherUsername))
            {//包含师生双方
                this.joinRtcChannel();
                this.uiThread.Invoke(delegate ()
                {
                    // The flag is read and cleared on the UI thread. Only the first full list
                    // after an RTM join reports true; later ones, including those set off by a
                    // member join, report false.
                    if (this.isFirstCallGetMembers)
                    {
                        this.classSessionListener.OnClassSessionOtherJoinRoom(true);
                    }
                    else
                    {
                        this.classSessionListener.OnClassSessionOtherJoinRoom(false);
                    }
                    this.isFirstCallGetMembers = false;
                });
            }

        }

        public void OnRTMGetChannelMembersFailure(int reason)
        {
            FenvaTixLogger.Error(string.Format("{0} rtm get channel members success failure:reason={1}", TAG,
                reason));

            this.setCloseReason(CloseReason.RtmError);
            onError(ClassSessionErrorCode.GET_RTM_MEMBER_ERROR, reason);
        }

        /// <summary>
        /// Set true by OnRTMJoinChannelSuccess, set false by member joins and by the first UI
        /// report.
        /// </summary>
        private bool isFirstCallGetMembers;
        /// <summary>
        /// Only the two lesson participants matter. Their arrival sets off a fresh member list, and
        /// RTC is joined through the normal member check.
        /// </summary>
        public void OnRTMChannelMemberJoined(string uid)
        {
            FenvaTixLogger.Info(string.Format("{0} rtm channel member joined:uid={1}", TAG, uid));
            if (this.roomInfo.lessonInfo.studentUsername.Equals(uid) ||
                this.roomInfo.lessonInfo.teacherUsername.Equals(uid))
            {
                this.isFirstCallGetMembers = false;
                this.rtm.GetMembers();
            }

        }

        /// <summary>
        /// Either participant leaving drops this client out of RTC; it rejoins when a later member
        /// list shows both again.
        /// </summary>
        public void OnRTMChennelMemberLeft(string uid)
        {
            FenvaTixLogger.Info(string.Format("{0} rtm channel member left:uid={1}", TAG, uid));

            if (this.roomInfo.lessonInfo.studentUsername.Equals(uid) ||
                this.roomInfo.lessonInfo.teacherUsername.Equals(uid))
            {
                this.leaveRtcChannel();
                this.uiThread.Invoke(delegate ()
                {
                    this.classSessionListener.OnClassSessionOtherLeaveRoom();
                });
            }
        }

        /// <summary>
        /// A successful RTM re-login runs the cover-and-sync path again; the cover itself is not
        /// redrawn if the cache says it is already drawn.
        /// </summary>
        public void OnRTMStateLoginSuccess()
        {
            FenvaTixLogger.Info(string.Format("{0} rtm reconnected", TAG));
            this.setCloseReason(CloseReason.Normal);
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionReconnected();
            });
            this.drawFrontCoverAndSyncBoard();
        }

        public void OnRTMStateLoginFailure()
        {
            FenvaTixLogger.Error(string.Format("{0} rtm reconnect failure", TAG));
            this.setCloseReason(CloseReason.RtmError);
            // The reasons here (3, 4, 7, 8) are fixed per callback and combined with the error
            // code by onError.
            this.onError(ClassSessionErrorCode.RTM_DISCONNECTED_ERROR, 3);
        }

        public void OnRTMStateLoginTimeout()
        {
            FenvaTixLogger.Error(string.Format("{0} rtm reconnect timeout", TAG));
            this.setCloseReason(CloseReason.RtmError);
            this.onError(ClassSessionErrorCode.RTM_DISCONNECTED_ERROR, 4);
        }

        /// <summary>
        /// A disconnect only records the reason and tells the UI; the session stays open and waits
        /// for OnRTMStateLoginSuccess or a failure callback.
        /// </summary>
        public void OnRTMStateDisconnectd()
        {
            FenvaTixLogger.Error(string.Format("{0} rtm disconnected", TAG));
            this.setCloseReason(CloseReason.RtmError);

            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionDisconnected();
            });
        }

        public void OnRTMStateBanned()
        {
            FenvaTixLogger.Error(string.Format("{0} rtm banned", TAG));
            this.setCloseReason(CloseReason.RtmError);
            // RTC is left before onError; the leave inside Close then finds the flag cleared and
            // does nothing.
            this.leaveRtcChannel();
            this.onError(ClassSessionErrorCode.RTM_BANNED, 7);
        }

        public void OnRTMStateKickout()
        {
            FenvaTixLogger.Error(string.Format("{0} rtm kickout", TAG));
            this.setCloseReason(CloseReason.KickOut);
            this.onError(ClassSessionErrorCode.RTM_KICKOUT, 8);
        }

        /** rtc引擎未初始化 -1*/
        public void OnRTCNotInited()
        {
            FenvaTixLogger.Error(string.Format("{0} rtc NotInited", TAG));
            this.setCloseReason(CloseReason.RtcError);
            this.onError(ClassSessionErrorCode.RTC_ERROR, 0);
        }

        public void OnRTCRefreshTokenFailure(int reason)
        {
            FenvaTixLogger.Error(string.Format("{0} rtc refresh token failure:reason={1}", TAG, reason));
            this.setCloseReason(CloseReason.RtcError);

            // Both the error code and the shown reason come from ErrorCodeConverter working on the
            // raw reason, with RTC_TOKEN_ERROR passed in.
            ClassSessionErrorCode errorCode = ErrorCodeConverter.ApiErrorCode2ClassSessionErrorCode(reason,
                ClassSessionErrorCode.RTC_TOKEN_ERROR);
            this.onError(errorCode,
                ErrorCodeConverter.GetClassSessionNetErrorReason(ClassSessionErrorCode.RTC_TOKEN_ERROR, reason));
        }

        /// <summary>
        /// The uid is logged only; the listener gets just the enabled flag, because a single remote
        /// party is assumed.
        /// </summary>
        public void OnRTCRemoteUserEnableVideo(int uid, bool enabled)
        {
            FenvaTixLogger.Info(string.Format("{0} rtc remote user enable vidoe:uid={1},enabled={2}", TAG,
                uid, enabled));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionOtherEnableVideo(enabled);
            });
        }

        public void OnRTCRemoteUserEnableCamera(int uid, bool enabled)
        {
            FenvaTixLogger.Info(string.Format("{0} rtc remote user enable camera:uid={1},enabled={2}", TAG,
                uid, enabled));

            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionOtherEnableCamera(enabled);
            });
        }

        public void OnRTCCameraReady()
        {
            FenvaTixLogger.Info(string.Format("{0} rtc camera ready", TAG));
        }

        /// <summary>
        /// Records the reason but does not close; the session carries on until a later error or a
        /// normal Close.
        /// </summary>
        public void OnRTCConnectionInterrupted()
        {
            this.setCloseReason(CloseReason.RtcError);
            FenvaTixLogger.Info(string.Format("{0} rtc connection interrupted", TAG));
        }

        public void OnRTCConnectionStateChanged(ConnectionStateType state, ConnectionChangedReasonType reason)
        {
            FenvaTixLogger.Info(string.Format("{0} rtc connection state changed:state={1},reason={2}", TAG,
                state, reason));
        }

        /// <summary>
        /// A first join and a rejoin both post the same RTC-join report to the server.
        /// </summary>
        public void OnRTCJoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixLogger.Info(string.Format("{0} rtc join channel success:channel={1},uid={2},elapsed={3}", 
                TAG, channel, uid, elapsed));
            this.repostJoinChannelSuccess();
            
        }

        public void OnRTCJoinChannelFailure(int code)
        {
            FenvaTixLogger.Info(string.Format("{0} rtc join channel failure,reason=" , TAG, code));
            this.setCloseReason(CloseReason.RtcError);
            this.onError(ClassSessionErrorCode.RTC_JOIN_CHANNLE_FAILURE, code);
        }

        public void OnRTCLeaveChannel(RtcStats stat)
        {
            FenvaTixLogger.Info(string.Format("{0} rtc LeaveChanne", TAG));

        }

        /** rtc Audio音量回调接口 [0~255]*/
        public void OnRTCAudioLocalVolume(UInt32 volume)
        {
            this.qosReport.SaveAudioVolume(volume);

        }

        /** rtc Audio音量回调接口 [0~255]*/
        public void OnRTCAudioRemoteVolume(UInt32 volume)
        {
            this.qosReport.SaveRemoteAudioVolume(volume);
        }


        /// <summary>
        /// Maps a transmit-quality number into three groups: 1 to 3 give Good, 4 to 6 give Bad, and
        /// any other value, including 0 and negatives, gives Unconnected.
        /// </summary>
        private AudioQuality netWorkQualityHandler(int txQuality){
            AudioQuality aQuality = AudioQuality.Bad;
            if (txQuality == 1 || txQuality == 2 || txQuality == 3) {
                aQuality = AudioQuality.Good;
            } else if (txQuality == 5 || txQuality == 6 || txQuality == 4) {
                aQuality = AudioQuality.Bad;
            } else {
                aQuality = AudioQuality.Unconnected;
            }
            return aQuality;
        }

        /// <summary>
        /// Uid 0 is treated as this client: only its numbers are saved to the QoS report, and it
        /// drives the local audio quality. Any other uid drives the remote quality. Only txQuality
        /// feeds the mapping; rxQuality is stored but not used for the UI.
        /// </summary>
        public void OnRTCNetworkQuality(int uid, int txQuality, int rxQuality)
        {
            if (uid == 0) {
                this.qosReport.SaveNetworkQuality(uid,txQuality,rxQuality);
            }
            AudioQuality quality = AudioQuality.Unconnected;
            quality = netWorkQualityHandler(txQuality);
            
            if (uid == 0) {
                this.uiThread.Invoke(delegate
                {
                    this.classSessionListener.OnClassSessionLocalAudioQuality(quality);
                });
            } else {
                this.uiThread.Invoke
                    (delegate
                    {
                        this.classSessionListener.OnClassSessionRemoteAudioQuality(quality);
                    }
                    );
            }
        }


        /** SDK统计数据回调接口 */
        public void OnRTCRtcStats(RtcStats stat)
        {
            FenvaTixLogger.Debug(String.Format("{0} OnRtcStats",TAG));
            this.qosReport.SaveRtcStats(stat);
        }

        /// 最后一公里丢包质量
        public void OnRTCLastmileQuality(int quality)
        {
            FenvaTixLogger.Debug(String.Format("{0} OnRtcStats", TAG));
            this.qosReport.SaveLastmileQuality(quality);
        }

        /// <summary>
        /// The Good or Bad value (loss under 20 means Good) is only logged. The raw stats go to the
        /// QoS report, and the loss is sent to the other side over the transport.
        /// </summary>
        public void OnRTCRemoteAudioTransportStats(int uid,short delay, short lost, short rxKBitRate)
        {
            AudioQuality quality = AudioQuality.Bad;
            if (lost < 20)
            {
                quality = AudioQuality.Good;
            }
            FenvaTixLogger.Debug(String.Format("{0} OnRTCRemoteAudioTransportStats:lost={1},quality{2}", TAG, lost, quality));
            this.qosReport.SaveRemoteAudioTransportStats(uid, delay, lost, rxKBitRate);
            // A loss of 0 is sent as 1, so the transport never receives a zero; 0 and 1 arrive the
            // same to the receiver.
            if (lost == 0) {
                lost = 1;
            }
            this.classTransport.SendOtherAudioLost(lost);
        }

        public void OnRTCRejoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc rejoin channel success", TAG));
            this.repostJoinChannelSuccess();
        }

        /// <summary>
        /// Only warns the UI; the session does not refresh its token by itself here, which is left
        /// to the caller through ReAuth.
        /// </summary>
        public void OnRTCTokenWillExpire()
        {
            FenvaTixLogger.Info(String.Format("{0} rtc token will expire", TAG));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionWillExpire();
            });
        }

        public void OnRTCUserJoined(int uid)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc user joined:uid={1}", TAG, uid));
        }

        public void OnRTCRemoteAudioStats(ClrRemoteAudioStats status)
        {
            this.qosReport.SaveRemoteAudioStats(status);
        }

        /// <summary>
        /// Reason 109 maps to RTC_TOKEN_EXPIRED and every other reason to RTC_ERROR; both paths
        /// close the session.
        /// </summary>
        public void OnRTCError(int reason)
        {
            FenvaTixLogger.Error(String.Format("{0} rtc error={1}", TAG, reason));
            if (reason == 109)
            {
                this.setCloseReason(CloseReason.RtcError);
                this.onError(ClassSessionErrorCode.RTC_TOKEN_EXPIRED, reason);
            }
            else
            {
                this.setCloseReason(CloseReason.RtcError);
                this.onError(ClassSessionErrorCode.RTC_ERROR, reason);
            }
        }
        
        /// <summary>
        /// Warnings that convert to RTC_NORMAL_ERROR are dropped; the rest reach the UI through
        /// onWarning without closing.
        /// </summary>
        public void OnRTCWarning(int reason)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc warning={1}", TAG, reason));
            ClassSessionWarningCode sessionWarningCode = WarningCodeConverter.RTCWarningCode2ClassSessionWarningCode(reason);
            if (sessionWarningCode != ClassSessionWarningCode.RTC_NORMAL_ERROR)
            {
                this.onWarning(sessionWarningCode, reason);
            }
        }


        private static BralaRio.UtilityHelper.UIThread.Func av;

        /// <summary>
        /// The server report runs on the thread pool so the RTC callback thread is not held up by
        /// HTTP.
        /// </summary>
        private void repostJoinChannelSuccess() {
            FenvaTixLogger.Info(String.Format("{0} repostJoinChannelSuccess", TAG));
            System.Threading.Tasks.Task.Run( () =>
            {
                SynerelRtcApi.PostUserJoinRTC(this.roomInfo.sessionId);
            });
        }


        
        

        /// <summary>
        /// The four sync callbacks pass the transport's progress to the UI unchanged; curr and
        /// total are forwarded as given.
        /// </summary>
        public void OnClassTransportSyncStart()
        {
            FenvaTixLogger.Info(String.Format("{0} OnClassTransportSyncStart", TAG));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionSyncStart();
            });
        }

        public void OnClassTransportSyncProgress(int curr, int total)
        {
            FenvaTixLogger.Debug(String.Format("{0} OnClassTransportSyncProgress:curr={1},total={2}",TAG,curr,total));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionSyncProgress(curr, total);
            });
        }

        public void OnClassTransportSyncCompleted()
        {
            FenvaTixLogger.Info(String.Format("{0} OnClassTransportSyncCompleted", TAG));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionSyncCompleted();
            });
        }

        public void OnClassTransportSyncError()
        {
            FenvaTixLogger.Info(String.Format("{0} OnClassTransportSyncError", TAG));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionSyncError();
            });
        }

        /// <summary>
        /// Board operations are drawn on the caller's thread, not marshalled to the UI thread.
        /// </summary>
        public void OnClassTransportRecvBoardOps(WhiteboardData data)
        {
            this.whiteboard.Draw(data);
        }

        public void OnClassTransportReceiveQuestion(SyncSendQuestion question)
        {
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionReceiveQuestion(question);
            });
        }

        public void OnClassTransportReceiveGif(SyncSendReward gifInfo)
        {
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionReceiveGif(gifInfo);
            });
        }

        public void OnClassTransportRecvOtherStateChanged(Liveroom.ClientStatus status)
        {
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionOtherStateChanged(status);
            });
        }

        public void OnClassTransportRecvServerQos(int lost)
        {
            this.uiThread.Invoke(delegate ()
            {
            });
        }

        /// <summary>
        /// Sends the sender's uid through the member-list handler as a one-element list, so the
        /// same check on both usernames decides whether RTC is joined.
        /// </summary>
        public void OnClassTransportRecvJoinRoomNotify(string uid)
        {
            var res = new List<string> { uid };
            var members = res.ToArray();
            OnRTMGetChannelMembersSuccess(members,1);
            
        }

        /// <summary>
        /// Sends this client's status to the other side over the transport.
        /// </summary>
        public void SendClientStatus(Liveroom.ClientStatus status)
        {
            this.classTransport.SendClientStatus(status);
        }

        /// <summary>
        /// The accessors hand out shared instances; Video and Audio come from the RTC wrapper and
        /// are closed by Close.
        /// </summary>
        public Whiteboard Whiteborad()
        {
            return this.whiteboard;
        }

        public RichMedia RichMedia()
        {
            return this.richMedia;
        }

        public Video Video()
        {
            return this.rtc.Video();
        }

        public Audio Audio()
        {
            return this.rtc.Audio();
        }

        /// <summary>
        /// Must be set before a cover-and-sync task runs for the cover to be drawn; it can be
        /// replaced at any time.
        /// </summary>
        public void SetFrontCoverProvider(FrontCoverProvider provider)
        {
            this.frontCoverProvider = provider;
        }
    }

}
