/*
 * Checks that SocketManager, reading from a loopback TCP server, hands each whole frame to
 * OnReceiveCompletedEvent exactly once, whether frames are joined in one write or split over two.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BralaRio.SelteToCmd;
using Xunit;

namespace Tests
{
    /// <summary>The API layer and the gate socket.</summary>
    public class ApiTests
    {
        [Fact]
        public void SocketManagerHandsOnWholeFramesFromTheStream()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the client.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var frames = new BlockingCollection<byte[]>();
            var socket = new SocketManager("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            socket.OnReceiveCompletedEvent += msg => { if (msg.msgBytes != null) frames.Add(msg.msgBytes); };
            Assert.True(socket.Start());
            using (var server = listener.AcceptTcpClient())
            {
                var stream = server.GetStream();
                byte[] a = { 4, 1, 0, 103, 0, 0, 0, 0 }, b = { 3, 2, 0, 1, 0, 0, 0, 2, 7, 8 }, c = { 3, 2, 0, 5, 0, 0, 0, 3, 1, 2, 3 };
                // Two frames in one write, then one frame in two writes.
                stream.Write(new byte[] { 4, 1, 0, 103, 0, 0, 0, 0, 3, 2, 0, 1, 0, 0, 0, 2, 7, 8 }, 0, 18);
                stream.Write(c, 0, 5);
                stream.Flush();
                // The pause gives the first five bytes of c a chance to be read on their own
                // before the remaining six follow.
                Thread.Sleep(200);
                stream.Write(c, 5, c.Length - 5);
                foreach (var expected in new[] { a, b, c })
                {
                    Assert.True(frames.TryTake(out var got, 5000));
                    Assert.Equal(expected, got);
                }
                // No fourth frame may appear, so the joined and split writes must yield exactly
                // three.
                Assert.False(frames.TryTake(out _, 200));
            }
            socket.OnDisConnect();
            listener.Stop();
        }
    }
}
