/*
 * Lets the local user answer an incoming call invitation, and passes the RTM engine's
 * remote-invitation events on to registered listeners. The constructor subscribes four handlers to
 * the shared engine, so events arrive only after construction. Accept and Refuse Base64-encode
 * their text before handing it to the engine. Each event handler logs the event, then notifies
 * only the most recently added listener, and does nothing when none is registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenvaTix.Core.RTM
{
    public class RTMAcceptCallManagerImpl : RTMAcceptCallManager
    {
        private rtmDll.AgoraRtm agoraRtm;
        UserInfo userInfo;
        /// <summary>
        /// Kept free of duplicates by AddRTMAcceptCallListener. Only its last node is ever
        /// notified, so a newer listener shadows older ones until it is removed.
        /// </summary>
        private LinkedList<RTMAcceptCallListener> rtmAcceptCallListeners = new LinkedList<RTMAcceptCallListener>();

        public RTMAcceptCallManagerImpl(rtmDll.AgoraRtm agoraRtm, UserInfo userInfo)
        {
            this.agoraRtm = agoraRtm;
            this.userInfo = userInfo;
            this.agoraRtm.onRemoteInvitationCanceled += doOnRemoteInvitationCanceled;
            this.agoraRtm.onRemoteInvitationFailure += doOnRemoteInvitationFailure;
            this.agoraRtm.onRemoteInvitationAccepted += doOnRemoteInvitationAccepted;
            this.agoraRtm.onRemoteInvitationRefused += doOnRemoteInvitationRefused;
        }

        /// <summary>
        /// The reply text is Base64-encoded before the engine sends it; RTMCallManagerImpl decodes
        /// it again in its accepted handler on the caller's side.
        /// </summary>
        public void Accept(string response)
        {
            string response64 = PacketBase64.EncodeString(response);
            agoraRtm.acceptRemoteInvitation(response64);
        }

        public void Refuse(string response)
        {
            string response64 = PacketBase64.EncodeString(response);
            agoraRtm.refuseRemoteInvitation(response64);
        }

        private void doOnRemoteInvitationCanceled(string callerId, string channelId, string content)//content：被叫方拒接不用传，挂断要传，暂时不用。
        {
            FenvaTixLogger.Debug(string.Format("doOnRemoteInvitationCanceled:callerId={0},channelId={1},content={2}", callerId, channelId, content));
            // The type test is false for null, so an empty listener list skips the callback; the
            // list is read again on the next line.
            if (rtmAcceptCallListeners.LastOrDefault() is RTMAcceptCallListener)
            {
                rtmAcceptCallListeners.LastOrDefault().OnRTMAcceptCallRemoteCanceled();
            }
        }

        private void doOnRemoteInvitationFailure(string calleeId, string channelId, rtmDll.T_REMOTE_INVITATION_ERR_CODE errorCode)
        {
            FenvaTixLogger.Debug(string.Format("doOnRemoteInvitationFailure:callerId={0},channelId={1},content={2}", calleeId, channelId, errorCode));
            if (rtmAcceptCallListeners.LastOrDefault() is RTMAcceptCallListener)
            {
                // The engine's error enum is passed on as its integer value.
                rtmAcceptCallListeners.LastOrDefault().OnRTMAcceptCallFailure((int)errorCode);
            }
        }

        private void doOnRemoteInvitationAccepted(string calleeId, string channelId, string response)
        {
            FenvaTixLogger.Debug(string.Format("doOnRemoteInvitationAccepted:callerId={0},channelId={1},content={2}", calleeId, channelId, response));
            if (rtmAcceptCallListeners.LastOrDefault() is RTMAcceptCallListener)
            {
                rtmAcceptCallListeners.LastOrDefault().OnRTMAcceptCallRemoteAccepted();
            } 
        }

        /// <summary>
        /// Only logged; no listener is told about a refusal here.
        /// </summary>
        private void doOnRemoteInvitationRefused(string calleeId, string channelId, string response)
        {
            FenvaTixLogger.Debug(string.Format("doOnRemoteInvitationRefused:callerId={0},channelId={1},content={2}", calleeId, channelId, response));
        }

        /// <summary>
        /// Registering the same listener twice leaves one entry, so it is not moved to the end and
        /// does not regain priority over later listeners.
        /// </summary>
        public void AddRTMAcceptCallListener(RTMAcceptCallListener listener)
        {
            if (!this.rtmAcceptCallListeners.Contains(listener))
            {
                this.rtmAcceptCallListeners.AddLast(listener);
            }
        }

        /// <summary>
        /// Removing a listener that is not in the list leaves the list unchanged.
        /// </summary>
        public void RemoveRTMAcceptCallListener(RTMAcceptCallListener listener)
        {
            this.rtmAcceptCallListeners.Remove(listener);
        }
    }
}
