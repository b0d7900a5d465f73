/*
 * Sends outgoing call invitations through the RTM engine and passes the engine's local-invitation
 * events on to listeners. Call Base64-encodes its content and Cancel withdraws the invitation for
 * a user id; both only log the engine's return code and do not return it. The constructor
 * subscribes five handlers. Accepted, refused and failure events reach only the most recently
 * registered listener, while received-by-peer and canceled events are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvaTix.Core.RTM
{
    public class RTMCallManagerImpl : RTMCallManager
    {
        rtmDll.AgoraRtm agoraRtm;
        UserInfo userInfo;
        /// <summary>
        /// Deduplicated on add; only the last entry receives callbacks.
        /// </summary>
        private LinkedList<RTMCallListener> rtmCallListeners = new LinkedList<RTMCallListener>();

        public RTMCallManagerImpl(rtmDll.AgoraRtm agoraRtm, UserInfo userInfo)
        {
            this.agoraRtm = agoraRtm;
            this.userInfo = userInfo;
            this.agoraRtm.onLocalInvitationAccepted += doOnLocalInvitationAccepted;
            this.agoraRtm.onLocalInvitationRefused += doOnLocalInvitationRefused;
            this.agoraRtm.onLocalInvitationReceivedByPeer += doOnLocalInvitationReceivedByPeer;
            this.agoraRtm.onLocalInvitationFailure += doOnLocalInvitationFailure;
            this.agoraRtm.onLocalInvitationCanceled += doOnLocalInvitationCanceled;
        }

        public void Call(string uid,string content)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】RTMCallManager.Call:{0},{1}",uid,content));
            string content64 = PacketBase64.EncodeString(content);
            // The return code is not checked. An immediate rejection shows only in the log, while
            // later outcomes arrive through the handlers below.
            int ret = agoraRtm.sendLocalInvitation(uid, "666", content64);
            FenvaTixLogger.Debug(string.Format("【RTM】sendLocalInvitation:ret={0}",ret));
        }

        public void Cancel(string uid)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】RTMCallManager.Cancel:{0}",uid));
            // The result of the cancellation arrives through the engine's canceled event, which is
            // only logged below.
            int ret = agoraRtm.cancelLocalInvitation(uid);
            FenvaTixLogger.Debug(string.Format("【RTM】cancelLocalInvitation:ret={0}", ret));
        }

        private void doOnLocalInvitationAccepted(string calleeId, string channelId, string response)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】doOnLocalInvitationAccepted:calleeId:{0},channelId:{1},response:{2}",calleeId, channelId, response));
            if (rtmCallListeners.LastOrDefault() is RTMCallListener)
            {
                // The callee's reply was Base64-encoded by its Accept, so it is decoded before the
                // listener sees it; for example, a reply encoded from "ok" reaches
                // OnRemoteAccepted as "ok".
                string content = PacketBase64.DecodeString(response);
                rtmCallListeners.LastOrDefault().OnRemoteAccepted(content);
            }
        }

        private void doOnLocalInvitationRefused(string calleeId, string channelId, string response)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】doOnLocalInvitationRefused:calleeId:{0},channelId:{1},response:{2}", calleeId, channelId, response));
            if (rtmCallListeners.LastOrDefault() is RTMCallListener)
            {
                // The refusal's response text is dropped; the listener gets no argument.
                rtmCallListeners.LastOrDefault().OnRemoteRefused();
            }
        }

        private void doOnLocalInvitationReceivedByPeer(string calleeId, string channelId)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】doOnLocalInvitationReceivedByPeer:calleeId:{0},channelId:{1}", calleeId, channelId));
        }

        private void doOnLocalInvitationFailure(string calleeId, string channelId, rtmDll.T_LOCAL_INVITATION_ERR_CODE errorCode)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】doOnLocalInvitationFailure:calleeId:{0},channelId:{1},response:{2}", calleeId, channelId, errorCode));
            if (rtmCallListeners.LastOrDefault() is RTMCallListener)
            {
                // The error enum is cast to its integer value for the listener.
                rtmCallListeners.LastOrDefault().OnFailure((int)errorCode);
            }
        }

        private void doOnLocalInvitationCanceled(string calleeId, string channelId)
        {
            FenvaTixLogger.Debug(string.Format("【RTM】doOnLocalInvitationReceivedByPeer:calleeId:{0},channelId:{1}", calleeId, channelId));
        }

        /// <summary>
        /// A second add of the same listener is ignored, so the listener keeps its original
        /// position.
        /// </summary>
        public void AddRTMCallListener(RTMCallListener listener)
        {
            if (!this.rtmCallListeners.Contains(listener))
            {
                this.rtmCallListeners.AddLast(listener);
            }
        }

        public void RemoveRTMCallListener(RTMCallListener listener)
        {
            this.rtmCallListeners.Remove(listener);
        }
    }
}
