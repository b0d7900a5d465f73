/*
 * Collects statistics log entries in memory, batches them, writes each batch to a JSON file and
 * uploads those files on a timer. Callers go through SendLogMsg or AddNewStaticsLogMeta, which
 * only enqueue under LockQueueData. The shared Instance owns a 10-second timer whose tick first
 * drains that queue into the current batch, then uploads every queued file. A batch is written out
 * when a new entry finds it missing, belonging to another user, or older than 60 seconds. JSON
 * files already in the folder are queued for upload when the instance is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Timers;
using BralaRio.UtilityHelper;

namespace BralaRio.ValvoLia
{
    /// <summary>
    /// 统计日志优化record
    /// </summary>
    public class StaticLogInfoBll : IDisposable
    {
        #region LogType
        /// <summary>
        /// FenvaTixStaticLog passes the Description text of a value, not its number, as the log
        /// type string, so renaming a Description changes what reaches the server.
        /// </summary>
        public enum LogType
        {
            /// <summary>
            /// gate服务器
            /// </summary>
            [Description("gate")]
            LogType_Gate = 0,
            /// <summary>
            /// 画板
            /// </summary>
            [Description("liveroom")]
            LogType_LiverRoom = 1,
            /// <summary>
            /// 动作
            /// </summary>
            [Description("action")]
            LogType_Action = 2,
            /// <summary>
            /// 学生用户日志
            /// </summary>
            [Description("userloginfo")]
            LogType_UserLog = 3,
            /// <summary>
            /// synerel_be服务器
            /// </summary>
            [Description("synerel_be")]
            LogType_synerel_be = 4,
            /// <summary>
            /// 声网
            /// </summary>
            [Description("agora")]
            LogType_Agora = 5
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// Guards metaQueue, which callers fill and the timer thread drains.
        /// </summary>
        public static object LockQueueData = new object();
        /// <summary>
        /// Guards enqueue and dequeue on uploadJsonFileQueue, which DoSaveLogInfo fills and the
        /// timer tick empties.
        /// </summary>
        public static object LockFileListData = new object();

        /// <summary>
        /// 最小更新数据时间间隔，即上传时间间隔
        /// </summary>
        double UploadTimeThreshold = 60*1000;//单位毫秒,60s

        /// <summary>
        /// 数据时间间隔
        /// </summary>
        private const int TIME_TICK_RUN_THRESH = 10 * 1000;//10s

        /// <summary>
        /// 用于单例
        /// </summary>
        static StaticLogInfoBll instance = null;

        /// <summary>
        /// 日志数据队列
        /// </summary>
        Queue<LogStaticsMeta> metaQueue = new Queue<LogStaticsMeta>();

        /// <summary>
        /// 日志文件队列
        /// </summary>
        Queue<string> uploadJsonFileQueue = new Queue<string>();

        /// <summary>
        /// 定时器
        /// </summary>
        System.Timers.Timer staticTicker;

        /// <summary>
        /// 当前日志文件数据
        /// </summary>
        BaseLogInfo curBaseMeta = null;

        #endregion

        #region  Properties
        /// <summary>
        /// 获取日志数据管理实例
        /// </summary>
        /// <returns></returns>
        public static StaticLogInfoBll Instance
        {
            get
            {
                // The instance, and with it the timer, is built on first access; after Dispose
                // clears instance, the next access builds a fresh one.
                if (instance == null)
                {
                    instance = new StaticLogInfoBll();
                }
                return instance;
            }
        }
        private int MetaQueueCount
        {
            get
            {
                lock (LockQueueData)
                {
                    return this.metaQueue.Count;
                }
            }
        }
        /// <summary>
        /// 数据文件保存路径
        /// </summary>
        /// <returns></returns>
        public string LogInfoFileSaveRootPath
        {
            get
            {
                // The folder is StaticlogInfo under SysSettingBll.g_AifudaoRunningRootPath; every
                // read checks for it and creates it when missing, so callers can write into the
                // returned path directly.
                string JsonFileDir = Path.Combine(SysSettingBll.g_AifudaoRunningRootPath, "StaticlogInfo");  
                if (!Directory.Exists(JsonFileDir))
                {
                    FileHelper.CreateDir(JsonFileDir);
                    FileHelper.AddSecurityControll2Folder(JsonFileDir);
                }
                return JsonFileDir;
            }
        }
        /// <summary>
        /// 记录保存到本地后的文件地址
        /// </summary>
        /// <returns></returns>
        public string localsavefullpath { get; set; }
        #endregion

        #region  文件队列、数据队列
        /// <summary>
        /// 添加一个日志记录到队列中
        /// </summary>
        /// <param name="meta"></param>
        private void AddMetaQueue(LogStaticsMeta meta)
        {
          
            lock (LockQueueData)
            {
                this.metaQueue.Enqueue(meta);
            }
        }
        /// <summary>
        /// 获取一个日志记录信息
        /// </summary>
        /// <returns></returns>
        private LogStaticsMeta GetMetaFromQueue()
        {
            LogStaticsMeta meta = null;
            lock (LockQueueData)
            {
                try
                {
                    // Returns null on an empty queue instead of letting Dequeue throw.
                    if (metaQueue.Count > 0)
                    {
                        meta = metaQueue.Dequeue();
                    }

                }
                catch
                {
                }
            }
            return meta;
        }
        #endregion

     
        #region 构造函数
        public StaticLogInfoBll()
        {
            // Starts a repeating 10-second timer that fires on a thread-pool thread, so
            // staticTicker_Tick runs alongside callers that are still enqueuing.
            if (staticTicker == null)
            {
                staticTicker = new System.Timers.Timer(TIME_TICK_RUN_THRESH);
                staticTicker.Elapsed += new System.Timers.ElapsedEventHandler(staticTicker_Tick); 
                staticTicker.AutoReset = true;
                staticTicker.Enabled = true;
                staticTicker.Start();
            }

            this.uploadJsonFileQueue = new Queue<string>();
            this.metaQueue = new Queue<LogStaticsMeta>();
            try
            {
                // Queues JSON files already in the folder, such as batches whose upload did not
                // succeed, so the first tick sends them; a failure here is only logged and the
                // instance still works.
                string[] jsonFileList = Directory.GetFiles(this.LogInfoFileSaveRootPath);
                foreach (string fullfilepath in jsonFileList)
                {
                    // The extension is compared exactly and case-sensitively, so a file ending in
                    // .JSON is not queued.
                    if (Path.GetExtension(fullfilepath) == ".json")
                    {
                        this.uploadJsonFileQueue.Enqueue(fullfilepath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("StaticLogInfoBll获取json文件入队失败：" + ex.Message, ex);
            }
        }
        #endregion
       
        #region 定时器

        /// <summary>
        /// Flag for staticTicker_Tick: 1 while a tick runs, 0 otherwise, swapped atomically with
        /// Interlocked.Exchange.
        /// </summary>
        private int inTimer = 0;
        /// <summary>
        /// 定时执行任务
        /// </summary>
        private void staticTicker_Tick(object sender,System.Timers.ElapsedEventArgs e)
        {
            //如果上次任务尚未执行完，则return
            if (System.Threading.Interlocked.Exchange(ref inTimer, 1) != 0)
            {
                // A tick that fires while the previous one is still working is skipped, not
                // queued, so slow uploads never overlap.
                return;
            } 
   
            //1、执行保存文件
            while (this.MetaQueueCount>0)
            {
                // Each entry goes through SetStaticsMeta, which may write the current batch to a
                // file first, so files are produced here on the timer thread.
                LogStaticsMeta onemeta = GetMetaFromQueue();
                SetStaticsMeta(onemeta);
            }     
            //2、上传日志文件
            while (this.uploadJsonFileQueue.Count >= 1)
            {
                string jsonFileFullPath = "";
                try
                {
                    lock (LockFileListData)
                    {
                        // Only the dequeue is locked; the upload runs outside the lock so
                        // DoSaveLogInfo can keep enqueuing meanwhile.
                        jsonFileFullPath = uploadJsonFileQueue.Dequeue();
                    }
                    // The path is not re-queued whatever the result: a file that stays on disk is
                    // found again only by a new instance's constructor scan.
                    DoUpoadLogInfo(jsonFileFullPath, false);
                }
                catch (Exception ex)
                {
                    LogManager.WriteError("staticTicker_Tick启动后定时器执行任务失败"+ex.Message, ex);
                }
            }

            System.Threading.Interlocked.Exchange(ref inTimer, 0);
        }
        #endregion



        #region 统计优化version2

        /// <summary>
        ///创建新的baselog到list中
        /// </summary>
        public void CreateNewBaseLogStaticsMeta()
        {
            //保存
            if(curBaseMeta!=null)
            {
                // Writes the finished batch and queues its file for upload before replacing it; an
                // empty batch writes nothing.
                DoSaveLogInfo(curBaseMeta);
            }
            curBaseMeta = new BaseLogInfo();
        }
        /// <summary>
        /// 新的日志数据
        /// </summary>
        /// <param name="meta"></param>
        public void AddNewStaticsLogMeta(LogStaticsMeta meta)
        {
            // Null entries stop here, so the queue never holds null.
            if (meta == null)
            {
                return;
            }
            AddMetaQueue(meta);
        }
        /// <summary>
        /// 设置本次数据
        /// </summary>
        /// <param name="meta"></param>
        private void SetStaticsMeta(LogStaticsMeta meta, bool isforcesave = false)
        {
            // Forced save: the entry joins the current batch, which is written at once and
            // replaced; with no current batch the entry takes the normal path below.
            if (isforcesave == true && curBaseMeta != null)
            {
                curBaseMeta.log.Add(meta);
                CreateNewBaseLogStaticsMeta();
                return;
            }
            // The old batch is closed before adding, so the triggering entry starts the new batch.
            if (NeedCreateNewBaseStatics())
            {
                //先保存数据
                CreateNewBaseLogStaticsMeta();
            }
            //添加记录
            curBaseMeta.log.Add(meta);
        }
        /// <summary>
        /// 是否创建新的数据文件,如果创建，把项保存到文件中
        /// </summary>
        /// <returns></returns>
        private bool NeedCreateNewBaseStatics()
        {
            //1，判断当前数据是否为空
            if (curBaseMeta == null)
            {
                return true;
            }
            //2、判断用户Id
            if (Global.g_userName != null && Global.g_userName != curBaseMeta.baseinfo.userId)
            {
                // A user change closes the batch so each file holds one userId; a null g_userName
                // never forces a split.
                return true;
            }
            //3、判断时间差(超过60S)
            if (TimeHelper.GetTwoTimeDiffMS(new DateTime(curBaseMeta.baseinfo.createtime,DateTimeKind.Local), DateTime.Now) > UploadTimeThreshold)
            {
                // Example: a batch created at 10:00:00 getting an entry at 10:01:05 is 65,000 ms
                // old, above the 60,000 threshold, so it closes. createtime is read as ticks here.
                return true;
            }
            // Age is only checked when an entry arrives, so a quiet batch stays in memory until
            // the next entry or a call to CreateNewBaseLogStaticsMeta.
            return  false;
        }
        /// <summary>
        /// 把信息保存到本地文件中
        /// </summary>
        /// <param name="basemeta"></param>
        private void DoSaveLogInfo(BaseLogInfo basemeta)
        {
            if (basemeta == null || basemeta.log == null || basemeta.log.Count == 0)
            {
                return;
            }
            // The name comes from baseinfo.JsonLogFileName; localsavefullpath keeps only the
            // latest saved path.
            localsavefullpath = Path.Combine(this.LogInfoFileSaveRootPath, basemeta.baseinfo.JsonLogFileName);
            try
            {
                //1、如果文件夹不存在，创建
                string savedirname = Path.GetDirectoryName(this.localsavefullpath);
                FileHelper.CreateDir(savedirname);
                //2、写入数据
                if (JsonHelper.SerializeObjectToJsonFile(basemeta, this.localsavefullpath))
                {
                    //3、写入队列
                    lock (LockFileListData)
                    {
                        // Only a successful write is queued; if SerializeObjectToJsonFile returns
                        // false the batch is not queued or retried.
                        uploadJsonFileQueue.Enqueue(localsavefullpath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("DoSaveLogInfo执行统计数据上传失败"+ex.Message, ex);
            }
        }
        /// <summary>
        /// 执行本地文件上传
        /// </summary>
        /// <param name="jsonfullpath"></param>
        /// <returns></returns>
        public bool DoUpoadLogInfo(string jsonfullpath,bool bPatch)
        {
            if (string.IsNullOrEmpty(jsonfullpath))
            {
                return false;
            }
            //如果文件不存在，return
            if (!File.Exists(jsonfullpath) || FileHelper.IsFileInUse(jsonfullpath))
            {
                return false;
            }
            Console.WriteLine("【DoUpoadLogInfo】执行日志文件上传...");

            try
            {
                //1、从文件中反序列发数据
                BaseLogInfo okinfo = JsonHelper.DeserializeJsonFileToObject<BaseLogInfo>(jsonfullpath);
                if (okinfo == null || okinfo.log == null || okinfo.log.Count == 0)
                {
                    return false;
                }
                //2、上传本地记录
                //3、如果上传成功，删除文件
                SynerelApi.HttpResponseResult result = SynerelApi.TeacherFlatApi.PostStaticsLogInfo(okinfo, bPatch);
                // The file is deleted only when the server reports SUCCESS; any other result
                // leaves it in the folder.
                if (result.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS)
                {
                    File.Delete(jsonfullpath);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("日志信息文件执行上传DoUpoad"+ex.Message, ex);
                return false;
            }
            // True means no exception occurred, not that the server accepted the upload.
            return true;
        }

        /// <summary>
        /// 文件是否大于3K
        /// </summary>
        /// <param name="filefullpath"></param>
        /// <returns></returns>
        private bool IsJsonLogSizeTooBig(string filefullpath)
        {
            FileInfo myFile = new FileInfo(filefullpath);
            if (!myFile.Exists)
            {
                return false;
            }
            // Bytes over 1024 give kilobytes: 3,500 bytes is about 3.42 and counts as too big,
            // while 3,072 bytes is exactly 3.0 and does not, as the test is strictly greater.
            float fileLen = myFile.Length/1024.0f;
            if (fileLen > 3)/*超过3K，记录*/
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 记录函数
        public void SendLogMsg(string logTypestr, string msg)
        {
            try
            {
                // Each call becomes one entry; network stays unset when Global.g_deviceinfo is
                // null.
                LogStaticsMeta oneMeta = new LogStaticsMeta();
                if (Global.g_deviceinfo != null)
                {
                    oneMeta.network = Global.g_deviceinfo.Network;
                }
                // Local millisecond timestamp shifted by UdpHelper.Instance.timeDiff.
                oneMeta.time = TimeHelper.GetTimeStampMs(DateTime.Now)+UdpHelper.Instance.timeDiff;
                oneMeta.sessionId = Global.g_sessionId;
                oneMeta.logType = logTypestr;
                oneMeta.msg = msg;
                // Enqueues on the shared Instance, not on this object; saving and uploading happen
                // only on a later tick.
                StaticLogInfoBll.Instance.AddNewStaticsLogMeta(oneMeta);
            }
            catch (Exception e)
            {
                LogManager.WriteError("SendLogMsg Exception:" + e.Message, e);
                Console.WriteLine(string.Format("【ERROR】SendLogMsg Exception:{0}", e.Message.ToString()));
            }
        }
        #endregion
        #region 析构函数


        /// <summary>
        /// Stops and releases the timer; queued entries and the current batch are not written by
        /// this method.
        /// </summary>
        public void Dispose()
        {
            if (staticTicker != null)
            {
                staticTicker.AutoReset = false;
                staticTicker.Enabled = false;
                staticTicker.Stop();
                staticTicker.Dispose();
                staticTicker = null;
            }
            // The next Instance access then creates a new object, with a new timer and a fresh
            // folder scan.
            instance = null;
        }
        #endregion
    }
}
