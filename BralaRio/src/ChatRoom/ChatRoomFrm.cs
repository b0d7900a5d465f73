/*
 * Shows a one-to-one text chat in a borderless form. The constructor looks up the partner's
 * profile through TeacherFlatApi or FudaoBeApi, depending on Global.utype, sets the header label
 * and starts a BackgroundWorker that fetches recent history; the completion handler sorts that
 * history and prints it. Outgoing text goes from the send button or the Enter key through length
 * and IM-status checks into SendOutImMsgDirectly. That method passes serialized bytes to the
 * host-supplied sendMsg delegate, then prints the message on success or a red notice on failure.
 * Every display path, including ReciveImMsg for incoming messages, goes through PrintOneIMMsg,
 * which moves itself onto the UI thread before appending to tb_history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BralaRio;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.View;
using BralaRio.SelteToCmd;
using YxBase.Log;

namespace BralaRio.ChatRoom
{
    public partial class ChatRoomFrm : Form
    {
        /// <summary>
        /// 单次加载记录数
        /// </summary>
        const int loadNums = 30;

        /// <summary>
        /// Raised after a successful send with the wire-level Im.MsgItem and false, so the host can
        /// copy the message into its in-class chat.
        /// </summary>
        public delegate void SendMessageInClassHandler(object item, bool isMsgSend);
        public event SendMessageInClassHandler SendMsgInClassEvent;

        /// <summary>
        /// Raised when the user picks the re-login button in the disconnection alert shown by
        /// bt_send_Click; the form does no reconnecting itself.
        /// </summary>
        public delegate void IMReloginHandler();
        public event IMReloginHandler IMReloginEvent;

        /// <summary>
        /// Transport supplied by the host: takes the serialized command bytes and returns whether
        /// they were sent. SendOutImMsgDirectly invokes it without a null check, so it must be
        /// assigned before the first send, or a NullReferenceException results.
        /// </summary>
        public delegate bool SendMsgHandler(byte[] data);
        public SendMsgHandler sendMsg;

        /// <summary>
        /// Exposes the same backing field that reLoadHistoryMessages replaces and that
        /// PrintOneIMMsg reads for the partner's display name.
        /// </summary>
        public ChatUserData CurChatUser { 
            get
            {
                return curChatUser;
            }
            set
            {
                curChatUser = value;
            }
        }

        /// <summary>
        /// Same effect as assigning the public sendMsg field directly.
        /// </summary>
        public void SetSendMsgHandler(SendMsgHandler handler)
        {
            sendMsg = handler;
        }

        /// <summary>
        /// Replaced in the constructor by the lookup result, so this initial instance only matters
        /// before construction finishes.
        /// </summary>
        private ChatUserData curChatUser = new ChatUserData();
        private BackgroundWorker bgGetMsgRecords = new BackgroundWorker();
        /// <summary>
        /// Set when a load is requested while the worker is still busy; the completion handler
        /// clears it, drops that run's result and starts one fresh load.
        /// </summary>
        private bool reloadPending = false;

        /// <summary>
        /// 可用于写入文件的历史聊天记录
        /// </summary>
        private List<MsgItem> MsgItemToFile = new List<MsgItem>();

        /// <summary>
        /// The window title comes from the first non-empty value among the partner's real name,
        /// Global.g_peerName, the display name and finally the raw account.
        /// </summary>
        public ChatRoomFrm(string useraccount)
        {
            InitializeComponent();
            //记录当前聊天窗口对象
            //查询聊天用户信息
            curChatUser = getChatUserInfo(useraccount);
            // Set after the lookup because getChatUserInfo only fills the account when the API
            // call succeeds; on failure or an unhandled user type the returned object is empty.
            curChatUser.account = useraccount;
            //设置聊天窗口用户名
            if (!string.IsNullOrEmpty(curChatUser.realname))
            {
                lbl_name.Text = curChatUser.realname;
            }
            else if (!string.IsNullOrEmpty(Global.g_peerName))
            {
                lbl_name.Text = Global.g_peerName;
            }
            else if (!string.IsNullOrEmpty(curChatUser.displayname))
            {
                lbl_name.Text = curChatUser.displayname;
            }
            else
            {
                lbl_name.Text = useraccount;
            }

            #region 开启后台线程加载当前聊天历史记录
            // Handlers are attached once here; later reloads reuse the same worker and only call
            // RunWorkerAsync again.
            if (bgGetMsgRecords == null)
            {
                bgGetMsgRecords = new BackgroundWorker();
            }
            bgGetMsgRecords.DoWork += bgGetMsgRecords_DoWork;
            bgGetMsgRecords.RunWorkerCompleted += bgGetMsgRecords_RunWorkerCompleted;
            loadHistoryChatInfo();
            #endregion

        }
        /// <summary>
        /// Runs on the worker thread. Any exception becomes an empty list, so the completion
        /// handler never sees a faulted result from this method and simply prints nothing.
        /// </summary>
        private void bgGetMsgRecords_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<MsgItem> mlist = GetHistoryMessagesFromBackground();
                e.Result = mlist;
            }
            catch
            {
                e.Result = new List<MsgItem>();
            }
        }

        /// <summary>
        /// Runs after each background load, where it touches controls directly; the re-check of
        /// Disposing/IsDisposed guards against the window closing while the fetch was in flight.
        /// </summary>
        private void bgGetMsgRecords_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A queued reload wins over the data just fetched, because that data may belong to the
            // previous partner; it is discarded and the worker restarts, unless the form is
            // already gone.
            if (reloadPending)
            {
                reloadPending = false;
                if (!(Disposing || IsDisposed))
                {
                    bgGetMsgRecords.RunWorkerAsync();
                }
                return;
            }
            try
            {
                List<MsgItem> listItem = (List<MsgItem>)e.Result;

                if (listItem != null && listItem.Count > 0)
                {
                    // The records are ordered by their msgTime text so the oldest prints first and
                    // the last loop pass leaves the newest item in CurChatUser.lastmsg.
                    listItem = listItem.OrderBy(p => p.msgTime).ToList();
                    // MsgItemToFile is replaced, not extended, so it always holds only the most
                    // recent load.
                    MsgItemToFile.Clear();
                    MsgItemToFile.AddRange(listItem);

                    YxLogger.Info(string.Format("itemlist:{0}", listItem.Count));
                    if (Disposing || IsDisposed)
                        return;
                    foreach (var item in listItem)
                    {
                        // The local save path is blanked before each history item is printed.
                        item.m_sFileLocalSavePath = "";
                        PrintOneIMMsg(item);
                        CurChatUser.lastmsg = item;
                    }
                    if (Disposing || IsDisposed)
                        return;
                    // Estimates content height at 16 pixels per line plus one spare line for the
                    // custom scroll bar; for example, 20 lines give (20 + 1) * 16 = 336, and the
                    // view then jumps to the last line.
                    textboxScrollBar.textBoxContentHeight = (tb_history.Lines.Count() + 1) * 16;
                    textboxScrollBar.textBoxScrollToOneLine(tb_history.Lines.Count());
                }
            }
            catch (Exception ex)
            {
                YxLogger.Error(string.Format("In Function bgGetMsgRecords_RunWorkerCompleted:{0}" + ex.Message, ex));
            }
        }

        /// <summary>
        /// 获取聊天用户相关信息
        /// </summary>
        /// <param name="useraccount">用户账号</param>
        /// <returns></returns> 
        private ChatUserData getChatUserInfo(string useraccount)
        {
            // Returned as-is when the user type is neither teacher, student nor parent, when the
            // call fails or when the payload is null; callers then fall back to other name
            // sources.
            ChatUserData userInfo = new ChatUserData();
            try
            {
                HttpResponseResult httpRes = null;
                // Teachers and students/parents query different back ends with the same account
                // string; any other user type leaves httpRes null.
                if (Global.utype == UserType.teacher)
                {  //教师
                    httpRes = TeacherFlatApi.GetUserNameInfo(useraccount);
                }
                else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                {//学生//家长
                    httpRes = FudaoBeApi.GetUserNameInfo(useraccount);
                }
                if (httpRes != null)
                {
                    if (httpRes.CurrentErrorType == CommonErrorType.Success)
                    {
                        if (httpRes.finaleObj != null)
                        {
                            // Only avatar, display name and real name are copied from the
                            // response; the account is set from the argument, not from the reply.
                            UsernameInfoConversion respList = (UsernameInfoConversion)httpRes.finaleObj;
                            userInfo.account = useraccount;
                            userInfo.avatar = respList.avatar;
                            userInfo.displayname = respList.displayName;
                            userInfo.realname = respList.realname;
                        }
                    }

                }
                return userInfo;
            }
            catch (Exception ex)
            {
                YxLogger.Error(string.Format("In Function getChatUserInfo:{0}" + ex.Message, ex));
                return userInfo;
            }
        }
        /// <summary>
        /// 开启后台线程加载当前聊天历史记录
        /// </summary>
        private void loadHistoryChatInfo()
        {
            // A load already running is not restarted; this request is queued and runs once the
            // current load completes, whose result is then discarded.
            if (!bgGetMsgRecords.IsBusy)
            {
                bgGetMsgRecords.RunWorkerAsync();
            }
            else
            {
                reloadPending = true;
            }
        }

        /// <summary>
        /// Switches the form to another partner, or refreshes the current one, then clears the
        /// visible history and starts a new background load.
        /// </summary>
        public void reLoadHistoryMessages(string account)
        {
            try
            {
                // The running worker reads curChatUser.account when it starts, so a switch during
                // a busy load queues a new load and the previous result is discarded.
                if (account != curChatUser.account)
                {
                    // Unlike the constructor, the label here always takes Global.g_peerName, even
                    // if the lookup supplies a real name.
                    curChatUser = getChatUserInfo(account);
                    curChatUser.account = account;
                    lbl_name.Text = Global.g_peerName;
                }
                if (tb_history != null)
                {
                    // The history box is emptied before the load starts, so a queued or discarded
                    // load leaves it blank until the next completed run prints.
                    if (tb_history.TextLength != 0)
                    {
                        tb_history.Clear();
                    }
                }
                loadHistoryChatInfo();
            }
            catch (Exception ex)
            {
                YxLogger.Error(string.Format("In Function reLoadHistoryMessages:{0}" + ex.Message, ex));
            }
        }

        /// <summary>
        /// 加载聊天历史记录
        /// </summary>
        /// <returns></returns>
        private List<MsgItem> GetHistoryMessagesFromBackground()
        {
            // Asks for up to loadNums (30) records for curChatUser.account before the current
            // time, then keeps only text records with content, so fewer than 30 may be returned.
            List<MsgItem> itemlist = new List<MsgItem>();
            List<ChatRecordsRPC> respone = new List<ChatRecordsRPC>();
            HttpResponseResult httpRes = new HttpResponseResult();
            try
            {
                if (Global.utype == UserType.teacher)
                {//教师
                    httpRes = TeacherFlatApi.GetRecordsRPC(curChatUser.account, TimeHelper.ConvertDataTimeToLong(System.DateTime.Now), loadNums, true);
                }
                else
                {//学生
                    httpRes = FudaoBeApi.GetRecordsRPC(curChatUser.account, TimeHelper.ConvertDataTimeToLong(System.DateTime.Now), loadNums, true);
                }

                // Both code 0 and a Success error type are required; otherwise the empty list is
                // returned.
                if (httpRes.code == 0 && httpRes.CurrentErrorType == CommonErrorType.Success)
                {
                    if (httpRes.finaleObj != null)
                    {
                        respone = (List<ChatRecordsRPC>)httpRes.finaleObj;
                        for (int i = 0; i < respone.Count; i++)
                        {
                            MsgItem item = new MsgItem();
                            item.msgId = respone[i].msgId;
                            item.sender = respone[i].sender;
                            item.receiver = respone[i].receiver;
                            item.content = respone[i].content;
                            item.msgType = respone[i].msgType;
                            item.msgTime = respone[i].msgTime;

                            // Non-text records and empty texts are dropped here, so history never
                            // contains images or documents.
                            if (item.msgType == MsgType.text.ToString() && !string.IsNullOrEmpty(item.content))
                            {
                                itemlist.Add(item);
                            }
                        }
                    }
                }
                return itemlist;
            }
            catch (Exception ex)
            {
                YxLogger.Error(string.Format("In Function GetHistoryMessagesFromBackground:{0}" + ex.Message, ex));
                // Errors are logged and an empty list is returned, so the completion handler
                // prints nothing in that case.
                return new List<MsgItem>();
            }
        }

        /// <summary>
        /// 发送聊天消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_send_Click(object sender, EventArgs e)
        {
            // Enter-key sends call this with bt_send as sender, so only a null sender is rejected.
            if (sender == null)
                return;
            YxLogger.Info(string.Format("【ChatRoom】发送消息."));

            // check whether im service is connected
            if (Global.g_ImNowStatus != 
                EnumHelper.GetDescription(ImServiceNowStatus.StatusAuthenticationSuccess, true))
            {
                // hint
                string cTitle = EnumHelper.GetDescription(
                    AbnormalCaseHint.HintConnectionException, true);

                string curContent = string.Empty;
                string yesText = string.Empty;
                string noText = string.Empty;
                string errC = string.Empty;

                // Maps the IM status text to an error code: authentication failed, not usable and
                // kicked out each have their own code, and every other non-authenticated state
                // shares a fourth.
                if (Global.g_ImNowStatus ==
                    EnumHelper.GetDescription(ImServiceNowStatus.StatusAuthenticationFailed, true))
                {
                    errC = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9101, true);                                       
                }
                else if (Global.g_ImNowStatus ==
                    EnumHelper.GetDescription(ImServiceNowStatus.StatusDoNotUse, true))
                {
                    errC = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9102, true);
                }
                else if (Global.g_ImNowStatus ==
                    EnumHelper.GetDescription(ImServiceNowStatus.StatusKickedOut, true))
                {
                    errC = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9103, true);
                }
                else
                {
                    errC = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9302, true);
                }

                // Prompt Text
                List<string> lstTex = new List<string>(
                    EnumHelper.GetDescription(AbnormalCaseText.TextFudaoConnectException4, true).Split('_'));
                // The prompt template is split on '_' and the error code is placed between the two
                // halves; if the split does not give exactly two parts, the alert is shown with
                // empty content and empty button texts.
                if (lstTex.Count == 2)
                {
                    curContent = lstTex[0] + errC + lstTex[1];
                    yesText = EnumHelper.GetDescription(AbnormalCaseButton.ButtonLogBackIn, true);
                    noText = EnumHelper.GetDescription(AbnormalCaseButton.ButtonLaterReconnection, true);
                }

                // check disconnect
                FrmAlert imDisconnectAlertFrm = new FrmAlert(AlertType.YesOrNo,
                    cTitle, curContent, yesText, noText);

                // re-login
                imDisconnectAlertFrm.YesHandler += delegate(object obj, EventArgs args)
                {
                    // The alert is closed before IMReloginEvent is raised.
                    imDisconnectAlertFrm.InvokeClose();

                    if (IMReloginEvent != null)
                    {
                        IMReloginEvent();
                    }
                };
                // do nothing
                imDisconnectAlertFrm.NoHandler += delegate(object obj, EventArgs args)
                {
                    imDisconnectAlertFrm.InvokeClose();
                };

                // Show
                imDisconnectAlertFrm.ShowDialog();

                // Nothing is sent while disconnected; the typed text stays in the input box.
                return;
            }

            // Empty input shows a hint; anything over 300 characters is refused without clearing,
            // so the user can shorten it.
            if (textBoxInput.Text == string.Empty)
            {
                MessageBox.Show("请输入聊天内容！");
                if (textBoxInput.TextLength > 0)
                {
                    textBoxInput.Clear();
                }
                return;
            }

            else if (textBoxInput.Text.Length > 300)
            {
                MessageBox.Show("聊天内容过长，不能超出300个字");
                return;
            }

            // Only text messages are built here; the send path and the failure notice both rely on
            // m_Type being MsgType.text.
            MsgItem msgItem = new MsgItem();
            msgItem.msgType = "text";
            msgItem.m_Type = MsgType.text;
            msgItem.Content = textBoxInput.Text;
            //发送消息
            SendOutImMsgDirectly(msgItem);

            //清空输入框内容
            textBoxInput.Text = string.Empty;
            // The input box is cleared and refocused whether the send succeeded or not, because
            // SendOutImMsgDirectly reports failure only in the history.
            textBoxInput.Focus();
        }

        /// <summary>
        /// 回车发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps Enter from inserting a newline into the multiline input after
            // the send.
            if (e.KeyCode == Keys.Return)
            {
                bt_send_Click(bt_send, null);
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Builds two copies of the message: an Im.MsgItem for the wire, and the local item for
        /// display, which receives the same receiver, sender and id.
        /// </summary>
        public void SendOutImMsgDirectly(MsgItem item)
        {
            Im.MsgItem _item = new Im.MsgItem();
            // The local clock's string form serves as both the client and server ids, so two sends
            // in the same clock tick get the same id.
            _item.clientMsgID = DateTime.Now.ToString();
            _item.serverMsgID = _item.clientMsgID;
            _item.Sender = Global.g_userName;
            _item.Receiver = curChatUser.account;
            _item.Content = item.Content;
            _item.Type = Im.MsgItem.ContentType.Text;
            // Whole seconds since 1970 computed from local time and truncated to int.
            _item.serverTimestamp =
                (int)(DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            _item.isRead = false;

            item.receiver = _item.Receiver;
            item.sender = Global.g_userName;
            item.msgTime = TimeHelper.ConvertDataTimeToLong(System.DateTime.Now).ToString();
            item.msgId = _item.serverMsgID;
            //发送消息
            bool isSend = sendMsg(IMServiceCommand.GetmsgItemCmdBytes(_item));
            // The message is printed only after sendMsg reports success, so a failed send never
            // appears as a normal bubble.
            if (isSend == true)
            {
                PrintOneIMMsg(item);
                CurChatUser.lastmsg = item;
                //发送后，往课中聊天发送消息
                if (SendMsgInClassEvent != null)
                {
                    SendMsgInClassEvent(_item, false);
                }
            }
            else
            {
                // Only the text case fills the {0}/{1} placeholders; other types keep the raw
                // template as their notice.
                string curboardContent = "【系统消息】 您发送的【{0}】:{1}发送失败！可稍后重试";
                switch (item.m_Type)
                {
                    case MsgType.text:
                        curboardContent = string.Format(curboardContent, "文本", item.Content);
                        break;
                    case MsgType.doc:
                        break;
                    case MsgType.image:
                        break;
                    case MsgType.voice:
                        break;
                    case MsgType.video:
                        break;
                    case MsgType.message_time:
                        break;
                    default:
                        break;
                }
                // Turning the item into MsgType.unknow sends it through PrintOneIMMsg's red bold
                // branch with the close icon.
                item.Content = curboardContent;
                item.m_Type = MsgType.unknow;
                item.msgType = MsgType.unknow.ToString();
                PrintOneIMMsg(item);
            }
        }

        /// <summary>An IM text of the chat partner, received over the gate while in class, printed in the room.</summary>
        public void ReciveImMsg(Im.MsgItem msg)
        {
            // msgTime is seconds times 1000, so the string is longer than ten digits and
            // PrintOneIMMsg reads it as milliseconds.
            MsgItem item = new MsgItem();
            item.msgId = msg.serverMsgID;
            item.sender = msg.Sender;
            item.receiver = msg.Receiver;
            item.msgType = MsgType.text.ToString();
            item.Content = msg.Content;
            item.msgTime = (msg.serverTimestamp * 1000L).ToString();
            PrintOneIMMsg(item);
        }

        /// <summary>
        /// 打印一条聊天消息
        /// </summary>
        /// <param name="item"></param>
        public void PrintOneIMMsg(MsgItem item)
        {
            // Items without Content are never printed, even on the background-to-UI path.
            if (item == null || string.IsNullOrEmpty(item.Content))
                return;

            System.Windows.Forms.MethodInvoker methodInvokerDelegate = null;
            // Invoke blocks the calling thread until the UI thread has run the same method again,
            // where InvokeRequired is false, so callers on any thread see the print finished when
            // this returns.
            if (this.InvokeRequired)
            {
                if (methodInvokerDelegate == null)
                {
                    methodInvokerDelegate = delegate
                    {
                        PrintOneIMMsg(item);
                    };
                }
                this.Invoke(methodInvokerDelegate);
                return;
            }

            try
            {
                // Epoch base shifted eight hours ahead; all displayed times are computed from this
                // base, not from the local time zone.
                DateTime begintime = new DateTime(1970, 1, 1, 8, 0, 0);

                if (item.msgType == MsgType.text.ToString())
                {
                    if (string.IsNullOrEmpty(item.content))
                        return;
                }

                //创建一个文字输出块
                if (item.msgType == MsgType.unknow.ToString())
                {
                    // The failure notice is printed as a blank line, an indent, the icon and red
                    // bold text, then scrolls to the end and returns before any sender header is
                    // written.
                    this.tb_history.AppendText("\r\n     ");
                    tb_history.InsertImage(BralaRio.Properties.Resources.rotateIconClose);
                    tb_history.AppendRichText(item.Content, new System.Drawing.Font(this.Font, FontStyle.Bold), Color.Red);
                    this.tb_history.AppendText("\r\n");
                    this.tb_history.Select(this.tb_history.Text.Length, 0);
                    this.tb_history.ScrollToCaret();
                    return;
                }

                if (item.sender == Global.g_userName)
                {
                    string sendTime = "";
                    // Times of ten digits or fewer are taken as seconds and padded with "000" to
                    // milliseconds; longer ones are used as milliseconds. For example,
                    // "1700000000" becomes 1700000000000 ms after the base.
                    if (item.msgTime.Length <= 10)
                    {
                        sendTime = begintime.AddMilliseconds(
                            Convert.ToInt64(item.msgTime + "000")).ToString(
                            "yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        sendTime = begintime.AddMilliseconds(
                            Convert.ToInt64(item.msgTime)).ToString(
                            "yyyy-MM-dd HH:mm:ss");
                    }
                    if (tb_history != null)
                    {
                        tb_history.AppendRichText("我  ", new System.Drawing.Font(this.Font, FontStyle.Regular),
                            Color.Gray);
                        tb_history.AppendRichText(sendTime + "\r\n", new System.Drawing.Font(this.Font,
                            FontStyle.Regular), Color.Gray);
                    }

                }
                else
                {
                    string sendTime = "";
                    if (item.msgTime.Length <= 10)
                    {
                        sendTime = begintime.AddMilliseconds(
                            Convert.ToInt64(item.msgTime + "000")).ToString(
                            "yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        sendTime = begintime.AddMilliseconds(
                            Convert.ToInt64(item.msgTime)).ToString(
                            "yyyy-MM-dd HH:mm:ss");
                    }
                    // The partner's name comes from the form's current partner, not from the item:
                    // teachers see the real name, students and parents the display name, and any
                    // other user type keeps the display name.
                    string sendname = curChatUser.displayname;
                    //根据用户类型显示用户名
                    if (Global.utype == UserType.teacher)
                    {//教师
                        sendname = curChatUser.realname;
                    }
                    else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                    {//学生
                        sendname = curChatUser.displayname;
                    }
                    // When no name is known, the raw sender account is shown instead.
                    if (string.IsNullOrEmpty(sendname))
                    {
                        sendname = item.sender;
                    }
                    if (tb_history != null)
                    {
                        tb_history.AppendRichText(sendname + "  ", new System.Drawing.Font(this.Font,
                            FontStyle.Regular), Color.Gray);
                        tb_history.AppendRichText(sendTime + "\r\n",
                            new System.Drawing.Font(this.Font, FontStyle.Regular), Color.Gray);
                    }
                }

                // The body is chosen by m_Type: text prints in white at alpha 179, image and doc
                // print a not-supported placeholder, and any other type leaves only the header
                // line just written.
                switch (item.m_Type)
                {
                    case MsgType.text:
                        tb_history.AppendRichText(item.Content,
                            new System.Drawing.Font(this.Font, FontStyle.Regular), Color.FromArgb(179, 255, 255, 255));
                        this.tb_history.AppendText("\r\n");
                        this.tb_history.AppendText("\r\n");
                        break;
                    case MsgType.image:
                    case MsgType.doc:
                        tb_history.AppendRichText("【课上聊天不支持该消息格式】",
                            new System.Drawing.Font(this.Font, FontStyle.Regular), Color.Gray);
                        this.tb_history.AppendText("\r\n");
                        this.tb_history.AppendText("\r\n");
                        break;
                    default:
                        break;
                }
                // Moving the caret to the end and scrolling keeps the newest message in view after
                // every print.
                this.tb_history.Select(this.tb_history.Text.Length, 0);
                this.tb_history.ScrollToCaret();
            }
            catch (Exception ex)
            {
                Console.WriteLine();
                // Rendering errors are logged rather than thrown, so one bad timestamp or item
                // does not stop a history loop.
                YxLogger.Error(string.Format("In Function PrintOneIMMsg:{0}" + ex.Message, ex));
            }
        }
        /// <summary>
        /// Lets the host forward mouse-wheel input to the custom scroll bar; a null sender is
        /// passed.
        /// </summary>
        public void textBoxMouseWheelEventCallback(MouseEventArgs e)
        {
            textboxScrollBar.This_MouseWheel(null, e);
        }
        /// <summary>
        /// Lets the host forward a mouse-down, which moves focus to the input box so typing can
        /// resume.
        /// </summary>
        public void textBoxMouseDownEventCallback(MouseEventArgs e)
        {
            if (textBoxInput != null)
            {
                textBoxInput.Focus();
            }
        }
    }
}
