/*
 * Wraps one RTM engine instance so the program can join a channel, send and receive Base64-encoded
 * packets there, and report channel, membership and invitation events to listeners. The
 * constructor initialises the engine with the app id. It then builds the login, outgoing-call and
 * incoming-call managers on that same instance, each subscribing its own engine events, and
 * finally subscribes this class's channel handlers. Sent packets are held in sendingPackets under
 * the engine's message id until the send-result event removes them. Received packets go to the
 * packet dispatcher first and then to a listener. Each list-based event reaches only the last
 * listener in its list.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Threading.Tasks;

namespace FenvaTix.Core.RTM
{
    public class YxRTMImpl : YxRTM
    {
        /// <summary>
        /// A single delegate rather than a list. SetOnRTMReceiveCallListener replaces it, and
        /// setting it to null turns off reports of incoming invitations.
        /// </summary>
        private OnRTMReceiveCallListener onReceiveCallListener = null;

        private RTMLoginManager rtmLogin;
        private RTMCallManager rtmCall;
        private RTMAcceptCallManager rtmAcceptCall;

        private LinkedList<OnRTMChannelMemberChangeListener> onRTMChannelMemberChangeListeners = new LinkedList<OnRTMChannelMemberChangeListener>();
        private LinkedList<OnRTMJoinChannelListener> onRTMJoinChannelListeners = new LinkedList<OnRTMJoinChannelListener>();
        private LinkedList<OnRTMLeaveChannelListener> onRTMLeaveChannelListeners = new LinkedList<OnRTMLeaveChannelListener>();
        /// <summary>
        /// This list object is passed to the login manager, so adding or removing state listeners
        /// here changes the list it was given.
        /// </summary>
        private LinkedList<OnRTMStateChangedListener> onRTMStateChangedListeners = new LinkedList<OnRTMStateChangedListener>();
        private LinkedList<OnRTMGetChannelMembersListener> onRTMGetMembersListeners = new LinkedList<OnRTMGetChannelMembersListener>();
        private LinkedList<OnRTMTransportListener> onRTMTransportListeners = new LinkedList<OnRTMTransportListener>();
        private LinkedList<OnRTMSendChannelMessageListener> onRTMSendMessageListeners = new LinkedList<OnRTMSendChannelMessageListener>();

        /// <summary>
        /// Maps the message id returned by sendMsg to the sent packet until its send result
        /// arrives. Send, Leave and doOnSendMessageResult all lock the dictionary itself before
        /// using it.
        /// </summary>
        private Dictionary<long, Packet> sendingPackets = new Dictionary<long, Packet>();

        /// <summary>
        /// Receives every decoded incoming packet before the transport listener does; callers reach
        /// it through GetPacketDispatcher.
        /// </summary>
        private PacketDispatcher channelPacketDispatcher = new PacketDispatcher();

        private rtmDll.AgoraRtm agoraRtm = new rtmDll.AgoraRtm();
        UserInfo userInfo;

        public YxRTMImpl(string appId, UserInfo userInfo)
        {
            this.userInfo = userInfo;
            this.agoraRtm.init(appId);
            // All three managers share this one engine instance, so login, outgoing-call and
            // incoming-call events come from the same source as channel events.
            this.rtmLogin = new RTMLoginManagerImpl(agoraRtm, userInfo, onRTMStateChangedListeners);
            this.rtmCall = new RTMCallManagerImpl(agoraRtm, userInfo);
            this.rtmAcceptCall = new RTMAcceptCallManagerImpl(agoraRtm, userInfo);
            

            this.agoraRtm.onChannelJoinSuccess += doOnJoinChannelSuccess;
            // Failure arrives as an enum. Casting it to int lets both this engine event and the
            // synchronous error in Join share doOnJoinChannelFail.
            this.agoraRtm.onChannelJoinFailure += (code) => { doOnJoinChannelFail((int)code); };
            this.agoraRtm.onChannelLeave += doOnLeavedChannel;
            this.agoraRtm.onMessageReceived += doOnRecvMessage;
            this.agoraRtm.onSendMessageResult += doOnSendMessageResult;
            this.agoraRtm.onRemoteInvitationReceived += doOnRemoteInvitationReceived;
            this.agoraRtm.onGetMembers += doOnGetMembers;
            this.agoraRtm.onMemberJoined += doOnMemberJoined;
            this.agoraRtm.onMemberLeft += doOnMemberLeft;
        }

        public void Release()
        {
            // Disposes the shared engine, which the three managers also hold.
            agoraRtm.Dispose();
        }

        public bool IsOnline()
        {
            // Online status is delegated to the login manager.
            return this.rtmLogin.HasLogged();
        }

        public void Send(Packet packet)
        {
            // A null result means encoding failed; the packet is then only logged as an error and
            // is not sent or tracked.
            string encodedPacket = PacketBase64.Encode(packet);
            if (encodedPacket != null)
            {
                FenvaTixLogger.Debug(string.Format("sendMsg:{0}", packet));
                // msgId ties this send to the later onSendMessageResult event that reports its
                // outcome.
                var retInfo = agoraRtm.sendMsg(encodedPacket);
                FenvaTixLogger.Debug(string.Format("agoraRtm.sendMsg:id={0},ERR_CODE:{1}", retInfo.msgId, retInfo.msgErrCode));
                OnRTMTransportListener listener = this.onRTMTransportListeners.LastOrDefault();
                if (listener != null)
                {
                    if (packet.type == 102)
                    {
                        return;
                    }
                    // The transport listener receives the encoded text, not the packet.
                    listener.OnRTMSended(encodedPacket);
                }
                lock (sendingPackets)
                {
                    // Dictionary.Add throws if msgId is already present, so ids returned by the
                    // engine must not repeat while a send is pending.
                    this.sendingPackets.Add(retInfo.msgId, packet);
                }
            }
            else
            {
                FenvaTixLogger.Error(string.Format("PacketBase64.Encode fail:packet={0}", packet));
            }

        }

        public void Join(string channelId)
        {
            FenvaTixLogger.Info(string.Format("YxRTM.Join:{0}", channelId));
            // Channel creation and joining run on a thread-pool task, so Join returns at once and
            // its outcome arrives later through the join listener.
            Task.Run(() =>
            {
                this.agoraRtm.creatChannel(channelId);
                int code = agoraRtm.joinChannel();
                // A nonzero code is an immediate failure, reported from the task's thread. With
                // zero, the outcome is left to the engine's join events.
                if (code != 0)
                {
                    doOnJoinChannelFail(code);
                }
            });
        }

        public void Leave()
        {
            FenvaTixLogger.Info("YxRTM.Leave");
            agoraRtm.leaveChannel();
            lock (this.sendingPackets)
            {
                // Pending sends are forgotten, so any send results that still arrive find no
                // packet and raise no success callback.
                this.sendingPackets.Clear();
            }
        }

        public void GetMembers()
        {
            // Only starts the query. Members are delivered later through doOnGetMembers, and an
            // immediate error is just logged.
            rtmDll.T_GET_MEMBERS_ERR errorCode = this.agoraRtm.getMembers();
            if (errorCode != rtmDll.T_GET_MEMBERS_ERR.GMER_OK)
            {
                FenvaTixStaticLog.Log(string.Format("rtm getMembers API is error,error={0}", errorCode)); ;
                return;
            }
            FenvaTixStaticLog.Log("rtm getMembers API is OK");
        }

        private void doOnSendMessageResult(long messageId, rtmDll.T_CHANNEL_MESSAGE_ERR_CODE state)
        {
            FenvaTixLogger.Debug("【RTM】doOnSendMessageResult,messageId;" + messageId + ",state;" + state);
            Packet packet = null;
            // Lookup and removal happen under one lock, so a concurrent Send or Leave cannot slip
            // in between them.
            lock (sendingPackets)
            {
                this.sendingPackets.TryGetValue(messageId, out packet);
                // An unknown id, for example one cleared by Leave, leaves packet null, and nothing
                // is removed.
                if (packet != null)
                {
                    this.sendingPackets.Remove(messageId);
                }
            }

            // Failed sends are dropped from tracking without notifying anyone. Only a success with
            // a tracked packet reaches the send listener.
            if (state == rtmDll.T_CHANNEL_MESSAGE_ERR_CODE.CME_OK)
            {
                OnRTMSendChannelMessageListener listener = this.onRTMSendMessageListeners.LastOrDefault();
                if (listener != null && packet != null)
                {
                    FenvaTixLogger.Debug(string.Format("【RTM】send message success:packet={0}", packet));
                    listener.OnRTMSendChannelMessageSuccess(packet);
                }
            }
        }

        private void doOnRecvMessage(string uid, string msg)
        {
            Packet packet = PacketBase64.Decode(msg);
            if (packet != null)
            {
                FenvaTixLogger.Debug(string.Format("recvMsg:uid={0},packet={1}", uid, packet));
                // Dispatch happens before the transport-listener check, so each decoded packet
                // reaches the dispatcher whether or not a listener is registered.
                channelPacketDispatcher.Dispatch(packet);
                OnRTMTransportListener listener = this.onRTMTransportListeners.LastOrDefault();
                if (listener != null)
                {
                    if (packet.type == 102)
                    {
                        return;
                    }
                    // Passes the raw Base64 message text, not the decoded packet.
                    listener.OnRTMRecved(msg);
                }
            }
            else
            {
                // Messages that cannot be decoded are logged and otherwise ignored.
                FenvaTixLogger.Debug(string.Format("PacketBase64.Decode fail:uid={0},msg={1}", uid, msg));
            }
        }
        private void doOnJoinChannelSuccess()
        {
            FenvaTixStaticLog.Log("rtm join channel success");
            OnRTMJoinChannelListener listener = this.onRTMJoinChannelListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMJoinChannelSuccess();
            }
        }
        private void doOnJoinChannelFail(int code)
        {
            FenvaTixStaticLog.Log(string.Format("rtm join channel failure,reason={0}", code));
            OnRTMJoinChannelListener listener = this.onRTMJoinChannelListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMJoinChannelFail(code);
            }
        }
        private void doOnLeavedChannel(rtmDll.T_LEAVE_CHANNEL_ERR code)
        {
            if (code != rtmDll.T_LEAVE_CHANNEL_ERR.CLE_OK)
            {
                FenvaTixStaticLog.Log(string.Format("rtm leave channel fail,reason={0}", code));
            }
            else
            {
                FenvaTixStaticLog.Log("rtm leave channel success");
            }
            // The listener is told on success and failure alike, with the engine code cast to int.
            OnRTMLeaveChannelListener listener = this.onRTMLeaveChannelListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMLeaveChannel((int)code);
            }
        }

        private void doOnRemoteInvitationReceived(string calleeId, string channelId, string content)
        {
            OnRTMReceiveCallListener listener = this.onReceiveCallListener;
            if (listener != null)
            {
                // The invitation content is Base64-decoded before the listener gets it, matching
                // the encoding done in RTMCallManagerImpl.Call.
                string content64 = PacketBase64.DecodeString(content);
                listener(calleeId, content64);
            }
        }

        private void doOnGetMembers(string[] membersUid, int userCount, rtmDll.T_GET_MEMBERS_ERR errorCode)
        {
            // Nothing is logged when no listener is registered, because the log calls sit inside
            // this check.
            OnRTMGetChannelMembersListener listener = this.onRTMGetMembersListeners.LastOrDefault();
            if (listener != null)
            {
                // Member ids are joined into a string only for the log; the listener gets the
                // original array and count.
                if (errorCode == rtmDll.T_GET_MEMBERS_ERR.GMER_OK)
                {
                    string memberStr = String.Join(",", membersUid);
                    FenvaTixStaticLog.Log(string.Format("rtm get channel members success [{0}]", memberStr));
                    listener.OnRTMGetChannelMembersSuccess(membersUid, userCount);
                }
                else
                {
                    FenvaTixStaticLog.Log(string.Format("rtm get channel  members failure,reason={0}", errorCode));
                    listener.OnRTMGetChannelMembersFailure((int)errorCode);
                }

            }
        }

        private void doOnMemberJoined(string uid)
        {
            FenvaTixLogger.Debug(string.Format("YxRTC.doOnMemberJoined:{0}", uid));
            FenvaTixStaticLog.Log(string.Format("rtm channel member joined,uid={0}", uid));
            // Member changes reach only the most recently added member-change listener.
            OnRTMChannelMemberChangeListener listener = this.onRTMChannelMemberChangeListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMChannelMemberJoined(uid);
            }
        }

        private void doOnMemberLeft(string uid)
        {
            FenvaTixLogger.Debug(string.Format("YxRTC.doOnMemberLeft:{0}", uid));
            FenvaTixStaticLog.Log(string.Format("rtm channel member left,uid={0}", uid));
            OnRTMChannelMemberChangeListener listener = this.onRTMChannelMemberChangeListeners.LastOrDefault();
            if (listener != null)
            {
                listener.OnRTMChennelMemberLeft(uid);
            }

        }


        public RTMLoginManager LoginManager()
        {
            return rtmLogin;
        }

        public RTMCallManager CallManager()
        {
            return rtmCall;
        }

        public RTMAcceptCallManager AcceptCallManager()
        {
            return rtmAcceptCall;
        }

        public PacketDispatcher GetPacketDispatcher()
        {
            return this.channelPacketDispatcher;
        }

        /// <summary>
        /// No duplicate check here, unlike the leave and member-change lists. Adding the same
        /// listener twice keeps two entries, and Remove takes out the first one.
        /// </summary>
        public void AddOnRTMStateChangedListener(OnRTMStateChangedListener listener)
        {
            this.onRTMStateChangedListeners.AddLast(listener);
        }

        public void RemoveOnRTMStateChangedListener(OnRTMStateChangedListener listener)
        {
            this.onRTMStateChangedListeners.Remove(listener);
        }

        public void AddOnRTMJoinChannelListener(OnRTMJoinChannelListener listener)
        {
            this.onRTMJoinChannelListeners.AddLast(listener);
        }

        public void RemoveOnRTMJoinChannelListener(OnRTMJoinChannelListener listener)
        {
            this.onRTMJoinChannelListeners.Remove(listener);
        }

        public void AddOnRTMLeaveChannelListener(OnRTMLeaveChannelListener listener)
        {
            // Locked and deduplicated, so adding an existing listener leaves its position
            // unchanged.
            lock (this.onRTMLeaveChannelListeners)
            {
                if (!this.onRTMLeaveChannelListeners.Contains(listener))
                {
                    this.onRTMLeaveChannelListeners.AddLast(listener);
                }
            }
        }

        public void RemoveOnRTMLeaveChannelListener(OnRTMLeaveChannelListener listener)
        {
            lock (this.onRTMLeaveChannelListeners) {
                this.onRTMLeaveChannelListeners.Remove(listener);
            }
        }
        public void SetOnRTMReceiveCallListener(OnRTMReceiveCallListener listener)
        {
            this.onReceiveCallListener = listener;
        }

        public void AddOnRTMChannelMemberChangeListener(OnRTMChannelMemberChangeListener listener)
        {
            lock (this.onRTMChannelMemberChangeListeners)
            {
                if (!this.onRTMChannelMemberChangeListeners.Contains(listener))
                {
                    this.onRTMChannelMemberChangeListeners.AddLast(listener);
                }
            }
        }

        public void RemoveOnRTMChannelMemberChangeListener(OnRTMChannelMemberChangeListener listener)
        {
            lock (this.onRTMChannelMemberChangeListeners)
            {
                this.onRTMChannelMemberChangeListeners.Remove(listener);
            }
        }

        public void AddOnRTMGetMembersListener(OnRTMGetChannelMembersListener listener)
        {
            // Locked but not deduplicated, so repeated adds create repeated entries.
            lock (this.onRTMGetMembersListeners)
            {
                this.onRTMGetMembersListeners.AddLast(listener);
            }
        }

        public void RemoveOnRTMGetMembersListener(OnRTMGetChannelMembersListener listener)
        {
            lock (this.onRTMGetMembersListeners)
            {
                this.onRTMGetMembersListeners.Remove(listener);
            }
        }



        public void AddOnRTMTransportListener(OnRTMTransportListener listener)
        {
            // Neither locked nor deduplicated. The last-added listener receives the text of every
            // sent and received message.
            this.onRTMTransportListeners.AddLast(listener);
        }

        public void RemoveOnRTMTransportListener(OnRTMTransportListener listener)
        {
            this.onRTMTransportListeners.Remove(listener);
        }

        public void AddOnRTMSendChannelMessageListener(OnRTMSendChannelMessageListener listener)
        {
            this.onRTMSendMessageListeners.AddLast(listener);
        }

        public void RemoveOnRTMSendChannelMessageListener(OnRTMSendChannelMessageListener listener)
        {
            this.onRTMSendMessageListeners.Remove(listener);
        }
    }
}
