// Replaces the RTM (signalling) service of Agora for the client's RTM stand-in (stubs/AgoraRtm):
// placeholder until the hub is written (issue 5).
namespace Server
{
    public class RtmHub
    {
        public RtmHub(int port) { }
        public void Start() { }
    }
}
