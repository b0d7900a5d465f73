// Replaces the TCP gate of the backends (Gate and IM services of SelteToCmd): placeholder until written.
namespace Server
{
    public class Gate
    {
        public Gate(State state, int port) { }
        public void Start() { }
        public void Stop() { }
    }
}
