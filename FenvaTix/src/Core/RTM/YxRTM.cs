/*
 * Messaging client contract: it sends Packet objects, joins and leaves a channel by id, requests
 * the channel's members and reports status through IsOnline. It hands out login, call and
 * accept-call managers plus a PacketDispatcher, and lets callers add and remove listener
 * interfaces for state, join, leave, member-change, member-query, transport and send events.
 */
namespace FenvaTix.Core.RTM
{
    /// <summary>
    /// YxRTM interface.
    /// </summary>
    public interface YxRTM
    {
        void Send(Packet packet);

        void Join(string channelId);

        void Leave();

        void GetMembers();

        bool IsOnline();

        RTMLoginManager LoginManager();

        RTMCallManager CallManager();

        RTMAcceptCallManager AcceptCallManager();

        PacketDispatcher GetPacketDispatcher();

        void Release();

        void AddOnRTMStateChangedListener(OnRTMStateChangedListener listener);

        void RemoveOnRTMStateChangedListener(OnRTMStateChangedListener listener);

        void AddOnRTMJoinChannelListener(OnRTMJoinChannelListener listener);

        void RemoveOnRTMJoinChannelListener(OnRTMJoinChannelListener listener);

        void AddOnRTMLeaveChannelListener(OnRTMLeaveChannelListener listener);

        void RemoveOnRTMLeaveChannelListener(OnRTMLeaveChannelListener listener);

        /// <summary>
        /// Unlike the other listener registrations, this one takes a delegate and has no matching
        /// remove method.
        /// </summary>
        void SetOnRTMReceiveCallListener(OnRTMReceiveCallListener listener);

        void AddOnRTMChannelMemberChangeListener(OnRTMChannelMemberChangeListener listener);

        void RemoveOnRTMChannelMemberChangeListener(OnRTMChannelMemberChangeListener listener);

        void AddOnRTMGetMembersListener(OnRTMGetChannelMembersListener listener);

        void RemoveOnRTMGetMembersListener(OnRTMGetChannelMembersListener listener);

        void AddOnRTMTransportListener(OnRTMTransportListener listener);

        void RemoveOnRTMTransportListener(OnRTMTransportListener listener);

        void AddOnRTMSendChannelMessageListener(OnRTMSendChannelMessageListener listener);

        void RemoveOnRTMSendChannelMessageListener(OnRTMSendChannelMessageListener listener);
    }
}
