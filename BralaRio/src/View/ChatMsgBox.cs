/*
 * Chat panel for one contact. It loads recent messages from the contact's local .msg files on a
 * background worker, prints incoming and outgoing messages into a rich text box, and sends text,
 * images and resource files over the IM socket. Outgoing messages pass from the send handlers into
 * SendOutImMsgDirectly, which either hands them to opSendMessageHandle or passes them to
 * PerformNewIMMsg. PerformNewIMMsg prints each message, or queues it in tempMsgList while history
 * is still loading, and appends it as a JSON line to a per-contact file. PrintOneIMMsg does all
 * appending to tb_history and moves itself onto the UI thread, so worker threads may call it. File
 * and image links printed there are registered under unique names, so a later click can find the
 * message and open its URL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.SelteToCmd;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
    public partial class ChatMsgBox : UserControl
    {
        /// <summary>
        /// The bool says whether the receiver should still send the item; SendOutImMsgDirectly
        /// always passes false because the packet has already gone out on the socket.
        /// </summary>
        public delegate void SendMessageHandle(Im.MsgItem senditem, bool send = true);
        /// <summary>
        /// When at least one handler is attached, a successful send is reported only through this
        /// event, and the control does not print or save the message itself.
        /// </summary>
        public event SendMessageHandle opSendMessageHandle;
        /// <summary>
        /// The resource picker is hosted as a non-top-level child of this control. It is created in
        /// the Load handler, or lazily by bt_sendFile_Click, and is only hidden, never recreated,
        /// after that.
        /// </summary>
        ResourceMain _resMainPage;
        ChatUserData m_CurChatingUserData; //当前的联系人信息

        public ChatUserData ChatingUserData
        {
            get { return m_CurChatingUserData; }
        }
        /// <summary>
        /// Caps how many messages LoadHistoryChatInfo prints: 15 on first load, raised to 50 by
        /// reLoadHistoryMessages.
        /// </summary>
        int LOAD_MSGITEM_Count = 15;
        /// <summary>
        /// Receives the messages that LoadHistoryChatInfo reads from the file where the cap is
        /// reached, once the cap is already full; they are not printed.
        /// </summary>
        List<MsgItem> m_AllMsgList = new List<MsgItem>();//保存历史记录
        /// <summary>
        /// Holds the full paths of the .msg files that LoadHistoryChatInfo skips without reading,
        /// because they come after the cap has been reached.
        /// </summary>
        List<string> m_CheckFileList = new List<string>(); //全部历史消息的文件列表

        Dictionary<string, List<MsgItem>> m_DayMsgItemDic = new Dictionary<string, List<MsgItem>>();
        /// <summary>
        /// Keys are the unique display names from GetFileFinalName, which are the same text shown
        /// as links in tb_history, so tb_history_LinkClicked can map a clicked link back to its
        /// message.
        /// </summary>
        Dictionary<string, MsgItem> m_LinkFileMsgDic = new Dictionary<string, MsgItem>();//保存文件文本与实际文件的关系
        /// <summary>
        ///  后台线程加载历史的默认消息
        /// </summary>
        BackgroundWorker loadHistoryWorker;
        /// <summary>
        /// 存储加载历史消息是产生的消息
        /// </summary>
        List<MsgItem> tempMsgList = new List<MsgItem>();

        /// <summary>
        /// A null contact is replaced by an empty one, so later code can read displayname and
        /// lastmsg without null checks. The history load starts at the end of construction, before
        /// the control is shown.
        /// </summary>
        public ChatMsgBox(ChatUserData data)
        {
            InitializeComponent();
            if (data == null)//默认情况
            {
                data = new ChatUserData();
                data.displayname = "";
                data.lastmsg = new MsgItem();
            }

            this.m_CurChatingUserData = data;
            ColorChange();
            // The handle is made here, on the UI thread, before the history worker starts: without
            // one InvokeRequired is false, and the worker would print into tb_history on its own thread.
            CreateHandle();
            InitHistoryMsgWorker();
        }

        /// <summary>
        /// 初始化启动线程加载历史消息
        /// </summary>
        private void InitHistoryMsgWorker()
        {
            // Event handlers are added on every call, so this method is called only once, from the
            // constructor. A second call would run each handler twice.
            if (loadHistoryWorker == null)
            {
                loadHistoryWorker = new BackgroundWorker();
            }
            loadHistoryWorker.DoWork += loadHistoryWorker_DoWork;
            loadHistoryWorker.RunWorkerCompleted += loadHistoryWorker_RunWorkerCompleted;

            if (!loadHistoryWorker.IsBusy)
                loadHistoryWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 加载历史信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void loadHistoryWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            // Runs on a thread-pool thread. LoadHistoryChatInfo prints through PrintOneIMMsg,
            // which calls Invoke to reach the UI thread. Any exception is logged here and the
            // partial history stays on screen.
            try
            {
                LoadHistoryChatInfo();
            }
            catch (Exception ex)
            {
                LogManager.WriteError("加载历史消息出错" + ex.Message);
            }
        }

        /// <summary>
        /// Prints the live messages that PerformNewIMMsg queued while loading was busy, so they
        /// appear after the history instead of mixed into it.
        /// </summary>
        void loadHistoryWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (tempMsgList != null && tempMsgList.Count > 0)
                {
                    foreach (var item in tempMsgList)
                    {
                        if (item != null)
                        {
                            PrintOneIMMsg(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("加载历史消息出错:" + ex.Message);
            }

        }

        /// <summary>
        /// Students and parents get an orange theme and a hidden file button. Teachers keep the
        /// colours set in the designer.
        /// </summary>
        private void ColorChange()
        {
            if (Global.utype != UserType.teacher)
            {
                this.bt_sendFile.Visible = false;
                this.bt_sendImg.BackgroundImage = BralaRio.Properties.Resources.消息聊天图片常规_主题二;
                this.skinSplitContainer1.ArroColor = Color.OrangeRed;
                this.skinSplitContainer1.ArroHoverColor = Color.DarkOrange;
                this.skinSplitContainer1.LineBack = Color.FromArgb(230, 230, 230);
                this.skinSplitContainer1.LineBack2 = Color.FromArgb(230, 230, 230);
                this.bt_send.BackColor = Color.FromArgb(244, 102, 75);
                this.bt_send.BaseColor = Color.FromArgb(244, 102, 75);
                this.bt_send.BorderColor = Color.FromArgb(244, 102, 75);
                this.bt_send.InnerBorderColor = Color.FromArgb(38, 191, 178, 176);
                this.bt_send.DownBaseColor = Color.DarkOrange;
                this.bt_send.MouseBaseColor = Color.OrangeRed;
            }
        }

        /// <summary>
        /// The picker is added as a hidden child and sent behind the chat panes, so it appears only
        /// when bt_sendFile_Click shows it.
        /// </summary>
        private void MsgShowBox_Load(object sender, EventArgs e)
        {
            this.InitUI();
            _resMainPage = new ResourceMain(ResourceMain.OpResourceForm.Chat);
            _resMainPage.ResourceSelectedCallBack += _resMainPage_ResourceSelectedCallBack; ;
            _resMainPage.ChatCurAreaImageCallBack += _resMainPage_ChatCurAreaImageCallBack;
            _resMainPage.TopLevel = false;
            if (!Controls.Contains(_resMainPage))
            {
                Controls.Add(_resMainPage);
            }

            _resMainPage.Visible = false;
            _resMainPage.SendToBack();

        }

        /// <summary>
        /// The image is written as a uniquely named .jpg in the temp data folder, so SendImgDirect
        /// can upload it from disk. If the save fails, the user gets a toast and nothing is sent.
        /// </summary>
        void _resMainPage_ChatCurAreaImageCallBack(System.Drawing.Image targetImage, double scalex = 0.6)
        {
            string savepath = Path.Combine(SysSettingBll.g_TmpdataRootPath, System.Guid.NewGuid().ToString() + ".jpg");

            if (FileHelper.SafetySaveImg(targetImage, savepath, true))
            {
                this.SendImgDirect(savepath);
                return;
            }
            new FrmAlert(AlertType.Toast, "发送失败", "截图保存失败，无法发送", "", "");
        }

        /// <summary>
        /// Builds the message content as base64(name) + "#" + base64(url), the same format
        /// SendImgDirect uses for uploaded pictures. A missing title is replaced by a time-based
        /// name followed by "-" and the current user name.
        /// </summary>
        void _resMainPage_ResourceSelectedCallBack(TeacherResource res)
        {
            string localfullpath = res.localSaveFullPath;

            MsgItem tempitem = new MsgItem();

            string displayfilename = "";
            if (string.IsNullOrEmpty(res.title))
            {
                displayfilename = Utility.ConvertStringToDateTime(Utility.GetTimeStamp().ToString()) + "-" + Global.g_userName;
            }
            else
            {
                displayfilename = res.title;
            }

            // Only DOCUMENT and PICTURE set a message type here. For any other type the item keeps
            // the type that MsgItem starts with.
            if (res.ResType == BralaRio.SynerelApi.ResourceType.DOCUMENT)
            {
                tempitem.Content = Utility.ToBase64String(displayfilename) + "#" + Utility.ToBase64String(res.url);
                tempitem.m_Type = MsgType.doc;
                tempitem.msgTime = DateTime.Now.ToShortDateString();
            }
            else if (res.ResType == BralaRio.SynerelApi.ResourceType.PICTURE)
            {
                tempitem.Content = Utility.ToBase64String(displayfilename) + "#" + Utility.ToBase64String(res.url);
                tempitem.m_Type = MsgType.image;
                tempitem.msgTime = DateTime.Now.ToShortDateString();
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.news_wdxx_dktp_Bsc.ToString());
            }
            // The local path is kept, so PrintOneIMMsg can show a picture inline when the file
            // loads from disk.
            tempitem.m_FileName = displayfilename;
            tempitem.m_sFileLocalSavePath = localfullpath;
            this.SendOutImMsgDirectly(tempitem);
        }

        /// <summary>
        /// Sending files is enabled only for teachers, which matches ColorChange hiding the button
        /// for everyone else.
        /// </summary>
        private void InitUI()
        {
            if (Global.utype != UserType.teacher)
            {
                this.bt_sendFile.Enabled = false;
            }
            else
            {
                this.bt_sendFile.Enabled = true;
            }
            this.toolTipOfBtnImage.IsBalloon = true;
            this.toolTipOfBtnImage.SetToolTip(this.bt_sendImg, "发送图片");

            this.toolTipOfBtnFile.IsBalloon = true;
            this.toolTipOfBtnFile.SetToolTip(this.bt_sendFile, "发送文件");

            // Teachers see the contact's real name. Everyone else sees the display name, or the
            // account when the display name is empty.
            if (Global.utype == UserType.teacher)
            {
                this.slbl_name.Text = this.m_CurChatingUserData.realname;
            }
            else
            {
                if (string.IsNullOrEmpty(this.m_CurChatingUserData.displayname))
                    this.slbl_name.Text = m_CurChatingUserData.account;
                else
                    this.slbl_name.Text = m_CurChatingUserData.displayname;


            }

            this.linklbl_checkmore.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;

        }


        /// <summary>
        /// 加载历史聊天记录
        /// </summary>
        private void LoadHistoryChatInfo()
        {
            // Each contact has its own folder named by account under the current user's message
            // folder. It is created if missing, so a first chat finds no files and returns early.
            string currentUserMsgDic = Path.Combine(Global.g_CurrentUserMessageDic, this.m_CurChatingUserData.account);//找到目标文件夹
            var userDataDic = FileHelper.CreateDir(currentUserMsgDic);

            var files = new List<FileInfo>();
            files.AddRange(userDataDic.GetFiles("*.msg"));
            if (files.Count == 0)
                return;

            //从最近的列表开始进行读取并保存需要的
            files.Sort(new Comparison<FileInfo>(FileHelper.CompareFileItemByName));
            List<MsgItem> itemlist = new List<MsgItem>();

            // Walks the files from the last one after sorting toward the first. Within each file
            // it walks the lines from last to first, so messages arrive newest first. Example with
            // a cap of 15: a last file of 10 lines gives 10 messages. The next file of 8 lines
            // gives its last 5, and its 3 older lines go to m_AllMsgList. Every earlier file is
            // only listed in m_CheckFileList.
            for (int i = files.Count - 1; i >= 0; i--)
            {
                string filename = files[i].FullName;
                if (itemlist.Count >= LOAD_MSGITEM_Count)
                {
                    this.m_CheckFileList.Add(filename);
                    continue;
                }
                try
                {
                    string[] lines = File.ReadAllLines(filename);
                    string preMsgContent = "";

                    // Lines that are not valid JSON are skipped without counting.
                    for (int lineindex = lines.Length - 1; lineindex >= 0; lineindex--)
                    {
                        String content = lines[lineindex];
                        if (Utility.IsValidJson(content))
                        {
                            var item = JsonHelper.DeserializeJsonToObject<MsgItem>(content);

                            // Drops a message whose content equals the one just read in the same
                            // file. The marker resets per file, so repeats across two files are
                            // both kept.
                            if (item.content == preMsgContent)//filter the duplication msg
                            {
                                continue;
                            }
                            else
                            {
                                preMsgContent = item.content;
                                if (itemlist.Count < LOAD_MSGITEM_Count)
                                    itemlist.Add(item);
                                else
                                    m_AllMsgList.Add(item);
                            }
                        }

                    }
                    preMsgContent = "";
                }
                catch (Exception ex)
                {
                    LogManager.WriteError(ex.Message, ex);
                }

            }
            // Reverses the list into oldest-first order before printing, because it was gathered
            // newest first.
            itemlist.Reverse();
            LogManager.WriteInfo(string.Format("itemlist:{0}", itemlist.Count));
            foreach (var item in itemlist)
            {
                if (item != null)
                {
                    // The stored local path is cleared, so the image case in PrintOneIMMsg does
                    // not rely on a path saved with the history line.
                    item.m_sFileLocalSavePath = "";
                    PrintOneIMMsg(item);
                }

            }
        }


        /// <summary>
        /// 发送文本消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_send_Click(object sender, EventArgs e)
        {
            // The Enter handler passes bt_send as the sender, so only a call with a null sender is
            // ignored.
            if (sender == null)
            {
                return;
            }
            //先判断在线状态是否正常
            if (Global.g_ImNowStatus != EnumHelper.GetDescription(ImServiceNowStatus.StatusAuthenticationSuccess))
            {
                bool yseno = false;
                string title = EnumHelper.GetDescription(AbnormalCaseHint.HintConnectionException);
                string text = "";
                string btn1 = "";
                string btn2 = "";
                string code = "";
                if (Global.g_ImNowStatus == EnumHelper.GetDescription(ImServiceNowStatus.StatusAuthenticationFailed))
                {
                    code = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9101);
                }
                else if (Global.g_ImNowStatus == EnumHelper.GetDescription(ImServiceNowStatus.StatusDoNotUse))
                {
                    code = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9102);
                }
                else if (Global.g_ImNowStatus == EnumHelper.GetDescription(ImServiceNowStatus.StatusKickedOut))
                {
                    code = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9103);
                }
                else
                {
                    code = EnumHelper.GetDescription(AbnormalCaseCode.CodeE9302);
                }

                // The hint template is split on '_' and the code is placed between the two parts.
                // If the split does not give exactly two parts, the alert opens with empty text
                // and empty button labels.
                List<string> textList = new List<string>(EnumHelper.GetDescription(AbnormalCaseText.TextFudaoConnectException4).Split('_'));
                if (textList.Count == 2)
                {
                    text = textList[0] + code + textList[1];
                    btn1 = EnumHelper.GetDescription(AbnormalCaseButton.ButtonLogBackIn);
                    btn2 = EnumHelper.GetDescription(AbnormalCaseButton.ButtonLaterReconnection);
                }

                FrmAlert frm = new FrmAlert(AlertType.YesOrNo,
                  title,
                  text,
                  btn1,
                  btn2
                  );
                frm.YesHandler += delegate(object obj, EventArgs args)
                {
                    yseno = true;
                };
                frm.NoHandler += delegate(object obj, EventArgs args)
                {
                    yseno = false;
                };
                frm.ShowDialog();
                frm.Close();
                // Choosing the first button marks the main form as logging out and asks it to
                // close or reconnect. Either way the message is not sent.
                if (yseno)
                {
                    Global.g_frmMain.isLogout = true;
                    Global.g_frmMain.CloseOrReconnect();

                }
                return;//断线提示弹框
            }
            ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, StaticsEvent.kf_wdxx_Bfs.ToString());
            if (this.textBoxInput.Text == string.Empty)
            {
                MessageBox.Show("请输入聊天内容！");
                if (textBoxInput.TextLength > 0)
                {
                    textBoxInput.Clear();
                }
                return;
            }
            // The 300-character limit counts UTF-16 characters of the raw input, line breaks
            // included.
            int maxlength = 300;
            if (this.textBoxInput.Text.Length > maxlength)
            {
                MessageBox.Show(string.Format("聊天内容过长，不能超出{0}个字", maxlength));
                return;
            }

            MsgItem item = new MsgItem();
            item.Content = this.textBoxInput.Text;
            item.m_Type = MsgType.text;
            // Uses the full local date and time string, so PrintOneIMMsg normally takes the branch
            // for times longer than 10 characters.
            item.msgTime = DateTime.Now.ToString();

            //发送信息 
            this.SendOutImMsgDirectly(item);
            // The input is cleared only after SendOutImMsgDirectly returns, even when the socket
            // send failed.
            this.textBoxInput.Text = string.Empty;
            this.textBoxInput.Focus();

        }

        /// <summary>
        /// The hover colours are fixed. Leaving the button restores the designer grey, not the
        /// orange theme that ColorChange applies for non-teachers.
        /// </summary>
        private void bt_send_MouseEnter(object sender, EventArgs e)
        {
            this.bt_send.BackColor = Color.FromArgb(29, 173, 246);
            this.bt_send.ForeColor = Color.FromArgb(255, 255, 255);
        }

        private void bt_send_MouseLeave(object sender, EventArgs e)
        {
            this.bt_send.BackColor = Color.FromArgb(242, 242, 242);
            this.bt_send.ForeColor = Color.FromArgb(191, 191, 191);
        }


        /// <summary>
        /// The hover image follows the user type, matching the theme picked in ColorChange.
        /// </summary>
        private void bt_sendImg_MouseEnter(object sender, EventArgs e)
        {
            this.bt_sendImg.BackgroundImage = Global.utype == UserType.teacher ? BralaRio.Properties.Resources.picturePressed : BralaRio.Properties.Resources.消息聊天图片选中_主题二;
        }

        private void bt_sendImg_MouseLeave(object sender, EventArgs e)
        {
            this.bt_sendImg.BackgroundImage = Global.utype == UserType.teacher ? BralaRio.Properties.Resources.pictureDefault : BralaRio.Properties.Resources.消息聊天图片常规_主题二;
        }

        private void bt_sendFile_MouseEnter(object sender, EventArgs e)
        {
            this.bt_sendFile.BackgroundImage = BralaRio.Properties.Resources.filePressed;
        }

        private void bt_sendFile_MouseLeave(object sender, EventArgs e)
        {
            this.bt_sendFile.BackgroundImage = BralaRio.Properties.Resources.fileDefault;
        }

        /// <summary>
        /// 打印单条消息
        /// </summary>
        /// <param name="item"></param>
        /// <param name="position"></param>
        public void PrintOneIMMsg(MsgItem item, int position = -1)
        {
            // Messages with no content are dropped before any thread switch.
            if (item == null || string.IsNullOrEmpty(item.Content))
                return;

            MethodInvoker mi = null;
            // Invoke blocks the calling worker until the UI thread has printed the message, so
            // messages from one worker keep their order.
            if (this.InvokeRequired)
            {
                if (mi == null)
                    mi = delegate
                    {
                        PrintOneIMMsg(item, position);
                    };
                this.Invoke(mi);
                return;
            }
            try
            {
                // This branch reads the string member msgType and compares it with the enum name.
                // A match is printed as a bold red line after an icon, with no sender header.
                if (item.msgType == MsgType.unknow.ToString())
                {
                    this.tb_history.AppendText("\r\n     ");
                    this.tb_history.InsertImage(Properties.Resources.rotateIconClose);
                    this.tb_history.AppendRichText(item.Content, new Font(this.Font, FontStyle.Bold), Color.Red);
                    this.tb_history.AppendText("\r\n");
                    this.tb_history.Select(this.tb_history.Text.Length, 0);
                    this.tb_history.ScrollToCaret();
                    return; //后续不进行其他操作     
                }

                // Messages from the current user get the blue "我" header. All others get a green
                // header with the contact's name for the user type, falling back to the sender
                // account.
                if (item.sender == Global.g_userName)
                {
                    //这里需要将时间转成正常的格式
                    string timeString = "";
                    // A time string longer than 10 characters is parsed with TimeHelper and shown
                    // as yyyy-MM-dd HH:mm:ss. A shorter one, such as the output of
                    // ToShortDateString, is formatted by the MsgItem helper instead.
                    if (item.msgTime.Length > 10)
                    {
                        timeString = UtilityHelper.TimeHelper.ConvertStringToDateTime(item.msgTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        timeString = item.GetTimeFormatStr();
                    }
                    this.tb_history.AppendRichText("我  ", new Font(this.Font, FontStyle.Regular), Color.Blue);
                    this.tb_history.AppendRichText(timeString + "\r\n", new Font(this.Font, FontStyle.Regular), Color.Gray);
                }
                else
                {
                    string displayname = this.m_CurChatingUserData.displayname;
                    if (Global.utype == UserType.teacher)
                    {
                        displayname = this.m_CurChatingUserData.realname;
                    }
                    else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                    {
                        displayname = this.m_CurChatingUserData.displayname;
                    }
                    if (string.IsNullOrEmpty(displayname))//那就直接显示账号把
                        displayname = item.sender;

                    //这里需要将时间转成正常的格式
                    string timeString = "";
                    if (item.msgTime.Length > 10)
                    {
                        timeString = UtilityHelper.TimeHelper.ConvertStringToDateTime(item.msgTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        timeString = item.GetTimeSendStr();
                    }
                    this.tb_history.AppendRichText(displayname + "  ", new Font(this.Font, FontStyle.Regular), Color.Green);
                    this.tb_history.AppendRichText(timeString + "\r\n", new Font(this.Font, FontStyle.Regular), Color.Gray);

                }

                switch (item.m_Type)
                {
                    case MsgType.text:
                        {
                            // Text goes through RtfString before AppendRtf, so the raw input is
                            // converted before it is added as RTF.
                            this.tb_history.AppendRtf(new RtfString(item.Content).value);
                            this.tb_history.AppendText("\r\n");

                        }
                        break;
                    case MsgType.image:
                        {
                            System.Drawing.Image bitmap;
                            // When the local file loads, the picture is embedded. Otherwise a 【图片】
                            // label and a link named by GetFileFinalName are printed, and the link
                            // opens the upload URL.
                            bitmap = BralaRio.UtilityHelper.FileHelper.GetImageFromLocalFile(item.m_sFileLocalSavePath);
                            if (bitmap != null)
                            {
                                this.tb_history.InsertImage(bitmap);
                            }
                            else
                            {
                                this.tb_history.AppendText("【图片】");
                                string filename = GetFileFinalName(item);
                                this.tb_history.InsertLink(new RtfString(filename).value, item.m_sFileUploadUrl);
                            }
                            this.tb_history.AppendText("\r\n");
                        }
                        break;
                    case MsgType.doc:
                        {
                            // Documents are always printed as links, never embedded.
                            // GetFileFinalName also registers the link for tb_history_LinkClicked.
                            string filename = GetFileFinalName(item);
                            this.tb_history.AppendText("【文件】");
                            this.tb_history.InsertLink(new RtfString(filename).value, item.m_sFileUploadUrl);
                            this.tb_history.AppendText("\r\n");
                        }
                        break;
                }
                // Moves the caret to the end and scrolls, so the newest message is always in view
                // after printing.
                this.tb_history.Select(this.tb_history.Text.Length, 0);
                this.tb_history.ScrollToCaret();
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取文件的名称，如果文件已存在，返回一个新的名称
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private string GetFileFinalName(MsgItem item)
        {
            // Finds the first free name by inserting a counter before the extension. If "a.pdf" is
            // already registered, the next call gets "a(1).pdf", then "a(2).pdf". The chosen name
            // overwrites item.m_FileName and is registered, so link text and dictionary key match
            // exactly.
            string originalname = Path.GetFileNameWithoutExtension(item.m_FileName);//获取不包括拓展名称的文件名
            string ext = Path.GetExtension(item.m_FileName);
            int fileindex = 0;
            while (true)//不断循环找到第一个可用的值
            {
                string itemname = fileindex > 0 ? string.Format("{0}({1}){2}", originalname, fileindex, ext) : originalname + ext;
                if (!this.m_LinkFileMsgDic.ContainsKey(itemname))
                {
                    item.m_FileName = itemname;
                    this.m_LinkFileMsgDic.Add(itemname, item);
                    return itemname;
                }
                fileindex++;
            }

        }

        /// <summary>
        /// 执行底层发送过来的IM消息
        /// </summary>
        /// <param name="item"></param>
        public void PerformNewIMMsg(MsgItem item, bool cansave = false)
        {
            try
            {
                //根据消息类别的不同来显示不同的UI 效果
                //首先根据消息进行对应的转换,图片和文件消息需要进行下载显示
                if (item.m_Type == MsgType.image && !cansave)
                {
                    var bgw = new BackgroundWorker();
                    bgw.DoWork += bgw_DoWork_LoadImg;
                    bgw.RunWorkerAsync(item);
                    return;
                }
                else
                {
                    string filenamepart = "";
                    // The file name comes from the message time with dashes, spaces and colons
                    // removed, so all messages with the same time text share one .msg file. Own
                    // messages use GetTimeFormatStr and received ones use GetTimeSendStr.
                    if (item.sender == Global.g_userName)
                        filenamepart = item.GetTimeFormatStr().Replace("-", "").Replace(" ", "").Replace(":", "");
                    else
                        filenamepart = item.GetTimeSendStr().Replace("-", "").Replace(" ", "").Replace(":", "");
                    // While the history worker runs, new messages are queued and printed by its
                    // completion handler. They are still saved to disk straight away.
                    if (this.loadHistoryWorker.IsBusy)//当前在加载历史记录就先记到本地
                    {
                        if (tempMsgList != null)
                        {
                            tempMsgList.Add(item);
                        }
                    }
                    else
                    {
                        //显示在消息框中
                        PrintOneIMMsg(item);
                    }

                    //保存到对应的文件中
                    string currentUserMsgDic = Path.Combine(Global.g_CurrentUserMessageDic, this.m_CurChatingUserData.account);//找到目标文件夹
                    if (!Directory.Exists(currentUserMsgDic))
                    {
                        Directory.CreateDirectory(currentUserMsgDic);
                    }

                    // Each message is appended as one JSON line, matching the per-line parsing in
                    // LoadHistoryChatInfo.
                    string filepath = Path.Combine(Global.g_CurrentUserMessageDic, this.m_CurChatingUserData.account, filenamepart + Constants.MESSAGE_File_Extension);//找到目标文件

                    //将消息添加到本地的浏览记录中
                    File.AppendAllText(filepath, item.ToJson() + "\r\n");//先把数据保存到本地
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message);
            }
        }

        #region  ImageDownHandle
        /// <summary>
        /// Runs on a thread-pool thread. The download is skipped when the local file already
        /// exists. PerformNewIMMsg with cansave true then prints the message through Invoke and
        /// saves it.
        /// </summary>
        private void bgw_DoWork_LoadImg(object sender, DoWorkEventArgs e)
        {
            var item = e.Argument as MsgItem;
            if (item == null)
                return;

            if (!File.Exists(item.m_sFileLocalSavePath))
            {
                //保存到对应的本地文件中
                SaveChatImageToLocal(item);
            }
            PerformNewIMMsg(item, true);
        }

        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="item"></param>
        private Image SaveChatImageToLocal(MsgItem item)
        {
            // Waits up to 30000 ms. A null stream leaves the item's local path unchanged, and the
            // message is later printed as a link.
            var stream = Utility.DownLoadFileToMemoryStream(item.m_sFileUploadUrl, 30000);//下载对应的图片信息，设置下载时间为30秒
            if (stream == null)
                return null;

            // The extension is the text after the last dot of the file name, with ".jpeg" used
            // when there is no dot. For example, "photo.png" gives ".png" and "photo" gives
            // ".jpeg". A GUID file name avoids clashes in the image folder.
            string[] savefilename = item.m_FileName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string exename = ".jpeg";
            if (savefilename.Length >= 2)
            {
                exename = "." + savefilename[savefilename.Length - 1];
            }
            // The new path is stored on the item before the file is written, so PrintOneIMMsg
            // later loads the picture from it.
            item.m_sFileLocalSavePath = Path.Combine(Global.g_ImgSavePath, Guid.NewGuid().ToString() + exename);
            Image bitmap = FileHelper.GetImageFromLocalFile(item.m_sFileLocalSavePath);
            FileHelper.SafetySaveFile(stream, item.m_sFileLocalSavePath, true);
            return bitmap;
        }

        #endregion
        /// <summary>
        /// 选择图片发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_sendImg_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // A statistics event is recorded for each click, and a second one only when a file is
            // actually picked.
            ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, StaticsEvent.kf_wdxx_Bfsbdtp.ToString());
            OpenFileDialog filedlg = new OpenFileDialog();
            filedlg.Filter = "JPG|*.jpg|Bmp|*.bmp|PNG|*.png";
            filedlg.Multiselect = false;

            if (filedlg.ShowDialog() == DialogResult.OK)
            {
                ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, StaticsEvent.news_wdxx_Bfs.ToString());
                string imgfullpath = Path.GetFullPath(filedlg.FileName);
                this.SendImgDirect(imgfullpath);
            }
        }

        /// <summary>
        /// 上传图片后发送消息
        /// </summary>
        /// <param name="imgfullpath"></param>
        public void SendImgDirect(string imgfullpath)
        {
            // The existence check runs on the calling thread, so the toast can show as a modal
            // dialog before any upload starts.
            if (!File.Exists(imgfullpath))
            {
                var alter = new FrmAlert(AlertType.Toast, "发送失败", "图片不存在", "", "");
                alter.ShowDialog();
                return;
            }
            var bgw = new BackgroundWorker();
            bgw.DoWork += delegate(object s, DoWorkEventArgs args)
            {
                string userurl = "";
                string msgToSend = "";
                // Upload and send both run on the worker thread. UploadImageAndGetUrl fills the
                // URL on success or an error text on failure, and the error text is shown in the
                // alert.
                if (KsManagerBll.UploadImageAndGetUrl(imgfullpath, ref userurl, ref msgToSend))
                {
                    string filename = Path.GetFileName(imgfullpath);
                    string showContent = Utility.ToBase64String(filename) + "#" + Utility.ToBase64String(userurl);
                    var item = new MsgItem(Global.g_userName, Global.g_userName, m_CurChatingUserData.account, showContent, Utility.GetTimeStamp().ToString(), MsgType.image);
                    // The local path is kept, so the sender's own copy is embedded from disk
                    // rather than shown as a link.
                    item.m_sFileLocalSavePath = imgfullpath;
                    item.m_Type = MsgType.image;
                    item.msgTime = DateTime.Now.ToShortDateString();
                    //发送信息
                    this.SendOutImMsgDirectly(item);
                }
                else
                {
                    Global.ShowAlertForm(this, AlertType.Toast, "发送失败", msgToSend, "", "");
                }
            };
            bgw.RunWorkerAsync();

        }

        /// <summary>
        /// 发送数据包
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public void SendOutImMsgDirectly(MsgItem item)
        {
            Im.MsgItem tmp = new Im.MsgItem();
            // Both message IDs are the current local time as a string.
            tmp.clientMsgID = System.DateTime.Now.ToString();
            tmp.serverMsgID = tmp.clientMsgID;
            tmp.Sender = Global.g_userName;
            tmp.Receiver = m_CurChatingUserData.account;
            tmp.Content = item.Content;
            // Setting the sender to the current user makes PrintOneIMMsg print the "我" header and
            // pick GetTimeFormatStr for the file name.
            item.sender = Global.g_userName;
            switch (item.m_Type)
            {
                case MsgType.text:
                    tmp.Type = Im.MsgItem.ContentType.Text;
                    break;
                case MsgType.image:
                    tmp.Type = Im.MsgItem.ContentType.Image;
                    break;
                case MsgType.doc:
                    tmp.Type = Im.MsgItem.ContentType.Document;
                    break;
            }
            // Seconds since the Unix epoch measured from local time, not UTC, and truncated to
            // int.
            tmp.serverTimestamp = (int)(DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            tmp.isRead = false;
            bool issent = SocketChannelManager.Instance.SendMsgDirectly(IMServiceCommand.GetmsgItemCmdBytes(tmp));
            // On success the Im item goes to the event subscriber. Only without a subscriber is
            // the local item printed and saved, through PerformNewIMMsg with cansave true, which
            // skips the image download.
            if (issent)
            {
                if (opSendMessageHandle != null)
                {                   
                    opSendMessageHandle(tmp, false);
                }
                else
                {
                    //1.1 显示信息    
                    PerformNewIMMsg(item, true);
                }             
            }
            else
            {
                //发送失败的消息进行提示   
                string contenst = "【系统消息】 您发送的【{0}】:{1}发送失败！可稍后重试";
                switch (item.m_Type)
                {
                    case MsgType.text:
                        {
                            contenst = string.Format(contenst, "文本", item.Content);
                        }
                        break;
                    case MsgType.image:
                        {
                            contenst = string.Format(contenst, "图片", item.m_FileName);
                        }
                        break;
                    case MsgType.doc:
                        {
                            contenst = string.Format(contenst, "文件", item.m_FileName);
                        }
                        break;
                }
                item.Content = contenst;
                item.m_Type = MsgType.unknow;
                this.PrintOneIMMsg(item);
            }

        }

        /// <summary>
        /// 发送资源文件（图片、文档）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_sendFile_Click(object sender, EventArgs e)
        {
            // When the Load handler has not run yet, the picker is created here. This path places
            // it at a fixed spot and attaches only the resource-selected callback, not the
            // screenshot one.
            if (_resMainPage == null)
            {
                _resMainPage = new ResourceMain(ResourceMain.OpResourceForm.Chat);
                _resMainPage.ResourceSelectedCallBack += _resMainPage_ResourceSelectedCallBack;
                _resMainPage.Location = new System.Drawing.Point(132, 20);
                _resMainPage.TopLevel = false;
                if (!this.Controls.Contains(_resMainPage))
                {
                    Controls.Add(_resMainPage);
                }
            }

            _resMainPage.Visible = true;
            _resMainPage.BringToFront();
            ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event, StaticsEvent.kf_wdxx_Bfszl.ToString());
        }
        /// <summary>
        /// 查看更多消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linklbl_checkmore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //弹出本地文件列表窗口
            var chistory = new HistoryChatListShow(this.m_CurChatingUserData);
            // Opens a separate non-modal window for the full history of this contact.
            chistory.Show();
        }

        private void textBoxInput_KeyDown(object sender, KeyEventArgs e)
        {

            // KeyCode ignores modifier keys, so Shift+Enter also sends. Suppressing the key press
            // keeps the Enter out of the multiline input box.
            if (e.KeyCode == Keys.Return)
            {
                bt_send_Click(this.bt_send, null);     //调用按钮button1的单击事件处理程序  

                e.Handled = e.SuppressKeyPress = true;  //将控制焦点转移到Windows窗体中，避免错误声响。

            }
        }

        private void tb_history_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Console.WriteLine(sender.ToString());
            Console.WriteLine(e.LinkText);
            // Line breaks are removed from the link text before lookup, so it matches the names
            // stored by GetFileFinalName. Links with no entry do nothing.
            string filekey = e.LinkText.Replace("\r", "").Replace("\n", "");
            if (this.m_LinkFileMsgDic.ContainsKey(filekey))
            {
                var item = this.m_LinkFileMsgDic[filekey];
                try
                {
                    //查看超链接中的文件 
                    Uri fileUri;
                    // Only absolute http or https URLs are opened, with the system's default
                    // handler. Anything else gets the "无法打开目标文件" toast.
                    if (Uri.TryCreate(item.m_sFileUploadUrl, UriKind.Absolute, out fileUri)
                        && (fileUri.Scheme == Uri.UriSchemeHttp || fileUri.Scheme == Uri.UriSchemeHttps))
                    {
                        System.Diagnostics.Process.Start(fileUri.AbsoluteUri);
                    }
                    else
                    {
                        Global.ShowAlertForm(this, AlertType.Toast, "查看", "无法打开目标文件", "", "");
                    }
                }
                catch (Exception ex)
                {
                    Global.ShowAlertForm(this, AlertType.Toast, "查看", "无法打开目标文件", "", "");
                    LogManager.WriteError("无法查看历史文件" + ex.Message, ex);
                }
            }

        }


        /// <summary>
        /// Clears the box and reruns LoadHistoryChatInfo on the calling thread with the cap raised
        /// to 50. The raised cap also applies to every later load.
        /// </summary>
        public void reLoadHistoryMessages()
        {
            //加载历史聊天记录
            tb_history.Clear();
            try
            {

                this.LOAD_MSGITEM_Count = 50;
                LogManager.WriteInfo("开始加载历史记录完成");
                LoadHistoryChatInfo();
                LogManager.WriteInfo("加载历史记录完成");
            }
            catch (System.Exception ex)
            {

                Console.WriteLine(ex.Message, ex);
            }


        }


    }


}
