/*
 * Member query result, giving a uid array and count on success or an error code on failure.
 */
namespace FenvaTix.Core.RTM
{
    public interface OnRTMGetChannelMembersListener
    {
        void OnRTMGetChannelMembersSuccess(string[] membersUid, int userCount);

        void OnRTMGetChannelMembersFailure(int errorCode);
    }
}
