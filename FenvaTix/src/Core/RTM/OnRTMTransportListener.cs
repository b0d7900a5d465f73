/*
 * Callbacks passing message strings, one on send and one on receive.
 */
namespace FenvaTix.Core.RTM
{
    public interface OnRTMTransportListener
    {
        void OnRTMSended(string msg);

        void OnRTMRecved(string msg);
    }
}
