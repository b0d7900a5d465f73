/*
 * Frames liveroom commands as an 8-byte header followed by a body. Byte 0 is the service, byte 1
 * the group, bytes 2–3 the type and bytes 4–7 the body length, the last two both big-endian.
 * LiveroomParseCmdByte reads a received array into the properties and body fields, and
 * LiveroomGetCmdBytes writes the same layout back out from them. A subclass therefore sets
 * service, group, type and body before calling LiveroomGetCmdBytes.
 */
namespace BralaRio.SelteToCmd
{
    using Gen;
    using Liveroom;
    using System;
    using System.Collections.Generic;
    using FenvaTix.UtilityHelper;

    internal class LiveroomCommand
    {
        /// <summary>
        /// Body without the header; LiveroomGetCmdBytes reads its Length directly, so it must be
        /// assigned a non-null array before framing.
        /// </summary>
        public byte[] LiveroomCmdBodyBytes;
        public uint LiveroomCmdBodyLen;

        public Gen.Service LiveroomCmdServer { get; set; }
        public Liveroom.Group LiveroomCmdGroup { get; set; }
        public Liveroom.Type LiveroomCmdType { get; set; }

        /// <summary>
        /// Any failed check returns silently and leaves every field as it was, so callers cannot
        /// tell a rejected array from an accepted one.
        /// </summary>
        public void LiveroomParseCmdByte(byte[] byteArray)
        {
            if (byteArray.Length < 8)
            {
                return;
            }
            if (byteArray[0] != 0x02)
            {
                return;
            }
            // Big-endian length: bytes 00 00 01 02 give 258, so the whole array must then be
            // exactly 266 bytes.
            UInt32 len = ((uint)byteArray[4] << 24) + ((uint)byteArray[5] << 16) +
                         ((uint)byteArray[6] << 8) + (uint)byteArray[7];
            if (byteArray.Length != (len + 8))
            {
                return;
            }
            this.LiveroomCmdServer = (Gen.Service)byteArray[0];
            this.LiveroomCmdGroup = (Liveroom.Group)byteArray[1];
            this.LiveroomCmdType = (Liveroom.Type)((byteArray[2] << 8) | byteArray[3]);
            this.LiveroomCmdBodyLen = len;
            this.LiveroomCmdBodyBytes = new byte[this.LiveroomCmdBodyLen];
            Buffer.BlockCopy(byteArray, 8, LiveroomCmdBodyBytes, 0, (int)this.LiveroomCmdBodyLen);
        }

        //将protoBuf对象转换成Byte数据包。主要目的用于组合命令包和发送命令包
        public byte[] LiveroomGetCmdBytes()
        {
            byte[] backData = null;
            List<byte> list = new List<byte>();
            // Only the low 16 bits of the type are sent, high byte first, so a type of 0x0103
            // becomes 0x01 then 0x03.
            byte hightByte = (byte)(((UInt16)LiveroomCmdType & 0xFF00) >> 8);
            byte lowByte = (byte)((UInt16)LiveroomCmdType & 0x00FF);
            UInt32 len = (uint)LiveroomCmdBodyBytes.Length;
            byte num1 = (byte)((len & 0xFF000000) >> 24);
            byte num2 = (byte)((len & 0x00FF0000) >> 16);
            byte num3 = (byte)((len & 0x0000FF00) >> 8);
            byte num4 = (byte)(len & 0x000000FF);
            list.Add((byte)LiveroomCmdServer);
            list.Add((byte)LiveroomCmdGroup);
            list.Add(hightByte);
            list.Add(lowByte);
            list.Add(num1);
            list.Add(num2);
            list.Add(num3);
            list.Add(num4);

            for (int i = 0; i < LiveroomCmdBodyBytes.Length; ++i)
            {
                list.Add(LiveroomCmdBodyBytes[i]);
            }

            backData = list.ToArray();
            return backData;
        }
    }
}
