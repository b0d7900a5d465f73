/*
 * Shows lesson playbacks in a scrolling panel, grouped under year-month header labels, and opens a
 * player over itself when an item is clicked. Choosing a type in playBackListSelect clears the
 * panel and calls searchPlayBack, which sends a request from offset 0 through RunGetPlayBackWork.
 * The BackgroundWorker fetches the page off the UI thread, and its completion handler adds the
 * items and keeps asking for more pages until the panel is filled or the server has no more.
 * LabelNumber and PlayBackVideoTime track the header labels and must be reset whenever the panel
 * is cleared. After a click, a background thread waits about a minute, posts a task operation and
 * may show a toast.
 */
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
    /// <summary>
    /// 回放界面Frm
    /// </summary>
    public partial class PlayBackFrm : UserControl
    {
        #region 变量定义

        /// <summary>
        /// 当前
        /// </summary>
        private PlayBackDataRequestParam curRequestParam = null;

        /// <summary>
        /// 定义线程
        /// </summary>
        private Thread thrMain;

        /// <summary>
        /// 每次请求最大页数
        /// </summary>
        private int MaxPerRequestPage = 13;

        /// <summary>
        /// 每次加载页数
        /// </summary>
        private int loadNumAtOneTime = 15;

        /// <summary>
        /// 获取播放列表工作线程
        /// </summary>
        public BackgroundWorker GetPlayBackListWorker = new BackgroundWorker();

        /// <summary>
        /// 剩余未加载的回放
        /// </summary>
        private List<PlayBackResultData> remainlist = new List<PlayBackResultData>();

        /// <summary>
        /// _curSearchType
        /// </summary>
        public string _curSearchType = "全部";

        /// <summary>
        /// Text of the most recently added month header, built as year + "年" + month + "月". It is
        /// compared against each incoming item and is kept across appended pages, so a page that
        /// continues the same month adds no new header.
        /// </summary>
        private string PlayBackVideoTime = "";

        /// <summary>
        /// Indexes in fpanel_dataBody.Controls that hold header labels rather than PlayItem
        /// controls. The click handler uses it to skip labels, paging uses it to count only play
        /// items, and the resize handler uses it to find the labels.
        /// </summary>
        private List<int> LabelNumber = new List<int>();

        #endregion

        #region 构造函数

        public PlayBackFrm()
        {
            // Must run before the wiring below, because the child controls it creates are null
            // until then.
            InitializeComponent();

            // 绑定回调事件
            this.GetPlayBackListWorker.DoWork += new DoWorkEventHandler(this.GetPlayBackListWorker_DoWork);
            // The completion handler updates controls directly, which works because
            // BackgroundWorker raises RunWorkerCompleted on the thread that called RunWorkerAsync,
            // here the UI thread.
            this.GetPlayBackListWorker.RunWorkerCompleted += GetPlayBackListWorker_RunWorkerCompleted;

            //解决异常
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw |
                ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint, true);

            // Wheel input runs the same bottom-of-list check as scrolling, so wheeling down can
            // also trigger lazy loading.
            fpanel_dataBody.MouseWheel += new MouseEventHandler(this.fpanel_dataBody_MouseWheel);

            playBackListSelect.ItemSelectedCallBack += this.playBackListSelect_ItemSelectedCallBack;

            // The empty-state hint is set up once here and made visible by the completion handler
            // only when the panel ends up with no controls.
            noInfoHint.SetShowImg(Properties.Resources.playback_icon_empty);
            noInfoHint.SetText("你还没有任何回放哦!");
        }

        #endregion

        #region 异步获取回放列表

        /// <summary>
        /// 异步获取回放列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetPlayBackListWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. Any exception is logged and swallowed, so on failure e.Result
            // stays null and the completion handler treats that as a failed fetch instead of
            // reading e.Error.
            try
            {
                PlayBackDataRequestParam param = e.Argument as PlayBackDataRequestParam;
                // 联网请求数据
                HttpResponseResult result = FudaoBeApi.GetPlayBackList(param);

                if (result.CurrentErrorType == ErrorEnum.ok && result.finaleObj != null)
                {
                    // finaleObj is expected to be a PlayBackDataRequestParam that carries the page
                    // in PlayBackResult; the completion handler casts it back.
                    e.Result = result.finaleObj;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetPlayBackListWorker_DoWork" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 异步获取回放列表完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetPlayBackListWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The control can be disposed while a request is still in flight, and touching its
                // children after that would throw.
                if (IsDisposed)
                {
                    return;
                }

                if (e.Result == null)
                {
                    // 日志记录
                    LogManager.WriteError("Get Play Back Vidio Fail");
                    return;
                }

                PlayBackDataRequestParam pramlist = e.Result as PlayBackDataRequestParam;
                if (pramlist != null && pramlist.PlayBackResult != null)
                {
                    curRequestParam = pramlist;
                    List<PlayBackResultData> plyInfoList = pramlist.PlayBackResult;

                    // 是否继续加载，非继续
                    bool isAddition = false;
                    // A start of 0 marks a fresh query, so the panel is cleared; any later offset
                    // appends to what is already shown.
                    if (pramlist.start != 0) // 第一次不加载，其它情况下加载
                    {
                        isAddition = true;
                    }

                    // 添加到列表
                    this.AddPlayBackVidioToList(plyInfoList, isAddition);
                }

                // The list is brought forward first, and the hint is raised above it only when
                // nothing was added.
                fpanel_dataBody.BringToFront();
                if (fpanel_dataBody.Controls.Count == 0)
                {
                    noInfoHint.Visible = true;
                    noInfoHint.BringToFront();
                }

                // Auto-fill: a short page leads straight into another request. For example, a
                // first page of 10 items across 2 months gives 12 controls, which is under 15, so
                // start becomes 12 - 2 = 10 and the next page is fetched.
                if (fpanel_dataBody.Controls.Count < loadNumAtOneTime &&
                    !pramlist.HasQueryAll)
                {
                    // The same parameter object is reused for the next page, so the old result is
                    // dropped before it is sent again.
                    pramlist.PlayBackResult = null;
                    // The next page starts after the play items, the month header labels left out.
                    pramlist.start = fpanel_dataBody.Controls.Count - LabelNumber.Count; // 起始
                    this.RunGetPlayBackWork(pramlist);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("GetTeacherList_RunWorkerCompleted fail", ex);
            }
        }

        /// <summary>
        /// Adds a header label whenever the year-month changes, then adds items with index 0
        /// through loadNumAtOneTime (sixteen items when it is 15) as PlayItem controls. Later items
        /// are held back in remainlist for the scroll handler. Appending keeps existing controls;
        /// otherwise the panel is cleared first.
        /// </summary>
        private void AddPlayBackVidioToList(List<PlayBackResultData> plyInfoList, bool isAppend = false)
        {
            List<PlayBackResultData> list = new List<PlayBackResultData>();

            if (!isAppend)
            {
                fpanel_dataBody.Controls.Clear();
            }

            if (plyInfoList != null)
            {
                fpanel_dataBody.SuspendLayout();

                for (int i = 0; i < plyInfoList.Count; i++)
                {
                    // startTime is passed to TimeHelper in its string form, and only its year and
                    // month are used for grouping.
                    DateTime dt = TimeHelper.ConvertStringToDateTime(plyInfoList[i].startTime.ToString());

                    int currentYear = dt.Year;

                    int currentMonth = dt.Month;

                    string PlayBackVideoTime_Test = currentYear + "年" + currentMonth + "月";

                    if (PlayBackVideoTime != PlayBackVideoTime_Test)
                    {
                        this.PlayBackVideoTime = PlayBackVideoTime_Test;
                        // The index is recorded before the label is added, so it equals the
                        // label's position in Controls.
                        LabelNumber.Add(fpanel_dataBody.Controls.Count);

                        // The label starts at the panel's current width; panel_top_Resize later
                        // resizes all header labels together.
                        Label timelabel = new Label
                        {
                            Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                            TextAlign = ContentAlignment.MiddleLeft,
                            Size = new System.Drawing.Size(fpanel_dataBody.Width,25),
                            Dock = DockStyle.Top,
                            Text = PlayBackVideoTime,
                            Margin = new Padding(20, 15, 0, 10)
                        };

                        fpanel_dataBody.Controls.Add(timelabel);
                    }

                    if (i <= loadNumAtOneTime)
                    {
                        PlayItem tr = new PlayItem(plyInfoList[i]);
                        //实例化参数
                        tr.Margin = new System.Windows.Forms.Padding(15, 10, 0, 5);
                        tr.OnClickEvent += tr_OnClickEvent;
                        fpanel_dataBody.Controls.Add(tr);
                    }
                    else
                    {
                        list.Add(plyInfoList[i]);
                    }

                    Control cr = fpanel_dataBody.Controls[0];


                    // Keeps the panel focused so that it goes on receiving mouse-wheel events.
                    SetFocus();
                }

                fpanel_dataBody.ResumeLayout();
            }
            else
            {
                // A null list shows a message and returns before remainlist is touched, so the
                // previous remainder stays queued.
                MessageBox.Show("没有找到指定老师");
                return;
            }

            // remainlist is replaced rather than extended. Because list is a separate collection,
            // this also works when plyInfoList is remainlist itself, as the scroll handler passes
            // it: the items beyond the first sixteen stay queued.
            remainlist.Clear();
            remainlist.AddRange(list);

        }

        #endregion

        /// <summary>
        /// Builds a playlist of every shown item with the clicked item's lessonId, finds the
        /// clicked session within it, and opens a PlayBackVideo that fills this control.
        /// </summary>
        private void tr_OnClickEvent(PlayBackResultData data, DateTime playStartTime)
        {

            ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event,
                            StaticsEvent.kf_sphf_Bbfan.ToString());
            //状态寄存器
            List<PlayBackResultData> plylist = new List<PlayBackResultData>();
            for (int i = 0; i < fpanel_dataBody.Controls.Count; i++)
            {
                // Every index not recorded as a header is cast to PlayItem.
                if (!LabelNumber.Contains(i))
                {
                    if (data.lessonId == ((PlayItem)fpanel_dataBody.Controls[i]).lessonId)
                    {
                        plylist.Add(((PlayItem)fpanel_dataBody.Controls[i]).playInfo);
                    }
                }             
            }

            // The playlist runs in the opposite order to the panel.
            plylist.Reverse(0, plylist.Count);

            // Stays 0 when no item's sessionId matches, so playback then starts at the first
            // entry.
            int playIndex = 0;
            for (int i = 0; i < plylist.Count; i++)
            {
                if (data.sessionId == plylist[i].sessionId)
                {
                    playIndex = i;
                    Console.WriteLine("sessionId={0}", data.sessionId);
                    break;
                }
            }


            // The player is parented to this control, docked to fill and brought to the front, so
            // it covers the list.
            PlayBackVideo PlayVideo = new PlayBackVideo(this, plylist, playIndex, playStartTime);
            PlayVideo.Dock = DockStyle.Fill;
            PlayVideo.Parent = this;
            PlayVideo.BringToFront();
            PlayVideo.Show();

            // Each click starts its own countdown thread.
            CalcPlayTimeThreadPrepare();
        }
        private void CalcPlayTimeThreadPrepare()//RunThreadCalcPlayTime
        {
            thrMain = new Thread(new ThreadStart(RunThreadCalcPlayTime));
            // Marked as background so a pending countdown does not keep the process alive.
            thrMain.IsBackground = true;
            thrMain.Start();
        }
        private void RunThreadCalcPlayTime()
        {
            CheckForIllegalCrossThreadCalls = false;
            try
            {
                // With 1 minute and 0 seconds, Judge blocks this thread for 60 one-second sleeps
                // before operation 2007 is posted.
                int minutes = 1;
                int seconds = 0;
                if (minutes != 0 || seconds != 0)
                {
                    Judge(ref minutes, ref seconds);
                    HttpResponseResult postAFDTaskOperation = FudaoBeApi.PostAFDTaskOperation(2007);
                    List<TakeOperatioResult> finaleObj = (List<TakeOperatioResult>)postAFDTaskOperation.finaleObj;
                    try
                    {
                        // The toast is shown only for an ok response whose result list is
                        // non-empty and whose first entry has rewardNum of 5 or less.
                        if (postAFDTaskOperation.CurrentErrorType == ErrorEnum.ok && finaleObj != null && finaleObj.Count != 0 && finaleObj[0].rewardNum <= 5)
                        {

                            // Invoke moves the toast work onto the UI thread; MeasureString gives
                            // the text size that ToastShowControl uses to size the toast.
                            Invoke(new EventHandler(delegate
                             {
                                 string text = string.Format("已观看1分钟，奖励2学分！");
                                 Graphics g = this.CreateGraphics();
                                 Font font = new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                 SizeF sizeF = g.MeasureString(text, font);
                                 ToastShowControl.ShowToast(ToastType.None, text, sizeF, Color.FromArgb(125, 0, 0, 0), Color.White, null, ShowLocation.CenterParent, 2);

                             }));

                        }

                    }
                    catch (Exception ex)
                    {
                        // 日志记录
                        LogManager.WriteError("RunThreadCalcPlayTimes时间错误" + ex.Message, ex);
                    }
                }

            }
            catch (Exception ex)
            {
                // 日志记录
                LogManager.WriteError("FudaoBeApi.PostAFDTaskOperation:REVIEW_PLAYBACK" + ex.Message, ex);
            }

        }
        /// <summary>
        /// 判断
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="seconds"></param>
        private void Judge(ref int minutes, ref int seconds)
        {
            // Blocks the calling thread until both counters have run below zero. Trace for 1:00:
            // minutes is non-zero and seconds is 0, so CountDown_Mintues lowers minutes to 0, sets
            // seconds to 59, and counts it down to -1 with 60 sleeps; minutes then becomes -1 and
            // the loop ends.
            try
            {
                while (minutes >= 0 && seconds >= 0)
                {
                    if (minutes != 0)
                    {
                        if (seconds <= 0)//表2分过倒数的时候
                        {
                            CountDown_Mintues(ref minutes, ref seconds);
                        }
                        else//表明正在倒数秒数
                        {
                            CountDown_Seconds(ref minutes, ref seconds);
                        }
                    }
                    else//表明是不足1分要倒数的时候
                    {
                        CountDown_Seconds(ref minutes, ref seconds);
                    }
                }
            }
            catch (Exception ex)
            {
                // 日志记录
                LogManager.WriteError("回放倒计时1分钟，时间格式不对" + ex.Message, ex);
            }
        }
        /// <summary>
        /// 分钟倒数 形参要赋给实参这里
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="seconds"></param>
        private void CountDown_Mintues(ref int minutes, ref int seconds)
        {
            // One minute is taken off first, and then each remaining minute, including minute 0,
            // is counted as a full 59-to-0 seconds countdown.
            minutes = minutes - 1;
            while (minutes >= 0)
            {
                seconds = 59;
                CountDown_Seconds(ref minutes, ref seconds);
                minutes = minutes - 1;
            }
        }
        /// <summary>
        /// 秒数倒数
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="seconds"></param>
        private void CountDown_Seconds(ref int minutes, ref int seconds)
        {
            // The loop runs seconds + 1 times, because it stops only at -1, so a value of 59
            // sleeps for 60 seconds.
            while (seconds >= 0)
            {
                Thread.Sleep(1000);//每隔一秒
                seconds = seconds - 1;
            }
            // While minutes are left, it goes back into the minute countdown, so the two methods
            // call each other until minutes reaches 0.
            if (minutes > 0)
            {
                CountDown_Mintues(ref minutes, ref seconds);
            }
        }

        /// <summary>
        /// Maps the selected text to a type code ("1,2,3" for all, "2", "1" or "3") and starts a
        /// fresh search. While a fetch is running it shows a toast and keeps the current list.
        /// </summary>
        public void playBackListSelect_ItemSelectedCallBack(object item)
        {
            // Cleared so that the first item of the new list always gets a header label.
            PlayBackVideoTime = "";
            // 工作线程是否忙
            if (GetPlayBackListWorker.IsBusy)
            {
                Global.ShowAlertForm(this, AlertType.Toast, "温馨提示", "正在获取回放视频列表，请稍后操作", "", "");
                return;
            }
            // 选中的值
            if (item.ToString() == ("全部"))//全部
            {
                ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event,
                                            StaticsEvent.kf_sphf_Bqb.ToString());
                // Controls and LabelNumber are cleared together so that the recorded header
                // indexes stay valid for the new list.
                fpanel_dataBody.Controls.Clear();//重刷页面
                LabelNumber.Clear();
                this.searchPlayBack("1,2,3");
                _curSearchType = "全部";
            }
            else if (item.ToString() == ("正式课"))//正式课
            {
                ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event,
                                            StaticsEvent.kf_sphf_Bzsk.ToString());
                fpanel_dataBody.Controls.Clear();//重刷页面
                LabelNumber.Clear();
                this.searchPlayBack("2");
                _curSearchType = "正式课";
            }
            else if (item.ToString() == ("试听课"))//试听课
            {
                ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event,
                                             StaticsEvent.kf_sphf_Bstk.ToString());
                fpanel_dataBody.Controls.Clear();//重刷页面
                LabelNumber.Clear();
                this.searchPlayBack("1");
                _curSearchType = "试听课";
            }
            else if (item.ToString() == ("答疑课"))//答疑课
            {
                ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(ValvoLia.StaticsMetaType.Event,
                                          StaticsEvent.kf_sphf_Bdyk.ToString());
                fpanel_dataBody.Controls.Clear();//重刷页面
                LabelNumber.Clear();
                this.searchPlayBack("3");
                _curSearchType = "答疑课";
            }

            SetFocus();

        }

        public void SetFocus()
        {
            fpanel_dataBody.Focus();
        }

        #region 私有方法



        /// <summary>
        /// 按类型搜索回放
        /// </summary>
        public void searchPlayBack(string type)
        {
            // A fresh request starts at offset 0 and asks for MaxPerRequestPage (13) items of the
            // given type.
            PlayBackDataRequestParam pram = new PlayBackDataRequestParam(0, MaxPerRequestPage, type.ToString());//发起一个请求Request
            RunGetPlayBackWork(pram);
        }

        /// <summary>
        /// 线程方法
        /// </summary>
        /// <param name="pram"></param>
        private void RunGetPlayBackWork(PlayBackDataRequestParam pram)
        {
            // A request that arrives while the worker is busy is dropped without notice.
            if (GetPlayBackListWorker.IsBusy)
            {
                return;
            }
            // The count shows the total carried by the request being sent. For a chained page that
            // is the total from the previous response; null or "0" shows "0".
            if (pram.total!= null && pram.total != "0")
            {
                playSumNum.Text = pram.total;
            }
            else
            {
                playSumNum.Text = "0";
            }
            GetPlayBackListWorker.RunWorkerAsync(pram);

        }

        #endregion

        private void fpanel_dataBody_MouseWheel(object sender, MouseEventArgs e)
        {
            // A null ScrollEventArgs is enough here because the scroll handler never reads it.
            fpanel_dataBody_Scroll(fpanel_dataBody, null);
        }
        private void fpanel_dataBody_Scroll(object sender, ScrollEventArgs e)
        {
            if (fpanel_dataBody.Controls.Count == 0)
            {
                return;
            }
            // Any control that has changed color is set back to white and redrawn.
            for (int i = 0; i < fpanel_dataBody.Controls.Count; i++)
            {
                if (fpanel_dataBody.Controls[i].BackColor != Color.White)
                {
                    fpanel_dataBody.Controls[i].BackColor = Color.White;
                    fpanel_dataBody.Controls[i].Invalidate(); //刷新ctl重绘
                }
            }

            // The first control's width and height are taken as the cell size. When it is a header
            // label sized to the panel width, num comes out as 1.
            int num = fpanel_dataBody.Width / fpanel_dataBody.Controls[0].Width;

            // 滚动到底部时加载
            if (fpanel_dataBody.VerticalScroll.Value + fpanel_dataBody.VerticalScroll.LargeChange >
                    (fpanel_dataBody.Controls.Count / num) * fpanel_dataBody.Controls[0].Height)
            {
                // 是否有剩余数据
                if (remainlist.Count > this.loadNumAtOneTime)
                {
                    this.AddPlayBackVidioToList(remainlist, true);
                }
                else
                {
                    // 是否查询到最后一页
                    if (this.curRequestParam != null && this.curRequestParam.HasQueryAll == false)
                    {
                        this.curRequestParam.PlayBackResult = null;
                        // As in the completion handler, start counts the play items, not the headers.
                        this.curRequestParam.start = fpanel_dataBody.Controls.Count - LabelNumber.Count; // 起始
                        this.RunGetPlayBackWork(this.curRequestParam);
                    }
                }
            }
        }

        private void PlayBackFrm_Load(object sender, EventArgs e)
        {
            this.playBackListSelect.ItemSelectedCallBack += (s) =>
            {
                foreach (CourseType w in Enum.GetValues(typeof(CourseType)))
                {
                    if (w.GetDescription(true) == s.ToString())
                    {
                        break;
                    }
                }
            };

            // The selector's entries are the descriptions of every CourseType value, in enum
            // order.
            List<object> courses = new List<object>();
            foreach (CourseType w in Enum.GetValues(typeof(CourseType)))
            {
                courses.Add(w.GetDescription(true));
            }
            this.playBackListSelect.AddPlayBackTypeToList(courses);

        }

        /// <summary>
        /// Resizes every header label to this control's width minus 150. Each entry in LabelNumber
        /// is expected to index a Label in the panel.
        /// </summary>
        private void panel_top_Resize(object sender, EventArgs e)
        {
            if (LabelNumber.Count() > 0)
            {
                for (int i = 0; i < LabelNumber.Count(); i++)
                {

                    Label labler = fpanel_dataBody.Controls[LabelNumber[i]] as Label;
                    labler.Width = this.Width - 150;

                }
            }


        }
    }
}
