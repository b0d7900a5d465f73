/*
 * Connects a classroom to its realtime messaging channel. Outgoing whiteboard, rich-media and
 * control messages are encoded into packets and sent through YxRTM, while incoming packets are
 * routed by head key through the parsers table to decoders and on to the ClassTransportListener.
 * Before live whiteboard traffic is accepted, the board history is pulled over HTTP page by page
 * on a background task and replayed through the same decode path, with start, progress, completion
 * or error reported to the listener. The volatile flags isStartSyncBoard and isSycnComplated gate
 * all of this: incoming board ops and every outgoing packet are dropped until a sync has
 * completed. classCache holds the last ops id, which receiving, sending and syncing all share.
 */
namespace FenvaTix.Core.Classroom
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using WhiteBoardDll;
    using Liveroom;
    using BralaRio.UtilityHelper;
    using FenvaTix.Core.RTM;
    using FenvaTix.Core;
    using System.Threading.Tasks;
    using FenvaTix.Core.CoreApi;

    public class ClassTransportImpl : ClassTransport, OnRTMSendChannelMessageListener
    {
        private const String TAG = "ClassTransport";

        private YxRTM rtm;

        /// <summary>
        /// Keyed by ClassPakcetKey head strings and handed out through GetParsers.
        /// </summary>
        private Dictionary<String, Parser> parsers = new Dictionary<string, Parser>();

        private ClassTransportListener listener;

        private WhiteboardDecoder whiteboardDecoder;
        private WhiteboardEncoder whiteboardEncoder;
        private RichMediaDecoder richMediaDecoder;
        private RichMediaEncoder richMediaEncoder;
        private ControlDecoder controlDecoder;
        private ControlEncoder controlEncoder;

        /// <summary>
        /// Source of ids for outgoing whiteboard ops; setClientOpsId seeds it once and getOpsId
        /// advances it.
        /// </summary>
        private YxBase.Concurrent.AtomicInt clientOpsId = new YxBase.Concurrent.AtomicInt();
        private Boolean isTeacher;
        private ClassCache classCache;
        private Int32 sessionId;

        /// <summary>
        /// 是否开始同步白板
        /// </summary>
        private volatile Boolean isStartSyncBoard = false;

        /// <summary>
        /// 是否完成同步
        /// </summary>
        private volatile Boolean isSycnComplated = false;

        /// <summary>
        /// 当前已经同步lastopsid条数
        /// </summary>
        private volatile Int32 currAlreadySyncCount;

        public ClassTransportImpl(YxRTM rtm, ClassCache classCache, Size localPageSize, Size serverPageSize, ClassTransportListener listener, Boolean isTeacher, Int32 sessionId)
        {
            this.rtm = rtm;
            this.listener = listener;
            this.isTeacher = isTeacher;
            whiteboardDecoder = new WhiteboardDecoder(localPageSize, serverPageSize);
            whiteboardEncoder = new WhiteboardEncoder(localPageSize, serverPageSize);
            richMediaDecoder = new RichMediaDecoder();
            richMediaEncoder = new RichMediaEncoder();
            controlDecoder = new ControlDecoder();
            controlEncoder = new ControlEncoder();
            this.classCache = classCache;
            this.sessionId = sessionId;


            // The flag is read when each packet arrives, not when the handler is built. Live board
            // ops that arrive while history is still syncing are therefore logged and discarded
            // rather than drawn out of order.
            parsers.Add(ClassPakcetKey.WhiteboardBoardOps(), new Parser((packet) => { if (isSycnComplated) { this.parseBoardOpsPacket(packet); } else { FenvaTixLogger.Info("还未同步完成，数据丢弃"); } }));
            parsers.Add(ClassPakcetKey.RichMediaQuestion(), new Parser((packet) => { this.parseRichMediaQuestion(packet); }));
            parsers.Add(ClassPakcetKey.RichMediaGif(), new Parser((packet) => { this.parseRichMediaGif(packet); }));
            parsers.Add(ClassPakcetKey.ControlClientStatus(), new Parser((packet) => { this.parseControlClientStatus(packet); }));
            parsers.Add(ClassPakcetKey.JoinRoomNotify(), new Parser((packet) => { this.parseJoinRoomNotify(packet); }));
            parsers.Add(ClassPakcetKey.ServerQos(), new Parser((packet) => { this.parseServerQos(packet); }));
            // Seeded in the constructor so ids are ready before the first send.
            setClientOpsId();
        }

        /// <summary>
        /// Only whiteboard ops packets are recorded. The id stored is the opsId that the Send*
        /// method put on the packet, so the next sync asks for history after this client's own
        /// latest op.
        /// </summary>
        public void OnRTMSendChannelMessageSuccess(Packet packet)
        {
            if (packet.Head() == ClassPakcetKey.WhiteboardBoardOps())
            {
                Packet realPacket = packet;
                FenvaTixLogger.Debug(String.Format("白板数据发送成功，保存opsId:{0}", realPacket.id));
                classCache.SetLstOpsId(realPacket.id);
            }
        }

        /// <summary>
        /// Live path: a packet that fails to decode is logged and dropped without touching the last
        /// ops id.
        /// </summary>
        private void parseBoardOpsPacket(Packet packet)
        {
            BoardOps boardOps = whiteboardDecoder.DecodePacket(packet);

            if (boardOps == null)
            {
                FenvaTixLogger.Error("ClassTransport 解码白板数据出错 ");
                return;
            }
            parseBoardOps(boardOps);
        }

        /// <summary>
        /// Shared by live packets and sync replay. Storing opsID first is what makes the next
        /// doSycnBoard page request start after the last op handled.
        /// </summary>
        private void parseBoardOps(BoardOps boardOps)
        {
            //记录opsid
            classCache.SetLstOpsId(boardOps.opsID);
            //保存到本地并
            WhiteboardData data = null;

            if (boardOps.Type == OpsType.DrawImageURL)
            {
                // An image-by-URL op can reach the listener twice: once through this callback with
                // a placeholder, and once more below if the decoder also returns final data.
                data = whiteboardDecoder.DecodeDrawImageURL(boardOps, (WhiteboardData placeholder) =>
                {
                    //通知view显示占位图
                    listener.OnClassTransportRecvBoardOps(placeholder);
                });
            }
            else
            {
                data = whiteboardDecoder.DecodeBoardOps(boardOps);
            }

            if (data != null)
            {
                listener.OnClassTransportRecvBoardOps(data);
            }
        }

        private void parseRichMediaQuestion(Packet packet)
        {

            SyncSendQuestion question = richMediaDecoder.DecodeQuesion(packet);
            if (question != null)
            {
                listener.OnClassTransportReceiveQuestion(question);
            }
        }

        private void parseRichMediaGif(Packet packet)
        {
            SyncSendReward gif = richMediaDecoder.DecodeGif(packet);
            if (gif != null)
            {
                listener.OnClassTransportReceiveGif(gif);
            }
        }

        private void parseControlClientStatus(Packet packet)
        {
            ClientStatus data = controlDecoder.DecodeNotifyClientStatus(packet);
            listener.OnClassTransportRecvOtherStateChanged(data);
        }

        private void parseJoinRoomNotify(Packet packet)
        {
            String data = controlDecoder.DecodeJoinRoomNotify(packet);
            listener.OnClassTransportRecvJoinRoomNotify(data);
        }

        private void parseServerQos(Packet packet)
        {
            Int32 data = controlDecoder.DecodeServerQos(packet);
            listener.OnClassTransportRecvServerQos(data);
        }

        private Int32 getOpsId()
        {
            return this.clientOpsId.Increment();
        }

        private void setClientOpsId()
        {
            // The ops id is a base plus the last six digits of the time value. For a string ending
            // in 987654, a teacher starts at 1987654 and anyone else at 5987654, so the two roles
            // start in separate million ranges. Substring throws if the string has fewer than six
            // characters.
            DateTime date = DateTime.Now;
            String str = WBTimeHelper.ConvertDataTimeToLong(date).ToString();
            int pos = str.Length - 6;
            String microSeconds = str.Substring(pos);
            Int32 opsId = ((isTeacher) ? 1000000 : 5000000) + Int32.Parse(microSeconds);
            this.clientOpsId.Set(opsId);
            FenvaTixLogger.Info(String.Format("{0} init clientOpsId={1}", TAG, opsId));
        }

        /// <summary>
        /// 首次开始进行白板同步
        /// </summary>
        public void StartSyncBoard()
        {
            FenvaTixLogger.Info(String.Format("{0} StartSyncBoard", TAG));
            // Only the first sync resets the progress counter; RetrySyncbord keeps it, so progress
            // counts on from where an interrupted sync stopped.
            this.currAlreadySyncCount = 0;
            RetrySyncbord();
        }

        /// <summary>
        /// 重新同步白板
        /// </summary>
        public void RetrySyncbord()
        {
            // A sync already in flight makes this a no-op. Otherwise the flag is set before the
            // task starts, so the steps inside see it as running.
            if (isStartSyncBoard)
            {
                return;
            }
            FenvaTixLogger.Info(String.Format("{0} RetrySyncbord", TAG));
            isStartSyncBoard = true;
            Task.Run(() =>
            {
                this.syncStart();
                this.doSycnBoard();
            });
        }

        /// <summary>
        /// 停止同步白板数据
        /// </summary>
        public void StopSyncBoard()
        {
            FenvaTixLogger.Info(String.Format("{0} StopSyncBoard", TAG));
            // Only clears the flag. The running loop notices it before the next op, and later
            // progress, error and completion callbacks are skipped. If the interrupted page was
            // the last one, syncComplated still sets isSycnComplated without calling the listener.
            isStartSyncBoard = false;
            FenvaTixStaticLog.Log("sync board stop");
        }

        #region 同步流程

        /// <summary>
        /// 同步开始
        /// </summary>
        private void syncStart()
        {
            if (!isStartSyncBoard)
            {
                return;
            }
            //通知开始数据同步
            listener.OnClassTransportSyncStart();
            FenvaTixStaticLog.Log(String.Format("sync board start,lastOpsId{0}", classCache.GetLastOpsId()));
        }

        /// <summary>
        /// 同步过程中
        /// </summary>
        /// <param name="curr"></param>
        /// <param name="total"></param>
        private void syncProgress(Int32 curr, Int32 total)
        {
            if (!isStartSyncBoard)
            {
                return;
            }
            listener.OnClassTransportSyncProgress(curr, total);
        }

        /// <summary>
        /// 同步数据完成
        /// </summary>
        private void syncComplated()
        {
            // Set before the flag check, so sending and live board ops are unlocked even when the
            // sync was stopped and no completion callback is sent.
            isSycnComplated = true;
            if (!isStartSyncBoard)
            {
                return;
            }

            isStartSyncBoard = false;
            FenvaTixLogger.Info(String.Format("{0} doSycnBoard complated", TAG));
            //回调接口
            listener.OnClassTransportSyncCompleted();
            FenvaTixStaticLog.Log("sync board complated");
        }

        private void syncError(Int32 reason)
        {
            if (!isStartSyncBoard)
            {
                return;
            }
            isStartSyncBoard = false;
            FenvaTixLogger.Info(String.Format("{0} doSycnBoard error:reason={1}", TAG, reason));
            //回到界面
            listener.OnClassTransportSyncError();
            FenvaTixStaticLog.Log(String.Format("sync board failure,reason={0}", reason));
        }

        private void doSycnBoard()
        {
            if (!isStartSyncBoard)
            {
                return;
            }
            // Each page request starts from the last ops id in classCache, which parseBoardOps
            // advances as ops are replayed.
            Int32 lastOpsId = classCache.GetLastOpsId();
            FenvaTixLogger.Info(String.Format("{0} doSycnBoard : lastOpsId={1}", TAG, lastOpsId));
            SynerelHttpResult synerelHttpResult = SynerelRtcApi.PostSyncBoard(lastOpsId, 100, this.sessionId);
            SyncBoardResult syncBoardResult = (SyncBoardResult) synerelHttpResult.finaleObj;
            if ((null != syncBoardResult) && (null != syncBoardResult.ops))
            {
                // Total for progress is what was already replayed, plus this page, plus what the
                // server reports as remaining. With 0 done, 100 ops in the page and 250 remaining,
                // the total is 350; on the next page 100 + 100 + 150 gives 350 again.
                Int32 count = this.currAlreadySyncCount + syncBoardResult.ops.Count + syncBoardResult.remainCount;
                foreach (String op in syncBoardResult.ops)
                {
                    Packet packet = PacketBase64.Decode(op);
                    if (packet == null)
                    {
                        FenvaTixLogger.Error(String.Format("{0} doSycnBoard  decode error:data={1}", TAG, op));
                        // Undecodable ops are skipped and not counted, so the final progress can
                        // stay below the total.
                        continue;
                    }

                    BoardOps boardOps = whiteboardDecoder.DecodePacket(packet);

                    if (boardOps == null)
                    {
                        FenvaTixLogger.Error("ClassTransport 解码白板数据出错 ");
                        continue;
                    }

                    if (boardOps.Type == OpsType.DockViewCreate || boardOps.Type == OpsType.DockViewControl || boardOps.Type == OpsType.ApplySimpleRotate)
                    {
                        // Dock view and rotate ops are spaced by one second during replay; this
                        // blocks only the background sync task.
                        Thread.Sleep(1000);
                    }

                    // Checked after the pause, so a stop during the one-second wait takes effect
                    // before the op is applied.
                    if (!isStartSyncBoard)
                    {
                        break;
                    }

                    parseBoardOps(boardOps);
                    currAlreadySyncCount = currAlreadySyncCount + 1;
                    syncProgress(currAlreadySyncCount, count);
                }
                // Pages are fetched by recursion until the server marks one as last; after a stop,
                // the nested call returns at once.
                if (!syncBoardResult.last)
                {
                    doSycnBoard();
                }
                else
                {
                    syncComplated();
                }
            }
            else
            {
                // A null result or a null ops list ends the sync, with the HTTP result code as the
                // reason.
                syncError(synerelHttpResult.code);
            }
        }


        private void sendPacket(Packet packet)
        {
            // Packets are not queued: anything sent before sync completes is logged and lost.
            if (!isSycnComplated)
            {
                FenvaTixLogger.Debug(String.Format("{0} sendPacket error,sync ing", TAG));
                return;
            }
            this.rtm.Send(packet);
        }


#endregion

        #region 发送消息相关方法
        public void SendDockAction(SyncDockViewCmd cmd)
        {
            Int32 opsId = getOpsId();
            Packet packet = whiteboardEncoder.EncodeDock(cmd, opsId);
            // This id is what OnRTMSendChannelMessageSuccess later stores as the last ops id; the
            // rich-media and control sends below carry no ops id.
            packet.id = opsId;
            sendPacket(packet);
        }

        public void SendLine(DrawMeta meta, float topY, float bottomY)
        {
            Int32 opsId = getOpsId();
            Packet packet = whiteboardEncoder.EncodeDrawLine(meta, topY, bottomY, opsId);
            packet.id = opsId;
            sendPacket(packet);
        }

        public void SendImage(SyncCompressImage localImage, float topY, float bottomY)
        {
            Int32 opsId = getOpsId();
            Packet packet = whiteboardEncoder.EncodeDrawImage(localImage, topY, bottomY, opsId);
            packet.id = opsId;
            sendPacket(packet);
        }

        public void SendImageURL(SyncCompressImage localImage, String url, float topY, float bottomY)
        {
            Int32 opsId = getOpsId();
            Packet packet = whiteboardEncoder.EncodeDrawImageURL(localImage, topY, bottomY, opsId);
            packet.id = opsId;
            sendPacket(packet);
        }

        public void SendRotate(SyncRotateCmd rotate, float topY, float bottomY)
        {
            Int32 opsId = getOpsId();
            Packet packet = whiteboardEncoder.EncodeRotate(rotate, topY, bottomY, opsId);
            packet.id = opsId;
            sendPacket(packet);
        }

        public void SendQuestion(SyncSendQuestion question)
        {
            Packet packet = richMediaEncoder.EncodeQuestion(question);
            sendPacket(packet);
        }

        public void SendGif(SyncSendReward gif)
        {
            Packet packet = richMediaEncoder.EncodeGif(gif);
            sendPacket(packet);
        }

        public void SendClientStatus(Liveroom.ClientStatus status)
        {
            Packet packet = controlEncoder.EncodeNotifyClientStatus(status);
            sendPacket(packet);
        }

        public void SendJoinRoomNotify(string uid)
        {
            Packet packet = controlEncoder.EncodeJoinRoomNotify(uid);
            sendPacket(packet);
        }

        public void SendOtherAudioLost(Int32 lost)
        {
            Packet packet = controlEncoder.EncodeServerQos(lost);
            sendPacket(packet);
        }
        #endregion


        public Dictionary<string, Parser> GetParsers()
        {
            return this.parsers;
        }


    }
}
