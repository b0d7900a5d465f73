/*
 * Turns RTC statistics callbacks into timestamped QosEntity records, each tagged with the user
 * name and session id. The records are held in one list that is shared between the callback
 * threads and the timer thread, and that list is drained on every interval for upload through
 * IFileUploader. Most Save methods add an entry at once, but the two public volume setters only
 * record the latest level, and SaveNetworkQuality turns those levels into local and remote volume
 * entries. Open starts the timer and marks the report as started. Close, once Open has run, stops
 * and closes the timer and detaches its handler.
 */
using AgoraClrLibrary;
using System;
using System.Collections.Generic;
using System.Timers;
using WhiteBoardDll;
using FenvaTix.Core.CoreApi;

namespace FenvaTix.Core.Classroom.QosReport
{
    /// <summary>
    /// Buffers call-quality samples from the RTC callbacks and, on each timer tick, uploads
    /// everything gathered since the previous tick as one JSON batch.
    /// </summary>
    class QosReportImpl : QosReport
    {
        /// <summary>
        /// Used as the timer interval in milliseconds, since System.Timers.Timer takes its interval
        /// in milliseconds.
        /// </summary>
        private int intervalTime;
        private bool isStart = false;
        /// <summary>
        /// With no SynchronizingObject set, Elapsed is raised on thread-pool threads, so ticks can
        /// run at the same time as the Save methods. That is why every access to qosList takes a
        /// lock.
        /// </summary>
        private Timer tickTime;
        private IFileUploader fileUploader;
        /// <summary>
        /// Written into every entry as its channel, so all uploaded samples from one instance share
        /// this value.
        /// </summary>
        private int sessionId;
        private string userName;
        /// <summary>
        /// Volume callbacks only keep the latest value here. It becomes an entry only when a
        /// network-quality sample arrives, so these are volatile because callback and reader
        /// threads differ.
        /// </summary>
        private volatile uint localVolume = 0;
        private volatile uint remoteVolume = 0;
        /// <summary>
        /// Shared buffer for all pending entries. It is locked on itself by every add and by the
        /// drain in the tick handler.
        /// </summary>
        private List<QosEntity> qosList = new List<QosEntity>();

        public QosReportImpl(int time, int sessionId, string username, IFileUploader fileUploader)
        {
            intervalTime = time;
            this.fileUploader = fileUploader;
            intervalTime = time;
            this.sessionId = sessionId;
            userName = username;
            // A new object always has a null tickTime here, so the timer is created and wired
            // exactly once per instance.
            if (tickTime == null)
            {
                // The timer is enabled in the constructor, so ticks can fire before Open is
                // called.
                tickTime = new Timer(intervalTime);
                tickTime.Elapsed += new ElapsedEventHandler(staticTicker_Tick);
                // AutoReset keeps the timer firing every interval instead of only once.
                tickTime.AutoReset = true;
                tickTime.Enabled = true;
            }
        }
        private void staticTicker_Tick(object sender, ElapsedEventArgs e)
        {
            // Entries are copied out and the shared list is cleared under the lock. Serialization
            // and upload then run outside it, so the Save methods are not blocked by a slow
            // upload.
            List<QosEntity> tempList = new List<QosEntity>();
            lock (qosList)
            {
                foreach (QosEntity item in qosList)
                {
                    tempList.Add(item);
                }
                qosList.Clear();
            }

            {
                // An empty batch is still serialized and uploaded when nothing was saved during
                // the interval.
                string sendData = ValvadorJsonHelper.SerializeObject(tempList);
                // Each tick uploads a separate batch, so entries saved after the lock above is
                // released go into the next tick's batch.
                fileUploader.UploadRTCLog(sendData);
                tempList.Clear();
            }
        }
        public void Open()
        {
            // Open only acts once, while isStart is false.
            if (!isStart)
            {
                tickTime.Start();
                // Guarded by the check above, so this always sets isStart to true.
                isStart = !isStart;
                FenvaTixStaticLog.Log("qos start");
            }
        }

        public void Close()
        {
            if (isStart)
            {
                tickTime.Stop();
                tickTime.Close();
                // Removing a newly built delegate works because delegates compare equal when they
                // have the same target and method.
                tickTime.Elapsed -= new ElapsedEventHandler(staticTicker_Tick);
                FenvaTixStaticLog.Log("qos stop");
            }
        }

        public void SaveRemoteAudioStats(ClrRemoteAudioStats audioStats)
        {
            QosEntity temp = new QosEntity();
            // The timestamp is taken when the sample is saved, not when the tick uploads it, so
            // entries in one batch keep their own times.
            temp.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            temp.type = Qostype.RemoteAudioStats;
            temp.username = userName;
            temp.channel = sessionId;
            QosRemoteAudioStats detail = new QosRemoteAudioStats();
            detail.jitterBufferDelay = audioStats.jitterBufferDelay;
            detail.audioLossRate = audioStats.audioLossRate;
            detail.quality = audioStats.quality;
            detail.networkTransportDelay = audioStats.networkTransportDelay;
            detail.uid = audioStats.uid;
            temp.detailEvent = detail;
            lock (qosList)
            {
                qosList.Add(temp);
            }

        }

