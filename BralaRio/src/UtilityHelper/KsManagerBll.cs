/*
 * Uploads local files to a cloud object store and resolves each stored object to a URL. Every
 * public upload method first fetches a KsConfig from the backend (the teacher API or FudaoBeApi,
 * chosen by Global.utype) for a key prefix, then builds a remote key and sends the file with
 * UploadFileByHttpDirectly as a multipart POST carrying the config's access key, policy and
 * signature. After a successful post it asks the same backend's PostUrls to turn "/bucket/key"
 * into a URL, returned through a ref parameter. MultiTaskBll lets several worker threads drain a
 * queue guarded by one static lock, and UploadFilesHelper uses it to upload a list of
 * UploadFileMeta items in parallel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using cn.ksyun.kss;
using System.IO;
using BralaRio.SynerelApi;
using System.Collections.Specialized;
using System.Net;
using System.Threading;
using System.Runtime.CompilerServices;
namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// 金山云图片管理器
    /// </summary>
    public class KsManagerBll
    {
        /// <summary>
        /// Receives upload progress from UploadFileByHttpDirectly as a fraction from 0 to 1; the
        /// returned double is not used by the caller.
        /// </summary>
        public delegate double RateHandler(double rate);
        static String id = "YOUR_ACCESS_KEY_ID";
        static String val = "YOUR_SECRET_ACCESS_KEY";
        /// <summary>
        /// Passed as the bucket to the KsCloudStore built below; the HTTP upload paths use
        /// ksconfig.bucket instead.
        /// </summary>
        static string BacketName = "prc";
        private static KsCloudStore _KsClouStoreInstance;
        /// <summary>
        /// Endpoint cache filled from configuration on the first read of KsClouStoreInstance.
        /// </summary>
        private static List<string> EnpointList = new List<string>();
        public static KsCloudStore KsClouStoreInstance
        {
            get
            {
                // The store is built on first access and the same instance is returned afterwards;
                // the endpoint list is read only at that point.
                if (_KsClouStoreInstance == null)
                {
                    if (EnpointList == null || EnpointList.Count == 0)
                    {
                        EnpointList = new List<string>();
                        string endpoints = ConfigurationHelper.getSetting("KsEndPointList");
                        if (!String.IsNullOrEmpty(endpoints))
                        {
                            // Entries may be separated by commas or semicolons and empty entries
                            // are dropped, so "a,,b;c" yields a, b and c.
                            string[] manyEndpoints = endpoints.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                            EnpointList.AddRange(manyEndpoints);
                        }
                    }
                    if (EnpointList.Count == 0)
                    {
                        // Fallback endpoint used when the setting is missing or has no non-empty
                        // entries.
                        EnpointList.Add("http://kss.ksyun.com");
                    }
                    // Only the first endpoint in the list is used.
                    _KsClouStoreInstance = new KsCloudStore(id, val, KsManagerBll.BacketName, KsManagerBll.EnpointList[0]);
                }
                return KsManagerBll._KsClouStoreInstance;

            }
        }

        public static KsConfig _UploadImgKsConfig = null;

        /// <summary>
        /// 获取金山云的配置
        /// </summary>
        /// <returns></returns>
        public static KsConfig GetKsConfig(string prekey = "")
        {
            KsConfig ksconfig = null;
            try
            {
                // A fresh config is requested on every call, with nothing cached. The prefix is
                // passed through unchanged, for example "chatimg_pc/" from UploadImageAndGetUrl.
                HttpResponseResult hrr = new HttpResponseResult();
                if (Global.utype == UserType.teacher)
                {
                    hrr = TeacherFlatApi.GetKsConfig(prekey);
                }
                else
                {
                    hrr = FudaoBeApi.GetKsConfig(prekey);
                }

                // A config is returned only when the backend reports success and supplies an
                // object; any other response leaves ksconfig null.
                if (hrr.CurrentErrorType == ErrorType.Right && hrr.finaleObj != null)
                {
                    ksconfig = (KsConfig)hrr.finaleObj;
                    // Stamps the local time at which this config was received.
                    ksconfig.refreshTime = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into null, so callers treat them the same as a
                // backend error.
                LogManager.WriteError(ex.Message, ex);
                ksconfig = null;
            }
            return ksconfig;
        }
        /// <summary>
        /// 上传图片并且获取对应的地址
        /// </summary>
        /// <param name="imgfullpath"></param>
        /// <param name="url"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool UploadImageAndGetUrl(string imgfullpath, ref string url, ref string msg)
        {
            // Chat images always use the fixed "chatimg_pc/" prefix.
            KsConfig ksconfig = GetKsConfig("chatimg_pc/");
            if (ksconfig == null)
            {
                msg = "获取金山云配置失败";
                return false;
            }
            // The name is the local time to the second, a dash, the user name and ".jpeg", so two
            // uploads by the same user within one second get the same name.
            string filename = DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + Global.g_userName + ".jpeg";
            return UploadFile(ksconfig, imgfullpath, filename, ref url, ref msg);
        }

        /// <summary>
        /// 上传图片至金山云
        /// </summary>
        /// <param name="filePath">本地图片路径</param>
        /// <param name="filename">上传后的文件名</param>
        /// <param name="url">返回的地址</param>
        /// <param name="msg">错误信息</param>
        /// <returns>是否上传成功</returns>
        public static bool UploadFile(string filePath, string filename, ref string url, ref string msg)
        {
            // Uses the default empty prefix; a null config is reported by the overload below.
            KsConfig ksconfig = GetKsConfig();
            return UploadFile(ksconfig, filePath, filename, ref url, ref msg);
        }
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="ksconfig"></param>
        /// <param name="filePath"></param>
        /// <param name="filename"></param>
        /// <param name="url"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool UploadFile(KsConfig ksconfig, string filePath, string filename, ref string url, ref string msg)
        {
            // Callers may pass the unchecked result of GetKsConfig, so null is handled here with a
            // config-failure message.
            if (ksconfig == null)
            {
                msg = "获取金山云配置失败";
                return false;
            }
            // Prefix and name are joined with an underscore, not a slash: prefix "p" and name
            // "a.jpeg" give the key "p_a.jpeg".
            string filekey = ksconfig.keyPrefix + "_" + filename;
            try
            {
                // The key names the stored object, while filename only appears in the multipart
                // file header.
                bool bret = UploadFileByHttpDirectly(ksconfig, filePath, filekey, filename);
                if (bret)
                {
                    //获取转换后的url
                    KsPostUrlsData post_ksdata = new KsPostUrlsData();
                    post_ksdata.keys = new List<string>();
                    // The backend takes "/bucket/key" paths; with bucket "b" and key "p_a.jpeg"
                    // this sends "/b/p_a.jpeg", and only the first URL returned is used.
                    post_ksdata.keys.Add(string.Format("/{0}/{1}", ksconfig.bucket, filekey));
                    HttpResponseResult rs_data = new HttpResponseResult();
                    if (Global.utype == UserType.teacher)
                    {
                        rs_data = TeacherFlatApi.PostUrls(post_ksdata);
                    }
                    else
                    {
                        rs_data = FudaoBeApi.PostUrls(post_ksdata);
                    }
                    // If PostUrls reports an error or returns no object, neither branch returns,
                    // so control reaches the final return false with msg left unchanged.
                    if (rs_data.CurrentErrorType == ErrorType.Right && rs_data.finaleObj != null)
                    {
                        KsToUrlData ksdata = (KsToUrlData)rs_data.finaleObj;
                        if (ksdata != null && ksdata.urls != null && ksdata.urls.Count > 0)
                        {
                            url = ksdata.urls[0];
                            return true;
                        }
                        else
                        {
                            msg = "获取转换后的urls失败";
                            return false;
                        }
                    }
                }
                else
                {
                    msg = "图片上传金山云失败";
                    return false;
                }
            }
            catch (Exception exp)
            {
                // Exceptions from the upload or from the result cast set msg, are logged, and end
                // in the shared false return.
                msg = "图片上传金山云失败";
                LogManager.WriteError("图片上传金山云失败：" + exp.Message, exp);
            }
            return false;
        }


        /// <summary>
        /// Stores the file under a random GUID name that keeps the original extension, reports
        /// progress through progresshandler and uses an 8000 ms request timeout.
        /// </summary>
        public static bool UpLoadResourceFileAndGetUrl(string resourcefilefullpath, ref string url, ref string msg, string filename, string ksconfig_pc, KsManagerBll.RateHandler progresshandler = null)
        {
            KsConfig ksconfig = GetKsConfig(ksconfig_pc);
            if (ksconfig == null)
            {
                msg = "获取金山云配置失败";
                return false;
            }
            string fileremotekey = "";
            // Only the extension of filename is kept: "notes.pdf" becomes "<guid>.pdf", and a name
            // with no extension gets none.
            string destfilename = System.Guid.NewGuid().ToString() + Path.GetExtension(filename);
            // Joins prefix and name with exactly one slash, so "res/" and "res" both give
            // "res/<name>". A null keyPrefix throws here, before the try, so the exception reaches
            // the caller.
            if (ksconfig.keyPrefix.EndsWith("/"))
            {
                fileremotekey = ksconfig.keyPrefix + destfilename;
            }
            else
            {
                fileremotekey = ksconfig.keyPrefix + "/" + destfilename;
            }
            try
            {
                // Progress callbacks run during the body write, before the response is read.
                bool bret = UploadFileByHttpDirectly(ksconfig, resourcefilefullpath, fileremotekey, destfilename, progresshandler, 8000);
                if (bret)
                {
                    //获取转换后的url
                    KsPostUrlsData post_ksdata = new KsPostUrlsData();
                    post_ksdata.keys = new List<string>();
                    post_ksdata.keys.Add(string.Format("/{0}/{1}", ksconfig.bucket, fileremotekey));
                    HttpResponseResult rs_respdata = new HttpResponseResult();

                    if (Global.utype == UserType.teacher)
                    {
                        rs_respdata = TeacherFlatApi.PostUrls(post_ksdata);
                    }
                    else
                    {
                        rs_respdata = FudaoBeApi.PostUrls(post_ksdata);
                    }
                    if (rs_respdata.CurrentErrorType == ErrorType.Right && rs_respdata.finaleObj != null)
                    {
                        KsToUrlData ksurldata = (KsToUrlData)rs_respdata.finaleObj;
                        if (ksurldata != null && ksurldata.urls != null && ksurldata.urls.Count > 0)
                        {
                            url = ksurldata.urls[0];
                            return true;
                        }
                        else
                        {
                            msg = "获取转换后的urls失败";
                            return false;
                        }
                    }
                }
                else
                {
                    msg = "资源文件上传金山云失败";
                    return false;
                }
            }
            catch (Exception exp)
            {
                msg = "资源文件上传金山云失败";
                LogManager.WriteError("资源文件上传失败：" + exp.Message, exp);
            }
            return false;
        }

        /// <summary>
        /// Same flow as UpLoadResourceFileAndGetUrl but with no progress callback, plus an info log
        /// when URL conversion returns no URLs.
        /// </summary>
        public static bool UpLoadMultiFileAndGetUrl(string resourcefilefullpath, ref string url, ref string msg, string filename, string ksconfig_pc)
        {
            KsConfig ksconfig = GetKsConfig(ksconfig_pc);
            if (ksconfig == null)
            {
                msg = "获取金山云配置失败";
                return false;
            }
            string fileremotekey = "";
            string destfilename = System.Guid.NewGuid().ToString() + Path.GetExtension(filename);
            if (ksconfig.keyPrefix.EndsWith("/"))
            {
                fileremotekey = ksconfig.keyPrefix + destfilename;
            }
            else
            {
                fileremotekey = ksconfig.keyPrefix + "/" + destfilename;
            }
            try
            {
                bool bret = UploadFileByHttpDirectly(ksconfig, resourcefilefullpath, fileremotekey, destfilename, null, 8000);
                if (bret)
                {
                    //获取转换后的url
                    KsPostUrlsData post_ksdata = new KsPostUrlsData();
                    post_ksdata.keys = new List<string>();
                    post_ksdata.keys.Add(string.Format("/{0}/{1}", ksconfig.bucket, fileremotekey));
                    HttpResponseResult rs_respdata = new HttpResponseResult();

                    if (Global.utype == UserType.teacher)
                    {
                        rs_respdata = TeacherFlatApi.PostUrls(post_ksdata);
                    }
                    else
                    {
                        rs_respdata = FudaoBeApi.PostUrls(post_ksdata);
                    }
                    if (rs_respdata.CurrentErrorType == ErrorType.Right && rs_respdata.finaleObj != null)
                    {
                        KsToUrlData ksurldata = (KsToUrlData)rs_respdata.finaleObj;
                        if (ksurldata != null && ksurldata.urls != null && ksurldata.urls.Count > 0)
                        {
                            url = ksurldata.urls[0];
                            return true;
                        }
                        else
                        {
                            msg = "获取转换后的urls失败";
                            // This log line is the only place a failed URL conversion is recorded,
                            // because the method does not throw.
                            LogManager.WriteInfo("资源文件(选择多个文件)上传至金山云:获取转换后的urls失败");
                            return false;
                        }
                    }
                }
                else
                {
                    msg = "资源文件上传金山云失败";
                    return false;
                }
            }
            catch (Exception exp)
            {
                msg = "资源文件上传金山云失败";
                LogManager.WriteError("资源文件上传失败：" + exp.Message, exp);
            }
            return false;
        }

        /// <summary>
        /// 上传文件（显示上传进度）
        /// </summary>
        /// <param name="resourcefilefullpath"></param>
        /// <param name="url"></param>
        /// <param name="msg"></param>
        /// <param name="filename"></param>
        /// <param name="ksconfig_pc"></param>
        /// <returns></returns>
        public static bool UpLoadFileAndGetUrl(string resourcefilefullpath, ref string url, ref string msg, string filename, string ksconfig_pc)
        {
            KsConfig ksconfig = GetKsConfig(ksconfig_pc);
            if (ksconfig == null)
            {
                msg = "获取金山云配置失败";
                return false;
            }
            string fileremotekey = "";
            // The caller's filename is used as is, so uploading the same name under the same
            // prefix writes to the same key.
            string destfilename = filename;
            if (ksconfig.keyPrefix.EndsWith("/"))
            {
                fileremotekey = ksconfig.keyPrefix + destfilename;
            }
            else
            {
                fileremotekey = ksconfig.keyPrefix + "/" + destfilename;
            }
            try
            {
                // Uses a 30000 ms timeout instead of the 8000 ms default used by the other paths.
                bool bret = UploadFileByHttpDirectly(ksconfig, resourcefilefullpath, fileremotekey, destfilename, null, 30000);
                if (bret)
                {
                    //获取转换后的url
                    KsPostUrlsData post_ksdata = new KsPostUrlsData();
                    post_ksdata.keys = new List<string>();
                    post_ksdata.keys.Add(string.Format("/{0}/{1}", ksconfig.bucket, fileremotekey));
                    HttpResponseResult rs_respdata = new HttpResponseResult();

                    if (Global.utype == UserType.teacher)
                    {
                        rs_respdata = TeacherFlatApi.PostUrls(post_ksdata);
                    }
                    else
                    {
                        rs_respdata = FudaoBeApi.PostUrls(post_ksdata);
                    }
                    if (rs_respdata.CurrentErrorType == ErrorType.Right && rs_respdata.finaleObj != null)
                    {
                        KsToUrlData ksurldata = (KsToUrlData)rs_respdata.finaleObj;
                        if (ksurldata != null && ksurldata.urls != null && ksurldata.urls.Count > 0)
                        {
                            url = ksurldata.urls[0];
                            return true;
                        }
                        else
                        {
                            // Messages start with the file name so a batch caller such as
                            // UploadFilesHelper can tell which file failed.
                            msg = filename + "获取转换后的urls失败";
                            return false;
                        }
                    }
                }
                else
                {
                    msg = filename + "文件上传金山云失败";
                    return false;
                }
            }
            catch (Exception exp)
            {
                msg = filename + "文件上传金山云失败";
                // The logged text is the file-specific msg followed by the exception message.
                LogManager.WriteError(msg + exp.Message, exp);
            }
            return false;
        }

        /// <summary>
        /// 直接采用http上传文件
        /// </summary>
        public static bool UploadFileByHttpDirectly(KsConfig ksconfig, string filefullpath, string filekey, string filename, KsManagerBll.RateHandler progresshandler = null, int timeout = 8000)
        {
            // Rejects a missing config, path or key before any request is built.
            if (ksconfig == null || String.IsNullOrEmpty(filefullpath) || String.IsNullOrEmpty(filekey))
            {
                return false;
            }
            // Each part delimiter is "--" plus this string, and the body ends with it plus a
            // trailing "--", as multipart/form-data requires.
            string boundary = "9431149156168";
            string host = ksconfig.host;
            if (!host.StartsWith("http://"))
            {
                host = "http://" + host;
            }

            // The POST goes to the host root; the object key travels as the "key" form field.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(host);
            request.ContentType = "multipart/form-data;boundary=" + boundary;
            request.Method = "POST";
            request.Accept = "*/*";
            request.KeepAlive = true;
            request.Headers.Add("Accept-Language", "zh-cn");
            request.Timeout = timeout;

            request.Credentials = CredentialCache.DefaultCredentials;
            // The whole body is assembled in memory first so ContentLength can be set before the
            // request stream is opened.
            Stream stream = new MemoryStream();
            try
            {
                // When the file does not exist, no request is sent and false is returned.
                if (System.IO.File.Exists(filefullpath))
                {
                    // The "--" is added once here, and every template below relies on it.
                    boundary = "--" + boundary;
                    string formdataTemplate = boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}\r\n";
                    NameValueCollection nvc = new NameValueCollection();
                    // These form fields are written before the file part, in the order they are
                    // added: key, KSSAccessKeyId, Policy, then Signature.
                    nvc.Add("key", filekey);
                    nvc.Add("KSSAccessKeyId", ksconfig.ak);
                    nvc.Add("Policy", ksconfig.policy);
                    nvc.Add("Signature", ksconfig.signature);
                    foreach (string key in nvc.Keys)
                    {
                        string formitem = string.Format(formdataTemplate, key, nvc[key]);
                        byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                        stream.Write(formitembytes, 0, formitembytes.Length);
                    }

                    // The file part carries the display filename and a generic binary content
                    // type.
                    string headerTemplate = boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";filename=\"{1}\"\r\nContent-Type:application/octet-stream\r\n\r\n";
                    string responsHead = string.Format(headerTemplate, "file", filename);
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(responsHead);
                    stream.Write(bytes, 0, bytes.Length);
                    //申明一个接收Byte数组数据
                    FileStream fslocalFile = new FileStream(filefullpath, FileMode.Open, FileAccess.Read);
                    byte[] filebytes = new byte[1024];
                    int filecontentbytes = 0;
                    FileInfo fi = new FileInfo(filefullpath);
                    // Copies the file into the memory buffer 1024 bytes at a time until Read
                    // returns 0.
                    while ((filecontentbytes = fslocalFile.Read(filebytes, 0, filebytes.Length)) != 0)
                    {
                        stream.Write(filebytes, 0, filecontentbytes);
                    }
                    fslocalFile.Close();
                    // Closes the file part, adds a "submit" field, then writes the closing
                    // delimiter.
                    byte[] footer = System.Text.Encoding.UTF8.GetBytes("\r\n\n" + boundary + "\r\nContent-Disposition: form-data; name=\"submit\"\r\n\n" + "Upload to KS3\r\n" + boundary + "--");
                    stream.Write(footer, 0, footer.Length);
                    // ContentLength must be set before GetRequestStream is called.
                    request.ContentLength = stream.Length;
                    Stream requstStream = request.GetRequestStream();

                    stream.Position = 0L;
                    byte[] tempBuffer = new byte[stream.Length];
                    stream.Read(tempBuffer, 0, tempBuffer.Length);
                    stream.Close();
                    // The body is sent in 100 equal slices plus a remainder. With 1050 bytes,
                    // lentemp is 10; passes 0 to 99 send 10 bytes each and report i*10/1050, so
                    // pass 99 reports about 0.943, and pass 100 sends the last 50 bytes and
                    // reports 1. Bodies under 100 bytes give lentemp 0, so everything goes in the
                    // final pass.
                    int lentemp = tempBuffer.Length / 100;
                    for (int i = 0; i < 101; i++)
                    {
                        double rate = 0;
                        if (i != 100)
                        {
                            requstStream.Write(tempBuffer, i * lentemp, lentemp);
                            rate = i * lentemp * 1.0 / tempBuffer.Length;
                        }
                        else
                        {
                            requstStream.Write(tempBuffer, i * lentemp, tempBuffer.Length - i * lentemp);
                            rate = 1;
                        }
                        //显示进度
                        if (progresshandler != null)
                        {
                            // EndInvoke blocks until the handler finishes, so the handler runs on
                            // a pool thread while the upload waits for it.
                            var result = progresshandler.BeginInvoke(rate, null, null);
                            progresshandler.EndInvoke(result);
                        }
                    }
                    requstStream.Close();
                    // A non-success HTTP status makes GetResponse throw a WebException, which the
                    // catch below turns into false; the response body itself is only printed to
                    // the console.
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    using (var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        var temp = sr.ReadToEnd();
                        Console.WriteLine(temp);
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exp)
            {
                LogManager.WriteError("HTTP直接上传文件失败" + exp.Message, exp);
                return false;
            }
            // Reaching here means the full body was sent and a success response was received.
            return true;
        }
    }

    /// <summary>
    /// Base for running DoWork over a queue with several worker threads; subclasses fill the queue,
    /// implement DoWork and CancelAllTask, and then call Start.
    /// </summary>
    public abstract class MultiTaskBll
    {
        #region 公共属性
        /// <summary>
        /// Volatile so every worker loop sees a cancel at its next check.
        /// </summary>
        private volatile bool _isAbortTask = false;
        public delegate void CompleteOneTaskChangeHandle(object data);
        /// <summary>
        /// Raised on the worker thread for each item whose result stays Success.
        /// </summary>
        public event CompleteOneTaskChangeHandle dlg_OneTaskFinished;

        public delegate void CompleteAllTaskChangeHandle();
        /// <summary>
        /// Raised once, on the thread whose exit brings the finished count up to _threadNum.
        /// </summary>
        public event CompleteAllTaskChangeHandle dlg_AllTaskFinished;

        public delegate void TaskProgressHandle(int cnt, int total);


        public bool AbortTask
        {
            get { return _isAbortTask; }
            set { _isAbortTask = value; }
        }

        /// <summary>
        /// Items are refused while AbortTask is true, so a cancelled run does not take on new work.
        /// </summary>
        public void Enqueue(object obj)
        {
            if (!AbortTask)
            {
                TargetQueue.Enqueue(obj);
            }

        }
        //线程数量
        protected int _threadNum = 3;

        //已完成的线程
        private volatile int _hasFinishedThread = 0;

        private Queue<object> _targetQueue = null;

        /// <summary>
        /// Created on first read; the setter swaps the queue under the shared lock.
        /// </summary>
        public Queue<object> TargetQueue
        {
            get 
            {
                if (_targetQueue == null)
                {
                    _targetQueue = new Queue<object>();
                }
                return _targetQueue; 
            }
            set 
            {
                lock (lockDataModifyObj)
                {
                    _targetQueue = value;
                }
            }
        }

        /// <summary>
        /// Static, so every instance of every subclass serializes its queue access on this one
        /// lock.
        /// </summary>
        public static Object lockDataModifyObj = new object();

        /// <summary>
        /// Workers use this count as their loop condition.
        /// </summary>
        public int TaskRemainNum
        {
            get { lock (lockDataModifyObj) { return TargetQueue.Count; } }
        }

        public int ThrNum
        {
            set { _threadNum = value; }
            get { return _threadNum; }
        }
        #endregion

        #region 公共方法
        /**
        * @brief    开始运行线程
        * @param    param 线程参数；type 0为独立线程，1为线程池
        * @return   无
        * @warning  无
        */
        public void Start(object param, int type = 0)
        {
            // Resets the counters for a new run. Items must be queued before Start, because each
            // worker exits as soon as it finds the queue empty.
            _hasFinishedThread = 0;
            _isAbortTask = false;

            for (int i = 0; i < _threadNum; i++)
            {
                switch (type)
                {
                    // Type 0 starts dedicated background threads at AboveNormal priority and
                    // passes param straight to each.
                    case 0:
                        System.Threading.Thread workthread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(PerformTask));
                        workthread.Priority = ThreadPriority.AboveNormal;
                        var dict = new Dictionary<int, object>();
                        dict.Add(workthread.ManagedThreadId, param);
                        workthread.IsBackground = true;
                        workthread.Start(param);
                        break;
                    // Type 1 uses pool threads and passes a dictionary mapping the loop index to
                    // param. Any other type starts no workers, so dlg_AllTaskFinished never fires.
                    case 1:
                        var dictt = new Dictionary<int, object>();
                        dictt.Add(i, param);
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(PerformTask), dictt);
                        break;
                }
            }
        }

        /**
        * @brief    取消全部任务
        * @param    无
        * @return   无
        * @warning  无
        */
        public abstract void CancelAllTask();
        #endregion

        #region 线程处理部分
        /**
        * @brief    执行队列中的任务
        * @param    obj 线程参数
        * @return   void
        * @warning  无
        */
        private void PerformTask(object obj)
        {
            object dataobj;
            // The count check and the Dequeue take the lock separately, so another worker can
            // empty the queue in between. Dequeue then throws InvalidOperationException, which is
            // swallowed, and the loop checks again.
            while (TaskRemainNum > 0 && !_isAbortTask)
            {
                dataobj = null;
                try
                {
                    lock (lockDataModifyObj)
                    {
                        dataobj = TargetQueue.Dequeue();
                    }
                }
                catch
                {
                }
                // Skips both failed dequeues and null items that were queued.
                if (dataobj != null)
                {
                    // The result starts as Success, and DoWork can downgrade it, which suppresses
                    // the per-item event.
                    var result = new BaseResult();
                    result.type = BaseResultType.Success;
                    var resobj = DoWork(dataobj, ref result);
                    if (result.type == BaseResultType.Success && this.dlg_OneTaskFinished != null)
                    {
                        dlg_OneTaskFinished(resobj);
                    }
                }
            }
            lock (lockDataModifyObj)
            {
                // With the default of 3 threads, the third worker to exit raises
                // dlg_AllTaskFinished. The count is compared with _threadNum at exit time, so
                // changing ThrNum during a run changes when that happens.
                _hasFinishedThread++;
                if (_hasFinishedThread == _threadNum && dlg_AllTaskFinished != null)
                {
                    this.dlg_AllTaskFinished();
                }
            }
        }

        /**
         * @brief    完成一个任务
         * @param    data 需要处理的数据；result 处理结果
         * @return   处理后的数据
         * @warning  无
         */
        protected abstract object DoWork(object data, ref BaseResult result);

        /// <summary>
        /// Cancels through the subclass's CancelAllTask; it does not wait for workers to exit.
        /// </summary>
        public void Dispose()
        {
            CancelAllTask();
        }
        #endregion
    }


    public class UploadFilesHelper : MultiTaskBll
    {
        /// <summary>
        /// Queues every meta in list order; a null or empty list leaves the queue empty and Start
        /// will finish at once.
        /// </summary>
        public UploadFilesHelper(List<UploadFileMeta> metalist)
        {
            if (metalist != null && metalist.Count > 0)
            {
                metalist.ForEach(p => { this.Enqueue(p); });
            }
        }

        public override void CancelAllTask()
        {
            // The abort flag is set before the queue is cleared, so workers stop picking items and
            // Enqueue refuses new ones; uploads already in progress still run to completion.
            AbortTask = true;
            this.TargetQueue.Clear();
        }

        protected override object DoWork(object data, ref BaseResult result)
        {
            // The cast comes before the null test; a null item casts to null and is reported as
            // OtherException.
            UploadFileMeta filemeta = (UploadFileMeta)data;
            if (data == null)
            {
                result.type = BaseResultType.OtherException;
                return null;
            }
            try
            {
                string msg = "";
                // fileUrl is passed by ref, so a successful upload writes the URL straight into
                // the meta.
                if (KsManagerBll.UpLoadFileAndGetUrl(filemeta.fileLocalFullPath, ref filemeta.fileUrl, ref msg, filemeta.filename, filemeta.keyPrex))
                {
                    result.type = BaseResultType.Success;
                    filemeta.uploadResult = true;
                }
                else
                {
                    // A false return is marked WebException, so dlg_OneTaskFinished is not raised
                    // for that file.
                    result.type = BaseResultType.WebException;
                    filemeta.uploadResult = false;
                }
            }
            catch (ThreadAbortException exp)
            {
                // An aborted thread records Abort and returns the meta unchanged.
                result.type = BaseResultType.Abort;
                LogManager.WriteError("批量上传图片到金山云线程中断..." + exp.Message);
            }
            catch
            {
                // Other exceptions retry recursively until retryTime reaches maxRetryTime; with
                // the default of 3, a file gets up to three retries after the first attempt, and
                // the final result type comes from the last attempt.
                result.type = BaseResultType.OtherException;
                if (filemeta.retryTime < filemeta.maxRetryTime)
                {
                    filemeta.retryTime++;
                    filemeta = (UploadFileMeta)DoWork(filemeta, ref result);
                }
            }
            return filemeta;
        }
    }

    /// <summary>
    /// Per-file upload state. keyPrex is passed to GetKsConfig as the key prefix, filename becomes
    /// the remote object name, and fileUrl and uploadResult are filled in by DoWork.
    /// </summary>
    public class UploadFileMeta
    {
        public string keyPrex;
        public string filename;
        public string filefullkey;
        public string fileLocalFullPath;
        public string fileUrl = "";
        public bool uploadResult;
        public int retryTime;
        /// <summary>
        /// Caps the retries DoWork makes after an exception.
        /// </summary>
        public int maxRetryTime = 3;
    }
}
