/*
 * Frames and unframes scheduling packets with the same 8-byte big-endian header as the IM
 * commands: service byte, group byte, two-byte type and four-byte body length, then a protobuf
 * body. SchedulingParseCmdByte fills the fields from a buffer, and SchedulingGetCmdBytes writes
 * them back out. SchedulingCmdBodyBytes must be set before SchedulingGetCmdBytes is called.
 */
using Gen;
using Scheduling;
using System;

namespace BralaRio.SelteToCmd
{
    /// <summary>
    /// 标准protobuf数据协议
    /// </summary>
    class SchedulingCommand
    {
        /// <summary>
        /// 命令体长度,只能后面解析得到
        /// </summary>
        public UInt32 SchedulingCmdBodyLen;

        /// <summary>
        /// 标准protobuf byte
        /// </summary>
        public byte[] SchedulingCmdBodyBytes;
        /// <summary>
        /// 命令类型-服务，参见Service
        /// </summary>
        public Service SchedulingCmdServer { get; set; }

        /// <summary>
        /// 命令类型-分组，参见Group
        /// </summary>
        public Scheduling.Group SchedulingCmdGroup { get; set; }

        /// <summary>
        /// 命令类型-服务下该分组的类型，对应请求或响应
        /// </summary>
        public Scheduling.Type SchedulingCmdType { get; set; }
        /// <summary>
        /// 传递byte 数据得到整个命令内容 数据+协议头
        /// </summary>
        /// <param name="byteArray"></param>
        public void SchedulingParseCmdByte(byte[] byteArray)
        {
            //数据不足8个byte,丢弃
            if (byteArray.Length < 8)
            {
                return;
            }
            // Only frames whose first byte equals Service.SCHEDULING pass. On any rejection every
            // field is left unchanged.
            if (byteArray[0] != (byte)Service.SCHEDULING)
            {
                return;
            }
            //命令实体长度 ,运算符低位优先级
            UInt32 cmdBodyLen = ((UInt32)(byteArray[4] << 24)) + ((UInt32)(byteArray[5] << 16)) + ((UInt32)(byteArray[6] << 8)) + (byteArray[7]);

            // Bytes 4..7 hold the body length, most significant byte first. The buffer must be
            // exactly that length plus 8, so a 10-byte body needs an 18-byte buffer.
            if (byteArray.Length != cmdBodyLen + 8)
            {
                return;
            }
            this.SchedulingCmdServer = (Service)byteArray[0];

            this.SchedulingCmdGroup = (Scheduling.Group)byteArray[1];

            // The type is read as two big-endian bytes: 0x00 then 0x05 gives 5.
            this.SchedulingCmdType = (Scheduling.Type)(byteArray[2] << 8 | byteArray[3]);

            this.SchedulingCmdBodyLen = cmdBodyLen;

            this.SchedulingCmdBodyBytes = new byte[SchedulingCmdBodyLen];

            Buffer.BlockCopy(byteArray, 8, this.SchedulingCmdBodyBytes, 0, (int)SchedulingCmdBodyLen);

        }


        /// <summary>
        /// 获取数据协议的流
        /// </summary>
        /// <returns></returns>
        public byte[] SchedulingGetCmdBytes()
        {
            byte[] CmdBytes = null;

            var sendBufferList = new System.Collections.Generic.List<byte>();

            // The type is cut to 16 bits and split high byte first. This throws if no body is set,
            // because SchedulingCmdBodyBytes.Length is read next.
            byte cmdType0 = (byte)(((UInt16)SchedulingCmdType & 0xff00) >> 8);
            byte cmdType1 = (byte)((UInt16)SchedulingCmdType & 0x00FF);

            // The length comes from the body array; a 300-byte body is written as 00 00 01 2C.
            UInt32 cmdBodyLen = (UInt32)SchedulingCmdBodyBytes.Length;


            //右移24位
            byte cmdBodyLen0 = (byte)((cmdBodyLen & 0xff000000) >> 24);
            //右移16位
            byte cmdBodyLen1 = (byte)((cmdBodyLen & 0x00ff0000) >> 16);
            //右移8位
            byte cmdBodyLen2 = (byte)((cmdBodyLen & 0x0000ff00) >> 8);

            //保持最低8位
            byte cmdBodyLen3 = (byte)((cmdBodyLen & 0x000000ff));



            //服务
            sendBufferList.Add((byte)SchedulingCmdServer);

            //服务分组
            sendBufferList.Add((byte)SchedulingCmdGroup);

            //服务分组类型:高8位
            sendBufferList.Add(cmdType0);
            //服务分组类型:低8位
            sendBufferList.Add(cmdType1);


            //命令内容长度

            sendBufferList.Add(cmdBodyLen0);
            sendBufferList.Add(cmdBodyLen1);

            sendBufferList.Add(cmdBodyLen2);
            sendBufferList.Add(cmdBodyLen3);



            //命令内容

            for (int i = 0; i < SchedulingCmdBodyBytes.Length; i++)
            {
                sendBufferList.Add(SchedulingCmdBodyBytes[i]);
            }

            // The output is 8 plus the body length, and it parses back unchanged when
            // SchedulingCmdServer is SCHEDULING.
            CmdBytes = sendBufferList.ToArray();

            return CmdBytes;
        }

    }
}
