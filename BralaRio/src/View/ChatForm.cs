/*
 * Shows the conversation list on the left and one message panel per contact on the right, and
 * keeps both in step with IM traffic. The constructor loads saved contacts from a JSON file, or
 * converts older per-contact .txt logs when that file is missing, fills the list and refreshes
 * names in the background. Packets from the socket, and messages the user sends from a ChatMsgBox,
 * all pass through HandleIMMessage. It moves to the UI thread, acknowledges incoming messages,
 * creates a ChatMsgBox keyed by contact account on first use, moves that contact to the top of the
 * list and updates its unread count. The contact list is written back at most once per save
 * interval, and clicking an entry brings its panel forward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using Newtonsoft.Json;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.SelteToCmd;
using BralaRio.ValvoLia;
using BralaRio.Properties;
using BralaRio.View.CustomControl;

namespace BralaRio.View
{
    public partial class ChatForm : UserControl
    {
        /// <summary>
        /// Minimum gap, as returned by TimeHelper.GetTwoTimeDiffMS, between two contact-list writes
        /// triggered by messages. A write happens only when the gap is strictly greater, so a
        /// difference of exactly 3000 still skips it.
        /// </summary>
        private const int LEAST_SAVE_Interval = 3000;

        /// <summary>
        /// Message panels keyed by contact account, with the dictionary created on first access.
        /// CreateMsgShowBox is the only place that adds to it and it uses Add, so callers test
        /// ContainsKey first; a second Add for the same account would throw.
        /// </summary>
        private Dictionary<string, ChatMsgBox> m_ChatControlDic
        {
            get
            {
                if (_chatControlDic == null)
                {
                    _chatControlDic = new Dictionary<string, ChatMsgBox>();
                }
                return _chatControlDic;
            }
        }
        /// <summary>
        /// Raised with this control as sender and null arguments after each packet from the socket
        /// has been handled, whatever its type. Messages routed in from a ChatMsgBox do not raise
        /// it.
        /// </summary>
        public EventHandler ReceiveNewIMMsgHandler;
        public delegate void ReciveNewMsg(Im.MsgItem msgitem);
        /// <summary>
        /// Static hooks shared by every instance. HandleIMMessage calls them for incoming messages
        /// while the user is in a classroom without testing them for null, so they need to be
        /// assigned before any message arrives in that state.
        /// </summary>
        public static ReciveNewMsg reciveNewMsg;
        public delegate void DrawBoardReciveNewMsg(Im.MsgItem msgitem);
        /// <summary>
        /// Called only while in a classroom with the chat room form missing or hidden, and always
        /// before reciveNewMsg.
        /// </summary>
        public static DrawBoardReciveNewMsg drawBoardReciveNewMsg;
        /// <summary>
        /// Set by ShowNoMsgHint and cleared by RemoveNoMsgHint, so the removal scan runs only while
        /// the hint panel has been added to panel_Body.
        /// </summary>
        private bool m_bIsNoneMsgHintExist = false;
        private Dictionary<string, ChatMsgBox> _chatControlDic;        //消息窗口对象列表
        /// <summary>
        /// Starts at construction time, so the save throttle counts from then: a message arriving
        /// within the interval after the control is built does not write the file.
        /// LoadPreTypeMsgRecord also resets it after converting old records.
        /// </summary>
        private DateTime m_LastSaveUserListFileTime = DateTime.Now;
        private List<ContactsStudentRPC> _curRequestStuInfoList;       //联系人(老师端获取的学生数据列表)
        private List<ContactsTeacherRPC> _curRequestTeaInfoList;       //联系人(学生/家长端获取的老师数据列表)
        #region 构造函数

        public ChatForm()
        {
            // Must run first: it creates chatShow with its single group, and every list routine
            // below works on chatShow.Items[0].
            InitializeComponent();
            // Turns off the WinForms cross-thread check, so worker threads below can assign to
            // list items such as DisplayName without the runtime raising its cross-thread
            // exception.
            CheckForIllegalCrossThreadCalls = false;
            // Needs chatShow to exist, hence after InitializeComponent; the splitter colours are
            // set afterwards by ColorChange.
            InitialChatShow();
            ColorChange();
        }

        //颜色切换
        private void ColorChange()
        {
            //教师端不做改变
            if (Global.utype != UserType.teacher)
            {
                // Students and parents get orange splitter arrows and a lighter grey line;
                // teachers keep the designer colours.
                ssc_main.ArroColor = Color.OrangeRed;
                ssc_main.ArroHoverColor = Color.DarkOrange;
                ssc_main.LineBack = Color.FromArgb(230,230,230);
                ssc_main.LineBack2 = Color.FromArgb(230, 230, 230);
            }
        }


        #endregion

        #region 页面加载事件

        /// <summary>
        /// Fixes the list width again and hooks the socket manager. The callback is assigned to a
        /// static field with =, so it replaces any earlier handler and only the most recently
        /// loaded ChatForm receives socket messages.
        /// </summary>
        private void ChatForm_Load(object sender, EventArgs e)
        {
            //设置通讯录列表宽度
            ssc_main.SplitterDistance = 250;

            //注册收到新消息的回调函数
            SocketChannelManager.dlg_SocketChannelManagerIm = this.dlg_IMServiceReciveBasicNewMsg;
        }

        #endregion

        #region 处理最基本的IM消息通知

        /// <summary>
        /// Entry point for every packet from the socket manager. It passes isMsgsend as true, which
        /// turns on read receipts and keeps the handler from bringing panels forward or changing
        /// the list selection.
        /// </summary>
        private void dlg_IMServiceReciveBasicNewMsg(object instance)
        {
            HandleIMMessage(instance, true);
            if (ReceiveNewIMMsgHandler != null)
            {
                ReceiveNewIMMsgHandler(this, null);
            }
        }
       
        //处理新收到的IM消息包
        public void HandleIMMessage(Object instance, bool isMsgsend = false)
        {
            // Invoke is synchronous, so the socket or worker thread waits until the UI thread has
            // handled the packet; the nested call then sees InvokeRequired as false and runs the
            // body.
            if (this.InvokeRequired)
            {
                MethodInvoker tmpMethodInvoker = delegate()
                {
                    HandleIMMessage(instance, isMsgsend);
                };
                this.Invoke(tmpMethodInvoker);
                return;
            }
            //处理单条消息
            if (instance.GetType() == typeof(Im.MsgItem))
            {
                #region 处理单条即时通讯消息...

                // Packets are dispatched by exact runtime type, so a subclass of any of these Im
                // types matches no branch and is ignored.
                Im.MsgItem msgAction = instance as Im.MsgItem;

                Console.WriteLine(string.Format("客户端消息id:{0},消息内容:{1},消息类型:{2},发送者:{3},接收者:{4},服务器消息id:{5},服务器时间戳:{6},标记读取状态:{7}",
                                            msgAction.clientMsgID, msgAction.Content, msgAction.Type, msgAction.Sender, 
                                            msgAction.Receiver, msgAction.serverMsgID, msgAction.serverTimestamp, msgAction.isRead));

                #region 基础信息检查

                // A message with an empty sender or receiver is dropped before any receipt, panel
                // or list change.
                if (msgAction == null || string.IsNullOrEmpty(msgAction.Sender) || string.IsNullOrEmpty(msgAction.Receiver))
                {
                    return;
                }

                #endregion

                #region 立即回传已读
                // targetaccount becomes the other party of the conversation. A message where the
                // user is both sender and receiver, or neither, leaves it empty and handling ends
                // at the check below.
                string targetaccount = "";
                bool isNewUserdata = false;
                
                //接收到别人的消息
                if (msgAction.Sender != Global.g_userName && msgAction.Receiver == Global.g_userName)
                {
                    targetaccount = msgAction.Sender;
                    isNewUserdata = true;

                    // The receipt carries just this message's server id and timestamp. It is sent
                    // only when isMsgsend is true, so messages passed in by a ChatMsgBox are never
                    // acknowledged here.
                    Im.MsgRead msgRead = new Im.MsgRead();
                    msgRead.serverMsgIDs.Add(msgAction.serverMsgID);
                    msgRead.serverTimestamp = msgAction.serverTimestamp;
                    msgRead.msgItemSender = msgAction.Sender;
                    msgRead.msgItemReceiver = msgAction.Receiver;

                    if (isMsgsend)
                    {
                        SocketChannelManager.Instance.SendMsgDirectly(IMServiceCommand.GetmsgReadCmdBytes(msgRead));
                    }
                    // Incoming messages reach the classroom hooks only while in a classroom: with
                    // the chat room form visible only reciveNewMsg is called, otherwise
                    // drawBoardReciveNewMsg runs first and then reciveNewMsg.
                    if (Global.g_isInClassRooom && Global.g_chatRoomFrm != null && Global.g_chatRoomFrm.Visible)         //房间---收消息
                    {
                        reciveNewMsg(msgAction);
                    }
                    else if (Global.g_isInClassRooom && (Global.g_chatRoomFrm == null || !Global.g_chatRoomFrm.Visible))      //房间---新消息（老师视频时没消息提示）
                    {
                        drawBoardReciveNewMsg(msgAction);
                        reciveNewMsg(msgAction);
                    }
                }
                //接收到自己的消息
                else if (msgAction.Sender == Global.g_userName && msgAction.Receiver != Global.g_userName)
                {
                    // The user's own message, echoed by the server or passed in by a ChatMsgBox,
                    // is filed under its recipient. isNewUserdata stays false, so it clears that
                    // contact's unread count instead of raising it.
                    targetaccount = msgAction.Receiver;
                }

                if (string.IsNullOrEmpty(targetaccount))
                {
                    return;
                }

                #endregion

                #region 刷新聊天框显示
                
                // Any filed message means at least one conversation exists, so the empty-state
                // panel is taken down.
                RemoveNoMsgHint();

                //检查当前会话容器
                if (!m_ChatControlDic.ContainsKey(targetaccount))
                {
                    // No panel exists for this account yet. The list is searched for an entry
                    // whose last message came from the account, and that ChatUserData object is
                    // reused for the new panel, so the list entry keeps the same record.
                    var userdatalist = GetAllChatUserData();
                    var userdata = userdatalist.Find(p => p.lastmsg != null && p.lastmsg.sender == targetaccount);
                    #region -修改获取userdata接口方法-

                    if (userdata == null)
                    {
                        // No saved entry: a fresh record is filled from the user-name service of
                        // the current role. The request runs here on the UI thread; on an
                        // exception or a non-success result the record keeps only its account and
                        // the error is logged, not thrown.
                        userdata = new ChatUserData();
                        userdata.account = targetaccount;
                        try
                        {
                            HttpResponseResult responsetRslt = null;
                            if (Global.utype == UserType.teacher)
                            {
                                responsetRslt = TeacherFlatApi.GetUserNameInfo(userdata.account);
                            }
                            else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                            {
                                responsetRslt = FudaoBeApi.GetUserNameInfo(userdata.account);
                            }
                            if (responsetRslt != null && responsetRslt.CurrentErrorType == ErrorCode.SUCCESS && responsetRslt.finaleObj != null)
                            {
                                UsernameInfoConversion unameInfo = (UsernameInfoConversion)responsetRslt.finaleObj;
                                userdata.avatar = unameInfo.avatar;
                                userdata.displayname = unameInfo.displayName;
                                userdata.realname = unameInfo.realname;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogManager.WriteError(ex.Message, ex);
                        }
                    }
                    CreateMsgShowBox(userdata);

                    if (m_ChatControlDic.ContainsKey(targetaccount))
                    {
                        // Messages routed in from a ChatMsgBox bring the panel forward; socket
                        // messages do not, so whichever panel the user is reading stays on top.
                        if (isMsgsend == false)
                        {
                            m_ChatControlDic[targetaccount].BringToFront();
                        }
                    }
                    #endregion
                }
                else
                {
                    if (isMsgsend == false)
                    {
                        m_ChatControlDic[targetaccount].BringToFront();
                    }
                }
                //将消息抛给对应容器

                MsgItem msgitem = new MsgItem();
                // The type is mapped by its enum name: Image to image, Document to doc, and every
                // other value to text. The server timestamp is stored as a string.
                msgitem.msgType = msgAction.Type.ToString();
                if (msgitem.msgType == "Image")
                {
                    msgitem.m_Type = MsgType.image;
                }
                else if (msgitem.msgType == "Document")
                {
                    msgitem.m_Type = MsgType.doc;
                }
                else
                {
                    msgitem.m_Type = MsgType.text;
                }
                msgitem.Content = msgAction.Content;
                msgitem.receiver = msgAction.Receiver;
                msgitem.sender = msgAction.Sender;
                msgitem.msgTime = msgAction.serverTimestamp.ToString();
                msgitem.msgId = msgAction.serverMsgID;

                // The panel displays the message, and lastmsg feeds the preview text that
                // UpdateChatSubItem puts in the list entry.
                m_ChatControlDic[targetaccount].PerformNewIMMsg(msgitem, false);
                //保存用户列表缓存
                m_ChatControlDic[targetaccount].ChatingUserData.lastmsg = msgitem;

                if (isNewUserdata)
                {
                    m_ChatControlDic[targetaccount].ChatingUserData.displayname = msgitem.name;
                    // Incoming messages count as unread unless this contact's entry is the
                    // selected one. Two messages from B while A is selected give B a count of 2;
                    // with B selected the count is reset to 0 instead.
                    if (chatShow.SelectSubItem == null || chatShow.SelectSubItem.NicName != targetaccount)
                    {
                        m_ChatControlDic[targetaccount].ChatingUserData.msgnotreadnum++;
                    }
                    else
                    {
                        m_ChatControlDic[targetaccount].ChatingUserData.msgnotreadnum = 0;
                    }
                }
                else
                {
                    m_ChatControlDic[targetaccount].ChatingUserData.msgnotreadnum = 0;
                }

                //更新聊天框列表
                UpdateChatSubItemByData(m_ChatControlDic[targetaccount].ChatingUserData);

                // For messages passed in by a ChatMsgBox the contact's list entry becomes the
                // selected one and stops flashing, matched by the account in each entry's Tag.
                if (!isMsgsend)
                {
                    foreach (var ssi in chatShow.Items[0].SubItems.OfType<ChatListSubItem>())
                    {
                        if (ssi != null)
                        {
                            var userdata = ssi.Tag as ChatUserData;
                            if (userdata != null && !string.IsNullOrEmpty(userdata.account) && userdata.account == targetaccount)
                            {
                                chatShow.SelectSubItem = ssi;
                                chatShow.SelectSubItem.IsTwinkle = false;       // 关键字点亮事件
                            }
                        }
                    }
                }

                #endregion

                #region 【增加：延时3秒写文件】

                DateTime nowtime = DateTime.Now;
                // All list entries are written to the contact file only when more than
                // LEAST_SAVE_Interval has passed since the last successful write. The time
                // advances only on success, so a failed write is retried on the next message. With
                // the last save at 10000, a message at 12500 skips the write and one at 13001
                // performs it.
                double nowDiffSeconds = TimeHelper.GetTwoTimeDiffMS(this.m_LastSaveUserListFileTime, nowtime);
                if (nowDiffSeconds > LEAST_SAVE_Interval)
                {
                    var userlist = GetAllChatUserData();
                    if (JsonHelper.SerializeObjectToJsonFile(userlist, Global.g_ContactListFilePath))
                    {
                        this.m_LastSaveUserListFileTime = nowtime;
                    }
                }
                #endregion

                #endregion
            }
            //处理多条未读消息
            else if (instance.GetType() == typeof(Im.MsgList))
            {
                #region 处理一组离线未读消息

                // A batch of offline messages. Each item is handled like a single message, except
                // that a read receipt is always sent, classroom hooks are not called, no panel is
                // brought forward and the list selection is left alone.
                var msgActions = instance as Im.MsgList;
                Console.WriteLine("收到一组 {0}未读消息...",msgActions.Items.Count);
                for (var index = 0; index < msgActions.Items.Count; index++)
                {
                    #region 立即回传已读
                    string targetaccount = "";
                    bool isNewUserdata = false;

                    //接受到别人的消息
                    if (msgActions.Items[index].Sender != Global.g_userName && msgActions.Items[index].Receiver == Global.g_userName)
                    {
                        targetaccount = msgActions.Items[index].Sender;
                        isNewUserdata = true;

                        Console.WriteLine(string.Format("收到别人:{0} 发送过来的消息...", targetaccount));

                        Im.MsgRead msgRead = new Im.MsgRead();
                        msgRead.serverMsgIDs.Add(msgActions.Items[index].serverMsgID);
                        msgRead.serverTimestamp = msgActions.Items[index].serverTimestamp;
                        msgRead.msgItemSender = msgActions.Items[index].Sender;
                        msgRead.msgItemReceiver = msgActions.Items[index].Receiver;
                        SocketChannelManager.Instance.SendMsgDirectly(IMServiceCommand.GetmsgReadCmdBytes(msgRead));
                    }
                    //接收到自己的消息
                    else if (msgActions.Items[index].Sender == Global.g_userName && msgActions.Items[index].Receiver != Global.g_userName)
                    {
                        targetaccount = msgActions.Items[index].Receiver;
                    }

                    // An item with no other party returns from the whole handler, so items after
                    // it in the batch are not processed.
                    if (string.IsNullOrEmpty(targetaccount))
                    {
                        return;
                    }
                    #endregion

                    #region 刷新聊天框显示

                    RemoveNoMsgHint();

                    //检查当前会话容器
                    if (!m_ChatControlDic.ContainsKey(targetaccount))
                    {
                        var userdatalist = GetAllChatUserData();
                        // Same lookup as for a single message: an entry whose last message came
                        // from this account is reused, else a record is fetched by account.
                        var userdata = userdatalist.Find(p => p.lastmsg != null && p.lastmsg.sender == targetaccount);
                        #region -修改获取userdata接口方法- 

                        if (userdata == null)
                        {
                            userdata = new ChatUserData();
                            userdata.account = targetaccount;

                            try
                            {
                                HttpResponseResult responsetRslt = null;
                                if (Global.utype == UserType.teacher)
                                {
                                    responsetRslt = TeacherFlatApi.GetUserNameInfo(userdata.account);
                                }
                                else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                                {
                                    responsetRslt = FudaoBeApi.GetUserNameInfo(userdata.account);
                                }
                                if (responsetRslt != null && responsetRslt.CurrentErrorType == ErrorCode.SUCCESS && responsetRslt.finaleObj != null)
                                {
                                    UsernameInfoConversion unameInfo = (UsernameInfoConversion)responsetRslt.finaleObj;
                                    userdata.avatar = unameInfo.avatar;
                                    userdata.displayname = unameInfo.displayName;
                                    userdata.realname = unameInfo.realname;
                                }
                            }
                            catch (Exception ex)
                            {
                                LogManager.WriteError(ex.Message, ex);
                            }
                        }
                        #endregion

                        // The panel is created but, unlike a single message from a ChatMsgBox, not
                        // brought forward.
                        CreateMsgShowBox(userdata);
                    }
                    #endregion

                    #region (本来操作)-将消息抛给对应容器+保存用户列表缓存+处理联系人列表红点和自动置顶

                    MsgItem msgitem = new MsgItem();
                    msgitem.msgType = msgActions.Items[index].Type.ToString();
                    if (msgitem.msgType == "Image")
                    {
                        msgitem.m_Type = MsgType.image;
                    }
                    else if (msgitem.msgType == "Document")
                    {
                        msgitem.m_Type = MsgType.doc;
                    }
                    else
                    {
                        msgitem.m_Type = MsgType.text;
                    }
                    msgitem.Content = msgActions.Items[index].Content;
                    msgitem.receiver = msgActions.Items[index].Receiver;
                    msgitem.sender = msgActions.Items[index].Sender;
                    msgitem.msgTime = msgActions.Items[index].serverTimestamp.ToString();
                    msgitem.msgId = msgActions.Items[index].serverMsgID;

                    m_ChatControlDic[targetaccount].PerformNewIMMsg(msgitem, false);
                    m_ChatControlDic[targetaccount].ChatingUserData.lastmsg = msgitem;

                    if (isNewUserdata)
                    {
                        m_ChatControlDic[targetaccount].ChatingUserData.displayname = msgitem.name;
                        if (chatShow.SelectSubItem == null || chatShow.SelectSubItem.NicName != targetaccount)
                        {
                            m_ChatControlDic[targetaccount].ChatingUserData.msgnotreadnum++;
                        }
                        else
                        {
                            m_ChatControlDic[targetaccount].ChatingUserData.msgnotreadnum = 0;
                        }
                    }
                    else
                    {
                        m_ChatControlDic[targetaccount].ChatingUserData.msgnotreadnum = 0;
                    }

                    //更新聊天框列表
                    UpdateChatSubItemByData(m_ChatControlDic[targetaccount].ChatingUserData);

                    #endregion

                    #region 【增加：延时3秒写文件】

                    DateTime nowtime = DateTime.Now;
                    double nowDiffSeconds = TimeHelper.GetTwoTimeDiffMS(this.m_LastSaveUserListFileTime, nowtime);
                    // Checked after every item, so a long batch writes the contact file at most
                    // once per interval and may end without writing its last items.
                    if (nowDiffSeconds > LEAST_SAVE_Interval)
                    {
                        var userlist = GetAllChatUserData();
                        if (JsonHelper.SerializeObjectToJsonFile(userlist, Global.g_ContactListFilePath))
                        {
                            this.m_LastSaveUserListFileTime = nowtime;
                        }
                    }
                    #endregion
                }
                #endregion
            }
            //处理消息已读通知
            else if (instance.GetType() == typeof(Im.MsgRead))
            {
                // This and the following acknowledgement and info packets are only logged or
                // ignored; none of them touches the list or the panels.
                Console.WriteLine("收到：客户端消息已读的确认信息...");
            }
            //处理消息已读回执
            else if (instance.GetType() == typeof(Im.MsgReadResp))
            {
                Console.WriteLine("收到：服务端收到接受者已读消息的回执...");
              
            }
            //处理消息已经送达通知
            else if (instance.GetType() == typeof(Im.MsgDelivered))
            {
                Console.WriteLine("收到一组未读消息...");
            }
            //处理消息已经送达确认
            else if (instance.GetType() == typeof(Im.MsgDeliveredResp))
            {
            }
            //处理用户基本信息
            else if (instance.GetType() == typeof(Im.UserInfo))
            {
                Console.WriteLine("收到一组未读消息...");
            }
            //处理消息处理的反馈结果
            else if (instance.GetType() == typeof(Im.ResultResp))
            {
                Console.WriteLine("收到一组未读消息...");
            }
            //处理被踢下线通知
            else if (instance.GetType() == typeof(Im.Kickout))
            {
                // A kick-out only records the status description in Global.g_ImNowStatus; this
                // control does not disconnect or close anything itself.
                Global.g_ImNowStatus = EnumHelper.GetDescription(ImServiceNowStatus.StatusKickedOut, true);

            }
        }

        #endregion

        #region 重载默认的聊天框样式

        public void InitialChatShow()
        {
            // RefreshUserBasicInfo edits these same records on a background worker while
            // UpdateContactListByDatalist inserts them, so a fetched name reaches an entry when
            // UpdateChatSubItem next runs for it or when the head-image worker sets it. An empty
            // list shows the no-message panel until the first message removes it.
            List<ChatUserData> datalist = LoadLocalMsgRecord();
            RefreshUserBasicInfo(datalist);
            UpdateContactListByDatalist(datalist);
            if (datalist.Count == 0)
            {
                ShowNoMsgHint();
            }
        }

        /// <summary>
        /// 加载本地消息数据库，并创建聊天框列表
        /// </summary>
        private List<ChatUserData> LoadLocalMsgRecord()
        {

            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(Global.g_MessageDataPath);

            List<ChatUserData> userDataList = new List<ChatUserData>();
            string contactListFilePath = Global.g_ContactListFilePath;
            try
            {
                // With no contact file, old .txt records are converted, which also creates the
                // file for later loads.
                if (!File.Exists(contactListFilePath))
                {
                    //如果没有找到用户联系人配置文件，则创建(新格式）
                    userDataList = LoadPreTypeMsgRecord();
                }
                else
                {
                    //如果已经存在了，则加载用户列表信息并显示
                    userDataList = JsonHelper.DeserializeJsonFileToList<ChatUserData>(contactListFilePath);
                    // A file that parses to null counts as an empty contact list.
                    if (userDataList == null)
                    {
                        userDataList = new List<ChatUserData>();// 新格式
                    }
                }
            }

            catch (Exception ex)
            {
                #region 容错处理，读取失败，重新生成联系人列表

                // Any read or parse error deletes the contact file, so the next load takes the
                // conversion path instead of failing again; this call then returns the empty list
                // it started with.
                try
                {
                    File.Delete(contactListFilePath);
                }
                catch (Exception e)
                {
                    LogManager.WriteError("LoadLocalMsgRecord  File.Delete() fail:" + e.Message);
                }

                LogManager.WriteError("LoadLocalMsgRecord  fail:" + ex.Message);

                #endregion
            }
            return userDataList;
        }

        /// <summary>
        /// 读取老格式(.txt)聊天格式，并将会话在联系人列表和聊天框显示
        /// </summary>
        /// <returns></returns>
        private List<ChatUserData> LoadPreTypeMsgRecord()
        {
            // Each *.txt file in the user's message folder holds a JSON UserChatRecordsRPC. It
            // becomes a folder named after the contact with one .msg file per date, the contact is
            // added to the returned list and the .txt is deleted. An exception ends the loop,
            // leaving later files for the next run, and the contacts gathered so far are still
            // saved.
            DirectoryInfo dirInfo = new DirectoryInfo(Global.g_CurrentUserMessageDic);
            List<ChatUserData> userDataList = new List<ChatUserData>();
            try
            {
                #region 原来写的转换格式【原有格式：用Json一次性加载解析txt文件】
                FileInfo[] files = dirInfo.GetFiles("*.txt");
                foreach (var file in files)
                {
                    if (file != null)
                    {
                        string oProtoTxt = File.ReadAllText(file.FullName);

                        UserChatRecordsRPC userChatRecords = JsonHelper.DeserializeJsonToObject<UserChatRecordsRPC>(oProtoTxt);
                        Dictionary<string, List<ChatRecordsRPC>> DicChatRecords = new Dictionary<string, List<ChatRecordsRPC>>();

                        #region 创建文件夹，将对应[key]的会话内容，分条存放到此文件夹下(以日期格式的[Text].msg文件）
                        // Records are grouped by the date string from GetDateFromTimeStr. Records
                        // sharing a date share one file, in their original order. The contact is
                        // the other side of the last record: its sender, or its receiver when the
                        // user sent it.
                        string contactaccount = null;
                        foreach (var Record in userChatRecords.records)
                        {
                            if (Record != null)
                            {
                                // The contact is the other side of each record: for records me to
                                // B and B to me it is B both times.
                                contactaccount = Record.sender != Global.g_userName ? Record.sender : Record.receiver;
                                string Date = Record.GetDateFromTimeStr();
                                if (!DicChatRecords.ContainsKey(Date))
                                {
                                    DicChatRecords.Add(Date, new List<ChatRecordsRPC>());
                                }
                                DicChatRecords[Date].Add(Record);
                            }
                        }
                      
                        //确保文件夹存在，每个联系人一个文件夹（ChatMsgBox 从这里读取）

                        string userDataCacheDicPath = System.IO.Path.Combine(new string[]
                            {Global.g_CurrentUserMessageDic, contactaccount ?? ""});
                        // With no non-null records contactaccount stays null, Path.Combine with an
                        // empty part yields the message folder itself, no .msg file is written and
                        // no contact is added, yet the .txt is still deleted.
                        FileHelper.CreateDir(userDataCacheDicPath);

                        // Sorted by the date string as text. The last record written, kept in
                        // chatrecord, is therefore the last one under the greatest key.
                        DicChatRecords = DicChatRecords.OrderBy(p => p.Key).ToDictionary(k => k.Key, k => k.Value);
                        ChatRecordsRPC chatrecord = new ChatRecordsRPC();
                        //创建文件夹下每天的.msg文件
                        foreach (string s in DicChatRecords.Keys)
                        {
                            if (s != null)
                            {
                                // One file per date, each record written on its own line by its
                                // ToString. Records dated X, X and Y give an X file with two lines
                                // and a Y file with one, both using
                                // Constants.MESSAGE_File_Extension.
                                string cacheFilePath = System.IO.Path.Combine(userDataCacheDicPath,
                                    s + Constants.MESSAGE_File_Extension);
                                //存放所有的msg数据
                                List<string> allmsgdatalist = new List<string>();
                                foreach (var chatRecord in DicChatRecords[s])
                                {
                                    if (chatRecord != null)
                                    {
                                        //获取所有msgItem数据
                                        allmsgdatalist.Add(chatRecord.ToString());
                                        chatrecord = chatRecord;

                                        chatRecord.content = chatrecord.content;
                                    }
                                }
                                // Records for a date that already has a .msg file are appended
                                // to it.
                                File.AppendAllText(cacheFilePath, string.Join(Environment.NewLine, allmsgdatalist.ToArray()) + Environment.NewLine);
                            }
                        }
                        #endregion

                        //将联系人Add到列表!
                        if (!string.IsNullOrEmpty(contactaccount))
                        {
                            // Converted contacts start with no unread messages and show their
                            // account as the name until a lookup replaces it.
                            var userdata = new ChatUserData();
                            userdata.msgnotreadnum = 0;
                            userdata.account = contactaccount;
                            userdata.displayname = contactaccount;
                            userDataList.Add(userdata);
                        }

                        //删除文件.(每次处理完及时删除）
                        File.Delete(file.FullName);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogManager.WriteError("LoadPreTypeMsgRecord fail:" + ex.Message);
            }

            // The list is written even when empty or after an error, so the contact file exists
            // afterwards and later loads skip conversion.
            if (JsonHelper.SerializeObjectToJsonFile(userDataList, Global.g_ContactListFilePath))
            {
                this.m_LastSaveUserListFileTime = DateTime.Now;
            }
            return userDataList;
        }

        /// <summary>
        /// 新增一个聊天记录容器
        /// </summary>
        /// <returns></returns>
        private ChatMsgBox CreateMsgShowBox(ChatUserData data)
        {
            //新建窗体
            ChatMsgBox chatmsgbox = new ChatMsgBox(data);
            //Add到当前窗口的下部主显示区域
            panel_chatbody.Controls.Add(chatmsgbox);
            // Every panel fills panel_chatbody and they stack; the one last brought to front is
            // the one seen.
            chatmsgbox.Dock = DockStyle.Fill;
            // Messages the user sends from the panel are routed back into HandleIMMessage with
            // isMsgsend left false, so they update the list, selection and save exactly as
            // received ones do.
            chatmsgbox.opSendMessageHandle += this.HandleIMMessage;
            // Keyed by data.account; Add throws if a panel for that account already exists.
            m_ChatControlDic.Add(data.account, chatmsgbox);
            return chatmsgbox;
        }
        #endregion

        #region 聊天记录保存

        /// <summary>
        /// 获取联系人列表中的所有聊天缓存数据
        /// </summary>
        /// <returns></returns>
        private List<ChatUserData> GetAllChatUserData()
        {
            // Collects the ChatUserData in each list entry's Tag from top to bottom, skipping
            // entries without an account. If two entries share an account only the upper one is
            // kept. This list is what every save writes to the contact file.
            List<ChatUserData> alluserdatalist = new List<ChatUserData>();

            foreach (var ssi in chatShow.Items[0].SubItems.OfType<ChatListSubItem>())
            {
                if (ssi != null)
                {
                    var userdata = ssi.Tag as ChatUserData;
                    if (userdata != null && !string.IsNullOrEmpty(userdata.account) &&
                        !alluserdatalist.Exists(p => p.account == userdata.account))
                    {
                        alluserdatalist.Add(userdata);
                    }
                }
            }

            return alluserdatalist;
        }

        private void UpdateContactListByDatalist(List<ChatUserData> datalist)
        {
            if (datalist == null || datalist.Count == 0)
            {
                return;
            }
            //先测试看下列表里面每一条的lastmsg是不是空，如果是其余的都不为空（用户信息），那么可以按时间先后创建列表
            bool lastmsgIsNull = true;
            // lastmsgIsNull ends up true only when every record has a last message, and only then
            // is the list sorted.
            for (int i = datalist.Count - 1; i >= 0; i--)
            {
                if (datalist[i].lastmsg == null)
                {
                    lastmsgIsNull = false;
                }
            }
            if (datalist.Count == 0)
            {
                return;
            }
            if (lastmsgIsNull == true)
            {
                // Sorts ascending by msgTime compared as text. Since each record is then pushed to
                // the top in turn, the last one processed ends first: times "100" and "200" put
                // the 200 entry above the 100 entry.
                datalist = datalist.OrderBy(p => p.lastmsg.msgTime).ToList();
            }
            //根据列表顺序重新创建列表
            foreach (var data in datalist)
            {
                if (data != null)
                {
                    UpdateChatSubItemByData(data);
                }
            }
        }
        #endregion

        #region 获取用户的基本信息(ITH修改为UserNameInfoI3H接口)

        public void RefreshUserBasicInfo(List<ChatUserData> datalist)
        {
            // On a background worker, asks the role's contact service with the current time in
            // milliseconds and 20, then copies names and avatars onto the records in datalist
            // whose account matches a returned username. Any exception is swallowed and leaves the
            // records as they were.
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += (s, e) =>
            {
                
                #region 新修改获取用户信息代码,ITH用getUserNmaeInfo接口替换

                try
                {
                    HttpResponseResult responseRslt = null;
                    //设置webAPI时间参数
                    long milliseconds = TimeHelper.GetTimeStampMs(DateTime.Now);
                    if (Global.utype == UserType.teacher) //教师端
                    {
                        responseRslt = TeacherFlatApi.GetContactsTeacherRPC(milliseconds,20);
                    }
                    else if (Global.utype == UserType.student || Global.utype == UserType.parent)//学生/家长端
                    {
                        responseRslt = FudaoBeApi.GetContactsStudentRPC(milliseconds,20 );
                    }

                    if (responseRslt != null && responseRslt.finaleObj != null && responseRslt.CurrentErrorType == ErrorCode.SUCCESS)
                    {
                        if (Global.utype == UserType.teacher)
                        {
                            _curRequestStuInfoList = (List<ContactsStudentRPC>)responseRslt.finaleObj;
                            Console.WriteLine(string.Format("教师端：联系人数目 {0}",_curRequestStuInfoList.Count));
                        }
                        else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                        {
                            _curRequestTeaInfoList = (List<ContactsTeacherRPC>)responseRslt.finaleObj;
                            Console.WriteLine(string.Format("学生/家长端：联系人数目 {0}", _curRequestTeaInfoList.Count));
                        }
                       for (int i = 0; i < datalist.Count; i++)
                        {
                            string usertaccout = datalist[i].account;
                            ChatUserData userdata = datalist.Find(p => p.account == usertaccout);
                            if (Global.utype == UserType.teacher)
                            {
                                ContactsStudentRPC contInfo = _curRequestStuInfoList.Find(p => p.username == usertaccout);
                                if (contInfo != null)
                                {
                                    // For teachers a student without a real name is shown with a
                                    // fixed placeholder; a contact missing from the reply gets an
                                    // empty avatar.
                                    if (contInfo.realname == null)
                                    {
                                        userdata.displayname = "学生";
                                    }
                                    else
                                    {
                                        userdata.displayname = contInfo.realname;
                                    }
                                    userdata.avatar = contInfo.avatar;
                                }
                                else
                                {
                                    userdata.avatar = "";
                                }
                            }
                            else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                            {
                                _curRequestTeaInfoList = (List<ContactsTeacherRPC>)responseRslt.finaleObj;

                                // Students and parents take the teacher's display name and avatar,
                                // with an empty avatar when the account is not in the reply.
                                ContactsTeacherRPC contInfo = _curRequestTeaInfoList.Find(p => p.username == usertaccout);
                                if (contInfo != null)
                                {
                                    userdata.displayname = contInfo.displayName;
                                    userdata.avatar = contInfo.avatar;
                                }
                                else
                                {
                                    userdata.avatar = "";
                                }
                            }

                        }
                    }

                 }
                catch
                {

                }
                #endregion
            };
            bgw.RunWorkerAsync();

        }


        #endregion

        #region 调整聊天记录列表栏

        /// <summary>
        /// 根据ChatUserData更新列表显示
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool UpdateChatSubItemByData(ChatUserData data)
        {
            if (data == null)
            {
                return false;
            }
            // An entry found by NicName is removed and later reinserted at index 0, moving the
            // conversation to the top. Returns false only for null data.
            bool resortSubItem = false;
            ChatListSubItem targetchatsubitem = new ChatListSubItem();
            for (int i = 0; i < chatShow.Items[0].SubItems.Count; i++)
            {
                targetchatsubitem = chatShow.Items[0].SubItems[i];
                if (data.account == targetchatsubitem.NicName)
                {
                    chatShow.Items[0].SubItems.RemoveAt(i);
                    resortSubItem = true;
                    break;
                }
            }

            if (false == resortSubItem)
            {
                // A new entry passes through Insert and RemoveAt at index 0 before being filled
                // in, leaving the list unchanged; it is added for real by the Insert at the end.
                targetchatsubitem = new ChatListSubItem();
                chatShow.Items[0].SubItems.Insert(0, targetchatsubitem);
                targetchatsubitem = chatShow.Items[0].SubItems[0];
                chatShow.Items[0].SubItems.RemoveAt(0);

                targetchatsubitem.IsTwinkle = true;         //新加关键字,点亮事件
            }

            //更新列表内容
            UpdateChatSubItem(data, targetchatsubitem);
            // Flashing follows the unread state: on when the count is above zero unless the last
            // message has empty content, off otherwise. This overrides the flag set for a new
            // entry above.
            if (data.msgnotreadnum > 0)
            {
                targetchatsubitem.IsTwinkle = true;

                if ((data.lastmsg != null) && (String.IsNullOrEmpty(data.lastmsg.Content)))
                {
                    targetchatsubitem.IsTwinkle = false;
                }
            }
            else //如果没有未读消息,取消关键字点亮
            {
                targetchatsubitem.IsTwinkle = false;
            }

            chatShow.Items[0].SubItems.Insert(0, targetchatsubitem);

            return true;
        }

        /// <summary>
        /// 用ChatUserData信息更新聊天记录列表（通讯录）
        /// </summary>
        /// <param name="data"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool UpdateChatSubItem(ChatUserData data, ChatListSubItem item)
        {
            try
            {
                if (data == null || string.IsNullOrEmpty(data.account))
                {
                    return false;
                }
                if (item == null)
                {
                    item = new ChatListSubItem();
                }
                // Preview, Tag and name are refreshed on every call, so the entry always shows the
                // record's current lastmsg and displayname.
                item.PersonalMsg = data.GetLatestMsgShowContent();
                item.Tag = data;
                item.DisplayName = data.displayname;
                // A new entry, whose NicName does not yet match, or a contact with an empty name
                // gets the default head and a worker that looks up the name and loads the picture.
                // A contact whose name stays empty repeats this lookup every time its entry is
                // updated.
                if (item.NicName != data.account || string.IsNullOrEmpty(item.DisplayName))
                {
                    item.NicName = data.account;
                    item.HeadImage = Resources.headdefault;

                    BackgroundWorker bgw = new BackgroundWorker();
                    bgw.DoWork += bgw_DoWork_LoadHeadImg;
                    bgw.RunWorkerAsync(item);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message, ex);
            }
            return true;
        }
        #endregion

        #region 工作子线程

        private void bgw_DoWork_LoadHeadImg(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread with the list entry as argument. Name info from the role's
            // service is written to the record and to the entry's DisplayName: the real name for
            // teachers, the display name for students and parents. Failures are logged and the
            // image step still runs.
            var item = e.Argument as ChatListSubItem;
            if (item == null || item.Tag == null)
            {
                return;
            }
            var data = item.Tag as ChatUserData;
            try
            {
                HttpResponseResult responsetRslt = null;
                if (Global.utype == UserType.teacher)
                {
                    responsetRslt = TeacherFlatApi.GetUserNameInfo(data.account);
                }
                else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                {
                    responsetRslt = FudaoBeApi.GetUserNameInfo(data.account);
                }
                if (responsetRslt != null && responsetRslt.CurrentErrorType == ErrorCode.SUCCESS && responsetRslt.finaleObj != null)
                {
                    UsernameInfoConversion unameInfo = (UsernameInfoConversion)responsetRslt.finaleObj;
                    data.avatar = unameInfo.avatar;         //小图
                    data.displayname = unameInfo.displayName;
                    data.realname = unameInfo.realname;
                    if (Global.utype == UserType.teacher)
                    {
                        item.DisplayName = unameInfo.realname;
                    }
                    else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                    {
                        item.DisplayName = unameInfo.displayName;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message, ex);
            }

            Image targetheadimg = null;
                // The picture comes from m_FaceIconLink, not from the avatar fetched above; an
                // empty link or a null download result falls back to the default head.
                if (!String.IsNullOrEmpty(data.m_FaceIconLink))
                {
                    targetheadimg = Utility.HeadUrlToImage(data.m_FaceIconLink);
                }
                if (targetheadimg == null)
                {
                    targetheadimg = BralaRio.Properties.Resources.headdefault;
                }
                if (targetheadimg != null)
                {
                // Only the head image is assigned through Invoke on the UI thread; the worker
                // thread waits for it.
                if (this.InvokeRequired)
                {
                       MethodInvoker tmpMethodInvoker = delegate()
                       {
                        item.HeadImage = targetheadimg;
                       };
                       this.Invoke(tmpMethodInvoker);
                        return;
                }
                    item.HeadImage = targetheadimg;
                }
            }


        #endregion

        #region 点击聊天记录列表子项事件处理

        /// <summary>
        /// 当点击聊天列表子项时,根据用户情况打开对应聊天窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="es"></param>
        private void chatShow_ClickSubItem(object sender, ChatListClickEventArgs e, MouseEventArgs es)
        {
            try
            {
                // Reads the list's selected entry rather than the event arguments. Opening a
                // conversation clears its unread count.
                var subitem = chatShow.SelectSubItem;
                if (subitem == null || subitem.Tag == null)
                {
                    return;
                }
                ChatUserData userdata = subitem.Tag as ChatUserData;

                userdata.msgnotreadnum = 0;

                // Only a flashing entry triggers a save. The contact file is rewritten on a
                // background thread so the cleared count persists; this write does not go through
                // the save throttle or update m_LastSaveUserListFileTime.
                if (subitem.IsTwinkle)                                      //通讯录点开后即消除闪烁状态
                {
                    subitem.IsTwinkle = false;
                    Thread th = new Thread(new ThreadStart((() =>
                    {
                        JsonHelper.SerializeObjectToJsonFile(GetAllChatUserData(), Global.g_ContactListFilePath);

                    })));
                    th.IsBackground = true;
                    th.Start();
                }

               //如果已经存在了对应用户的会话容器,则呼叫容器
                if (m_ChatControlDic.ContainsKey(subitem.NicName))
                {
                    m_ChatControlDic[subitem.NicName].Show();
                    m_ChatControlDic[subitem.NicName].BringToFront();
                }
                //如果不存在对应用户的会话容器,则创建会话容器
                else
                {
                    var msgbox = CreateMsgShowBox(userdata);
                    msgbox.BringToFront();
                    msgbox.Show();
                }
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event,
                    StaticsEvent.news_wdxx_Blxr.ToString(), false);
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message, ex);
            }
        }
        #endregion

        #region 没有消息提示
        private void ShowNoMsgHint()
        {
            NoInfoHint panel_NoMsg = new NoInfoHint("你还没消息哦!  ");
            // The Tag string is the marker RemoveNoMsgHint searches for; the panel sits inside
            // panel_Body above the split container.
            panel_NoMsg.Tag = "noMsgHintPanel";
            panel_NoMsg.Dock = DockStyle.Fill;
            panel_Body.Controls.Add(panel_NoMsg);
            panel_NoMsg.BringToFront();
            m_bIsNoneMsgHintExist = true;
        }

        private void RemoveNoMsgHint()
        {
            if (!m_bIsNoneMsgHintExist)
                return;

            // Removes the first control carrying the marker tag and clears the flag; if none is
            // found the flag stays set.
            for (int i = 0; i < panel_Body.Controls.Count; i++)
            {
                String controlTag = panel_Body.Controls[i].Tag as String;
                if (controlTag == "noMsgHintPanel")
                {
                    panel_Body.Controls.RemoveAt(i);
                    m_bIsNoneMsgHintExist = false;
                    break;
                }
            }

        }
        #endregion
    }
}