        public void SaveNetworkQuality(int uid, int txQuality, int rxQuality)
        {
            QosEntity temp = new QosEntity();
            temp.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            temp.type = Qostype.NetworkQuality;
            temp.username = userName;
            temp.channel = sessionId;
            QosNetworkQuality detail = new QosNetworkQuality();
            detail.uid = uid;
            detail.txQuality = txQuality;
            detail.rxQuality = rxQuality;
            temp.detailEvent = detail;
            lock (qosList)
            {
                qosList.Add(temp);
            }

            // Volume is reported once per network-quality sample, with the latest value seen.
            // Resetting it to 0 means that if no volume callback arrives before the next sample, 0
            // is reported.
            saveAudioVolume(localVolume);
            localVolume = 0;
            saveRemoteAudioVolume(remoteVolume);
            remoteVolume = 0;
        }

        /// <summary>
        /// Unlike the other Save methods, this copies many counters at once. The int casts narrow
        /// duration, rxBytes, txBytes and userCount to the detail's field types.
        /// </summary>
        public void SaveRtcStats(RtcStats rawStats)
        {
            QosEntity temp = new QosEntity();
            temp.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            temp.type = Qostype.RtcStats;
            temp.username = userName;
            temp.channel = sessionId;
            QosRtcStats detail = new QosRtcStats();

            detail.cpuAppUsage = rawStats.cpuAppUsage;
            detail.cpuTotalUsage = rawStats.cpuTotalUsage;
            detail.duration = (int)rawStats.duration;
            detail.rxAudioKBitRate = rawStats.rxAudioKBitRate;
            detail.txAudioKBitRate = rawStats.txAudioKBitRate;
            detail.rxBytes = (int)rawStats.rxBytes;
            detail.txBytes = (int)rawStats.txBytes;
            detail.rxKBitRate = rawStats.rxKBitRate;
            detail.txKBitRate = rawStats.txKBitRate;
            detail.rxVideoKBitRate = rawStats.rxVideoKBitRate;
            detail.txVideoKBitRate = rawStats.txVideoKBitRate;
            detail.userCount = (int)rawStats.userCount;
            detail.lastmileDelay = rawStats.lastmileDelay;
            temp.detailEvent = detail;
            lock (qosList)
            {
                qosList.Add(temp);
            }

        }

        public void SaveLastmileQuality(int rawQuality)
        {
            QosEntity temp = new QosEntity();
            temp.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            temp.type = Qostype.LastmileQuality;
            temp.username = userName;
            temp.channel = sessionId;
            QosLastmileQuality detail = new QosLastmileQuality();
            // The raw quality value is stored as received, with no mapping or clamping.
            detail.quality = rawQuality;
            temp.detailEvent = detail;
            lock (qosList)
            {
                qosList.Add(temp);
            }

        }

        /// <summary>
        /// The short arguments are widened as they are copied into the detail, so no value changes.
        /// </summary>
        public void SaveRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate)
        {
            QosEntity temp = new QosEntity();
            temp.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            temp.type = Qostype.RemoteAudioTransportStats;
            temp.username = userName;
            temp.channel = sessionId;
            QosRemoteAudioTransportStats detail = new QosRemoteAudioTransportStats();

            detail.uid = uid;
            detail.delay = delay;
            detail.lost = lost;
            detail.rxKBitRate = rxKBitRate;

            temp.detailEvent = detail;
            lock (qosList)
            {
                qosList.Add(temp);
            }

        }



        /// <summary>
        /// Only overwrites the stored level and adds no entry, so several calls between two
        /// network-quality samples leave just the last value.
        /// </summary>
        public void SaveAudioVolume(uint volume)
        {
            localVolume = volume;
        }

        /// <summary>
        /// Called only from SaveNetworkQuality, which passes the stored local level.
        /// </summary>
        private void saveAudioVolume(uint volume)
        {
            QosEntity temp = new QosEntity();
            temp.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            temp.type = Qostype.LocalAudioVolume;
            temp.username = userName;
            temp.channel = sessionId;
            QosAudioVolume detail = new QosAudioVolume();
            detail.volume = CheckAudioVolume((int)volume);
            temp.detailEvent = detail;
            lock (qosList)
            {
                qosList.Add(temp);
            }

        }

        /// <summary>
        /// Clamps the volume to 0..255, for example 300 becomes 255. A uint above int.MaxValue
        /// wraps negative when cast, and so reports 0.
        /// </summary>
        int CheckAudioVolume(int volume)
        {
            int realvolume = 0;
            if (volume < 0)
            {
                realvolume = 0;
            }
            else if (volume > 255)
            {
                realvolume = 255;
            }
            else
            {
                realvolume = volume;
            }
            return realvolume;
        }

        public void SaveRemoteAudioVolume(uint volume)
        {
            remoteVolume = volume;
        }

        /// <summary>
        /// Public, and named like SaveRemoteAudioVolume except for the first letter's case. A
        /// direct call adds a remote volume entry at once instead of only storing the level.
        /// </summary>
        public void saveRemoteAudioVolume(uint volume)
        {
            QosEntity temp = new QosEntity();
            temp.time = WBTimeHelper.GetTimeStampMs(DateTime.Now);
            temp.type = Qostype.RemoteAudioVolume;
            temp.username = userName;
            temp.channel = sessionId;
            QosAudioVolume detail = new QosAudioVolume();
            detail.volume = CheckAudioVolume((int)volume);
            temp.detailEvent = detail;
            lock (qosList)
            {
                qosList.Add(temp);
            }

        }
    }
}
