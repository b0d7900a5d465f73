namespace BralaRio.SelteToCmd
{
    /// <summary>
    /// States of the gate connection that SocketChannelManager's timer moves through.
    /// </summary>
    class TcpStatue
    {
        public enum TcpWorkStatue
        {
            /// <summary>
            /// Not connected: the next tick connects.
            /// </summary>
            Begin,
            /// <summary>
            /// Connected or connecting, gate auth not yet acknowledged.
            /// </summary>
            Connecting,
            /// <summary>
            /// Gate auth acknowledged: heartbeats run.
            /// </summary>
            Nomal
        }
    }
}
