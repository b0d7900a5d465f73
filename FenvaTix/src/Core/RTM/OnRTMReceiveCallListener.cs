/*
 * Delegate receiving the caller id and content string of a call.
 */
namespace FenvaTix.Core.RTM
{
    public delegate void OnRTMReceiveCallListener(string callerId, string content);
}
