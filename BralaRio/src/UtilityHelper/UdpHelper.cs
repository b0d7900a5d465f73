/*
 * Sends raw UDP datagrams to a configured server and runs a receive loop that works out a clock
 * offset from each reply. The singleton binds its UdpClient on first access. Each send runs on its
 * own new thread, and ReceiveUdpMsg switches one background receiver on or off, which overwrites
 * timeDiff on every datagram. udpAddress and udoPort must be set before sending. SubByte and
 * SplitArray are standalone array helpers.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Threading;

namespace BralaRio.UtilityHelper
{
    public class UdpHelper
    {
        #region 属性

        /// <summary>
        /// udp服务端的ip地址
        /// </summary>
        public string udpAddress { get; set; }

        /// <summary>
        /// udp服务端的端口
        /// </summary>
        public int udoPort { get; set; }

        /// <summary>
        /// 时间同步差值
        /// </summary>
        public int timeDiff { get; set; }

        /// <summary>
        /// The Instance getter replaces this client via CreatUdpClient; an instance assigned
        /// through the setter keeps this one, which is bound only on first send.
        /// </summary>
        private UdpClient udpclient = new UdpClient();

        /// <summary>
        /// Set by ReceiveUdpMsg and read there to decide whether the next call starts or aborts
        /// thrRecv.
        /// </summary>
        bool IsUdpcRecvStart = false;

        private Thread thrRecv;

        private static UdpHelper _instance;

        public static UdpHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UdpHelper();
                    // Creation also binds the socket, so the first read of Instance can throw if
                    // CreatUdpClient's bind fails.
                    _instance.CreatUdpClient();
                }
                return _instance;
            }
            set
            {
                // Setting null makes the next read build and bind a fresh helper.
                _instance = value;
            }
        }
        #endregion


        #region 发送消息、接收消息
        /// <summary>
        /// 创建Udp客户端
        /// </summary>
        private void CreatUdpClient()
        {
            //进程的唯一
            int port = PortHelper.GetAvailableUdpPort(8556);
            // When PortHelper returns -1, the code falls back to fixed port 7788; binding it
            // throws SocketException if another socket holds that port, and the error is only
            // logged after a successful bind.
            if (port != -1)
            {
                udpclient = new UdpClient(port);
            }
            else
            {
                udpclient = new UdpClient(7788);
                LogManager.WriteError("UDP 客户端的port初始化失败");
            }

        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="sendString">字节消息</param>
        public void SendUdpMsg(byte[] sendString)
        {
            // Every call starts its own thread, so concurrent sends are allowed and their order on
            // the wire is not guaranteed; errors never reach the caller.
            Thread sendThread = new Thread(new ParameterizedThreadStart(SendMessage));
            sendThread.Start(sendString);
        }

        private void SendMessage(object obj)
        {
            if (udpclient == null)
            {
                return;
            }
            try
            {
                byte[] msgstr = (byte[])obj;
                byte[] sendbytes = msgstr;

                // IPAddress.Parse throws on a null or malformed udpAddress; that exception, like
                // send failures, is caught and logged below.
                IPEndPoint endpoint = new IPEndPoint(IPAddress.Parse(udpAddress), udoPort);

                Console.WriteLine(string.Format("发送UDP信息：{0},远端ip:{1},远端端口port:{2}", msgstr, udpAddress, udoPort));
                udpclient.Send(sendbytes, sendbytes.Length, endpoint);
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message, ex);
            }
        }
        /// <summary>
        /// 接收消息
        /// </summary>
        public void ReceiveUdpMsg()
        {
            try
            {
                if (!IsUdpcRecvStart)
                {
                    // New threads are foreground by default, so while this loop blocks in Receive
                    // it keeps the process alive until it is aborted.
                    this.thrRecv = new Thread(new ParameterizedThreadStart(ReceiveMessage));
                    this.thrRecv.Start();

                    IsUdpcRecvStart = true;
                    Console.WriteLine("【UDP监听】已成功启动...");
                }
                else
                {
                    // A second call aborts the receiver and clears the flag, so calls alternate
                    // between start and stop.
                    thrRecv.Abort();
                    IsUdpcRecvStart = false;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteInfoAndPrintConsole("ReceiveUdpMsg :" + ex.Message);

            }

        }

        private void ReceiveMessage(object obj)
        {
            IPEndPoint endpoint = new IPEndPoint(IPAddress.Any, 0);

            try
            {

                while (true)
                {
                    // Blocks until a datagram arrives; endpoint is overwritten with each sender's
                    // address.
                    byte[] bytes = udpclient.Receive(ref endpoint);

                    // Reads the first 8 bytes in host order; this value is used only in the log
                    // line.
                    long receiveSeqNo = BitConverter.ToInt64(bytes, 0);

                    byte[] tem = new byte[8];
                    Array.Copy(bytes, 0, tem, 0, 8);

                    // These are the same first 8 bytes; BigLittleEnd reads them as big-endian to
                    // get the client time cs, and bytes 8 to 15 give the server time. A datagram
                    // under 16 bytes throws and ends the loop.
                    long i8 = BitConverter.ToInt64(tem, 0);

                    long cs = this.BigLittleEnd(i8);
                    long i16 = BitConverter.ToInt64(bytes, 8);

                    long servertime = this.BigLittleEnd(i16);

                    // The offset is server time minus client time, cast to int; for example, cs
                    // 1000 and server 1300 give 300.
                    timeDiff = (int)(servertime - cs);

                    // Positive offsets below 500 become 0; zero, negative values and values of 500
                    // or more are kept, so 300 becomes 0 but -300 stays.
                    if (0 < timeDiff && timeDiff < 500)
                    {
                        timeDiff = 0;
                    }

                    Console.WriteLine(string.Format("【接收UDP信息】客户端时间为：{0},服务端时间戳：{1},接收原始数据为:{2},差值:{3}", cs, this.BigLittleEnd(i16), receiveSeqNo, timeDiff));
                }


            }
            catch (Exception ex)
            {
                // Any exception ends the loop permanently, yet IsUdpcRecvStart stays true, so the
                // next ReceiveUdpMsg call takes the abort branch rather than starting a new
                // receiver.
                Console.WriteLine(string.Format("udp接收异常：{0}" + ex.Message, ex));
            }

        }
        #endregion



        #region 系统时间和服务器时间差值计算方法
        /// <summary>
        /// 大小端转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public long BigLittleEnd(long data)
        {
            // Same swap as TimeHelper.BigLittleEnd: bytes 00 00 00 00 00 00 01 F4 read big-endian
            // give 500 on a little-endian host.
            byte[] bytes = BitConverter.GetBytes(data);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            var d = BitConverter.ToInt64(bytes, 0);

            return d;
        }
        #endregion



        #region 辅助方法

        /// <summary>
        /// 截取从指定的srcBytes字节数组文件，从startIndex开始的length长度字节
        /// </summary>
        /// <param name="srcBytes">源字节数组</param>
        /// <param name="startIndex">执行字节数组开始索引</param>
        /// <param name="length">截取长度,0表示到字节流尾</param>
        public byte[] SubByte(byte[] srcBytes, int startIndex, int length)
        {
            MemoryStream file = new MemoryStream();
            byte[] result = new byte[0];
            // A null source or a start at or past the end gives an empty array.
            if (srcBytes == null)
                return result;

            if (startIndex < 0) startIndex = 0;
            if (startIndex < srcBytes.Length)
            {
                // A negative start is moved to 0, and a length below 1 or running past the end
                // takes the rest, so 10 bytes from start 4 with length 0 give bytes 4 to 9.
                if (length < 1 || length > srcBytes.Length - startIndex)
                    length = srcBytes.Length - startIndex;
                file.Write(srcBytes, startIndex, length);
                result = file.ToArray();
                file.SetLength(0);
                file.Position = 0;
            }

            file.Close();
            file.Dispose();
            return result;
        }

        /// <summary>
        /// 切分字符串数组
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="StartIndex"></param>
        /// <param name="EndIndex"></param>
        /// <returns></returns>
        public string[] SplitArray(string[] Source, int StartIndex, int EndIndex)
        {
            try
            {
                // EndIndex is inclusive, so start 2 and end 4 give 3 items, and EndIndex one below
                // StartIndex gives an empty array. Lower values make a negative size, which throws
                // an OverflowException that is not caught.
                string[] Result = new string[EndIndex - StartIndex + 1];
                for (int i = 0; i <= EndIndex - StartIndex; i++)
                {
                    Result[i] = Source[i + StartIndex];
                }
                return Result;
            }
            catch (System.IndexOutOfRangeException x)
            {

                // An index past the end of Source is rethrown as a plain Exception that keeps only
                // the message.
                throw new Exception(x.Message);
            }
        }
        #endregion

    }
}
