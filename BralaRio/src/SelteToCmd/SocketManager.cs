using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace BralaRio.SelteToCmd
{
    /// <summary>
    /// One TCP connection to the gate. Start connects and reads on a background thread;
    /// OnConnectedEvent tells whether the connect worked, and OnReceiveCompletedEvent hands on
    /// each whole frame (8-byte header with the body length in bytes 4 to 7, then the body) as
    /// it is completed from the stream, or an Error when the connection is lost. After
    /// OnDisConnect no event is raised.
    /// </summary>
    class SocketManager
    {
        public delegate void SocketEventHandler(WriteMsgFormat msg);
        public event SocketEventHandler OnConnectedEvent;
        public event SocketEventHandler OnReceiveCompletedEvent;

        private const int HEADER_LEN = 8;
        private readonly string ip;
        private readonly int port;
        private readonly List<byte> pending = new List<byte>();
        private readonly object sendLock = new object();
        private TcpClient client;
        private volatile bool closed;

        public SocketManager(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
        }

        private string EndPoint
        {
            get { return ip + ":" + port; }
        }

        /// <summary>
        /// Returns false only when the connecting thread cannot be started.
        /// </summary>
        public bool Start()
        {
            try
            {
                client = new TcpClient();
                Thread reader = new Thread(ConnectAndRead);
                reader.IsBackground = true;
                reader.Start();
                return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteError("SocketManager.Start " + ex.Message);
                return false;
            }
        }

        private void ConnectAndRead()
        {
            try
            {
                client.Connect(ip, port);
            }
            catch (Exception ex)
            {
                Raise(OnConnectedEvent, new WriteMsgFormat(null, EndPoint, WriteMsgFormat.WriteMsgType.Error) { errormsg = ex.Message });
                return;
            }
            Raise(OnConnectedEvent, new WriteMsgFormat(null, EndPoint, WriteMsgFormat.WriteMsgType.Success));
            string reason = "closed by the server";
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] buffer = new byte[8192];
                int read;
                while (!closed && (read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    foreach (byte[] frame in TakeFrames(buffer, read))
                    {
                        Raise(OnReceiveCompletedEvent, new WriteMsgFormat(frame, EndPoint, WriteMsgFormat.WriteMsgType.Receive));
                    }
                }
            }
            catch (Exception ex)
            {
                reason = ex.Message;
            }
            Raise(OnReceiveCompletedEvent, new WriteMsgFormat(null, EndPoint, WriteMsgFormat.WriteMsgType.Error) { errormsg = reason });
        }

        /// <summary>
        /// Adds what was read to the bytes kept from earlier reads and takes out every frame that
        /// is now whole; a partial frame stays for the next read.
        /// </summary>
        private List<byte[]> TakeFrames(byte[] buffer, int count)
        {
            List<byte[]> frames = new List<byte[]>();
            for (int i = 0; i < count; i++)
            {
                pending.Add(buffer[i]);
            }
            while (pending.Count >= HEADER_LEN)
            {
                long bodyLen = ((long)pending[4] << 24) | ((long)pending[5] << 16) | ((long)pending[6] << 8) | pending[7];
                if (pending.Count < HEADER_LEN + bodyLen)
                {
                    break;
                }
                int frameLen = (int)(HEADER_LEN + bodyLen);
                frames.Add(pending.GetRange(0, frameLen).ToArray());
                pending.RemoveRange(0, frameLen);
            }
            return frames;
        }

        private void Raise(SocketEventHandler handler, WriteMsgFormat msg)
        {
            if (!closed && handler != null)
            {
                handler(msg);
            }
        }

        public bool SendMsgDirectly(byte[] cmdBytes, ref string errorDesc)
        {
            if (cmdBytes == null || client == null || !client.Connected)
            {
                errorDesc = "not connected";
                return false;
            }
            try
            {
                lock (sendLock)
                {
                    client.GetStream().Write(cmdBytes, 0, cmdBytes.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                errorDesc = ex.Message;
                return false;
            }
        }

        public void OnDisConnect()
        {
            closed = true;
            if (client != null)
            {
                client.Close();
            }
        }
    }
}
