/*
 * Keeps per-session class data for one user. A KV cache keyed by session id holds the last
 * whiteboard ops id and a front-cover flag, while every message sent or received over RTM is
 * appended to a local ops file. The calls run in order: StartRecordData opens the file, the
 * transport callbacks write to it under writelock, and StopRecordData closes it and uploads it on
 * a worker thread. Clear wipes the KV cache and marks the file for deletion after its upload.
 */
using System.Collections.Generic;
using YxBase.Cache;
using WhiteBoardDll;
using System.IO;
using FenvaTix.Core.RTM;
using FenvaTix.Core.CoreApi;
using System;

namespace FenvaTix.Core.Classroom
{
	internal class ClassCacheImpl : ClassCache, OnRTMTransportListener
	{
		private const string TAG = "ClassCache";

		private string KEY_LAST_OPS_ID = "key_last_ops_id";
		private string IS_DREW_FRONTCOVER = "key_is_drew_frontCover";

		private volatile int lastOpsId = -1;

		//Cache
		private KVCache yxCache;
		private List<string> boardOpsBuff = new List<string>();
		private StreamWriter writer;
		private object writelock = new object();
		private object uploadlock = new object();
		volatile private bool isStoped = false;
		private IFileUploader fileUploader;
		private string dir = "";
		private string cachefilePath = "";

		//课堂成功进入之后retrun，用于加教室日志，日志系统使用sessionId
		private int sessionId = 0;
		private int ntp = 0;
		volatile private bool isClear = false;

		private UserInfo userInfo;

		public ClassCacheImpl(KVCache yxCache, int sessionId, string dir, IFileUploader fileUploader, int ntp, UserInfo userInfo)
		{
			this.yxCache = yxCache;
			this.sessionId = sessionId;
			this.dir = dir;
			this.fileUploader = fileUploader;
			this.ntp = ntp;
			// Suffixing the session id keeps sessions apart in one cache, so session 42 uses
			// key_last_ops_id42.
			KEY_LAST_OPS_ID = KEY_LAST_OPS_ID + sessionId;
			IS_DREW_FRONTCOVER = IS_DREW_FRONTCOVER + sessionId;
			this.userInfo = userInfo;
		}

		/* 新增对KV Cache的依赖，记录Ops拉取 */
		public int GetLastOpsId()
		{
			// A value of -1 means nothing is stored, so until an id is saved every call goes back
			// to the cache. Once one is saved, the field answers on its own.
			if (lastOpsId < 0)
			{
				lastOpsId = yxCache.GetInt(KEY_LAST_OPS_ID, -1);
			}
			return lastOpsId;
		}

		public void SetLstOpsId(int opsId)
		{
			lastOpsId = opsId;
			// Written through, so a later instance for the same session resumes from this id.
			yxCache.PutInt(KEY_LAST_OPS_ID, this.lastOpsId);
		}

		public bool IsDrewFrontCover()
		{
			//当lastOpsId != -1时，表示不是第一次进入课堂 
			//或 缓存里有IS_DREW_FRONTCOVER表示曾经进入过
			return (yxCache.GetBool(IS_DREW_FRONTCOVER, false) || GetLastOpsId() != -1);
		}

		public void SetDrewFrontCover(bool drew)
		{
			yxCache.PutBool(IS_DREW_FRONTCOVER, drew);
		}

		/********** 记录课堂数据 ************/
		public void StartRecordData()
		{
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
			cachefilePath = dir + "\\" + sessionId + "-" + userInfo.GetUsername() + ".ops";
			// Opened in append mode, so re-entering the same session with the same user adds to
			// the existing file.
			writer = new StreamWriter(cachefilePath, true);

		}

		public void StopRecordData()
		{
			// Set before closing, so transport callbacks that check it stop writing.
			isStoped = true;
			if (writer != null)
			{
				lock (writelock)
				{
					writer.Close();
				}
			}
			//上传DC-Op日志
			System.Threading.Tasks.Task.Run(delegate
			{
				postBoardData();
			});
		}

		private void postBoardData()
		{
			if (!File.Exists(cachefilePath))
			{
				return;
			}
			string now = System.DateTime.Now.ToString("yyyyMMdd");
			// The remote name is the session id, the local date as yyyyMMdd, then the username.
			// The URL returned by the upload is what gets posted with the session id.
			string remotefilename = sessionId + "-" + now + "-" + userInfo.GetUsername();
			string url = fileUploader.Upload(cachefilePath, remotefilename);
			var result = SynerelRtcApi.PostBoardChannel(sessionId, url);
			if (result.Success())
			{
				FenvaTixLogger.Info(string.Format("{0} post board data success", TAG));
				FenvaTixStaticLog.Log("draw board data upload success");
			}
			else
			{
				FenvaTixLogger.Error(string.Format("{0} post board data failure:reason={1}", TAG,result.code));
				FenvaTixStaticLog.Log(string.Format("draw board data upload failure,reason={0}",result.code));
			}
			// The local file is removed only if Clear ran, whether or not the upload succeeded.
			if (isClear)
			{
				FenvaTixLogger.Info(string.Format("{0} delete board data", TAG));
				File.Delete(cachefilePath);
			}
		}

		//app卸载之后，退出课堂，法调用onRTMSended，导致课堂数据无法清空
		public void Clear()
		{
			FenvaTixLogger.Info(string.Format("{0} clear",TAG));
			isClear = true;
			yxCache.Clear();
		}

		/*start OnRTMTransportListener回调*/
		public void OnRTMSended(string msg)
		{
			if (isStoped)
			{
				FenvaTixLogger.Info(string.Format("缓存已关闭,无法继续保存发出的数据"));
				return;
			}
			long now = WBTimeHelper.ConvertDataTimeToLong(DateTime.Now) + ntp;
			lock (writelock)
			{
				// Each line holds a direction tag (100 for sent, 200 for received), the current
				// time from WBTimeHelper plus ntp, and the raw message, joined by #.
				writer.WriteLine(string.Format("{0}#{1}#{2}", 100, now ,msg));
			}
		}

		public void OnRTMRecved(string msg)
		{
			if (isStoped)
			{
				FenvaTixLogger.Debug(string.Format("缓存已关闭,无法继续保存收到的数据"));
				return;
			}
			long now = WBTimeHelper.ConvertDataTimeToLong(DateTime.Now) + ntp;
			lock (writelock)
			{
				writer.WriteLine(string.Format("{0}#{1}#{2}", 200, now, msg));
			}
		}
		/*end OnRTMTransportListener回调*/
	}
}
