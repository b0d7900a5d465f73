/*
 * Frames gate-service messages as an 8-byte header followed by a protobuf body, and parses such
 * frames back into fields. The header holds the service byte, the group byte, a 16-bit command
 * type and a 32-bit body length, both numbers big-endian. GateServiceCommand adds a parsing
 * constructor and static builders. The builders set group AUTH, serialize a message with
 * ProtobufHelper, and return the framed bytes from GateGetCmdBytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BralaRio.SelteToCmd
{
    class GateCommand
    {
        public Gen.Service GateCmdServer { get; set; }

        /// <summary>
        /// 服务器命令组
        /// </summary>
        public Gate.Group GateCmdGroup { get; set; }

        /// <summary>
        /// 服务器命令类型
        /// </summary>
        public Gate.Type GateCmdType { get; set; }

        /// <summary>
        /// 命令体长度
        /// </summary>
        public uint GateCmdBodyLen;

        /// <summary>
        /// 命令体字节
        /// </summary>
        public byte[] GateCmdBodyBytes;

        /// <summary>
        /// Fills the properties only from a well-formed frame. Input shorter than 8 bytes, a
        /// non-gate service byte or a length mismatch returns silently and leaves them unchanged,
        /// so GateCmdBodyBytes stays null.
        /// </summary>
        public void GateParseCmdByte(byte[] byteArray)
        {
            if (byteArray.Length < 8)
            {
                return;
            }

            if (byteArray[0] != (byte)Gen.Service.SRV_GATE)
            {
                return;
            }

            // Reads the big-endian length from bytes 4 to 7. For example, 00 00 01 2C gives 256 +
            // 44 = 300, so the whole frame must be exactly 308 bytes.
            uint bodyLen = ((uint)byteArray[4] << 24) + ((uint)byteArray[5] << 16) + ((uint)byteArray[6] << 8) + (byteArray[7]);
            if (byteArray.Length != (int)(8 + bodyLen))
            {
                return;
            }

            this.GateCmdServer = (Gen.Service)byteArray[0];
            this.GateCmdGroup = (Gate.Group)byteArray[1];
            // Bytes 2 and 3 form the type with the high byte first; for example, 0x01 and 0x02
            // give 258.
            this.GateCmdType = (Gate.Type)(byteArray[2] << 8 | byteArray[3]);
            this.GateCmdBodyLen = bodyLen;
            this.GateCmdBodyBytes = new byte[this.GateCmdBodyLen];
            Buffer.BlockCopy(byteArray, 8, this.GateCmdBodyBytes, 0, (int)this.GateCmdBodyLen);
        }

        /// <summary>
        /// GateCmdBodyBytes must be set before this call, because its Length is read. The length
        /// header comes from that array, not from GateCmdBodyLen.
        /// </summary>
        public byte[] GateGetCmdBytes()
        {
            byte[] returnVal = null;
            List<byte> listByte = new List<byte>();

            // Only the low 16 bits of the type fit into the two header bytes.
            byte cmdType0 = (byte)(((int)this.GateCmdType & 0xFF00) >> 8);
            byte cmdType1 = (byte)((int)this.GateCmdType & 0x00FF);

            uint bodyLen = (uint)this.GateCmdBodyBytes.Length;            
            byte lenByte0 = (byte)((bodyLen & 0xff000000) >> 24);
            byte lenByte1 = (byte)((bodyLen & 0x00ff0000) >> 16);
            byte lenByte2 = (byte)((bodyLen & 0x0000ff00) >> 8);
            byte lenByte3 = (byte)((bodyLen & 0x000000ff));

            listByte.Add((byte)this.GateCmdServer);
            listByte.Add((byte)this.GateCmdGroup);
            listByte.Add(cmdType0);
            listByte.Add(cmdType1);
            listByte.Add(lenByte0);
            listByte.Add(lenByte1);
            listByte.Add(lenByte2);
            listByte.Add(lenByte3);

            for (int i = 0; i < this.GateCmdBodyBytes.Length; i++)
            {
                listByte.Add(this.GateCmdBodyBytes[i]);
            }
            returnVal = listByte.ToArray();
            return returnVal;
        }
    }

    class GateServiceCommand : GateCommand
    {

        //bytesArray 转换为GateServiceCommand类型
        public GateServiceCommand(byte[] bytesArray)
        {
            // A frame that fails validation leaves this object with default properties and no
            // body.
            this.GateParseCmdByte(bytesArray);
        }

        //初始化gate命令对象
        public GateServiceCommand(Gate.Group group, Gate.Type type)
        {
            this.GateCmdServer = Gen.Service.SRV_GATE;
            this.GateCmdGroup = group;
            this.GateCmdType = type;
        }

        /// <summary>
        /// 获取授权命令体
        /// </summary>
        public static byte[] GetAuthCmdBytes(Gate.Auth AuthOp)
        {
            // A null message yields null instead of a frame, so callers must check before sending.
            if (AuthOp == null)
            {
                return null;
            }

            byte[] bodyBytes = BralaRio.UtilityHelper.ProtobufHelper.objectToBytes<Gate.Auth>(AuthOp);
            GateServiceCommand authCmd = new GateServiceCommand(Gate.Group.AUTH, Gate.Type.AUTH);
            authCmd.GateCmdBodyBytes = bodyBytes;

            return authCmd.GateGetCmdBytes();
        }

        /// <summary>
        /// 获取心跳命令体
        /// </summary>
        public static byte[] GetClientHraetBeatCmdBytes(object ClientHeartBeat)
        {
            // The body is a new, default Heartbeat serialized with protobuf. Like every builder in
            // this class, it is framed under group AUTH.
            Gate.Heartbeat clientHeartBeat = new Gate.Heartbeat();
            byte[] ClientHeartBeatBytes = BralaRio.UtilityHelper.ProtobufHelper.objectToBytes<Gate.Heartbeat>(clientHeartBeat);
            GateServiceCommand heartBeatCmd = new GateServiceCommand(Gate.Group.AUTH, Gate.Type.HEARTBEAT);
            heartBeatCmd.GateCmdBodyBytes = ClientHeartBeatBytes;

            return heartBeatCmd.GateGetCmdBytes();
        }

        /// <summary>
        /// 获取心跳检查命令体
        /// </summary>
        public static byte[] GetClientHraetBeatAckCmdBytes(Gate.HeartbeatAck ClientHeartBeatAck)
        {
            // The given acknowledgement is serialized as the body, behind a header of type
            // HEARTBEAT_ACK.
            byte[] ClientHeartBeatAckBytes = BralaRio.UtilityHelper.ProtobufHelper.objectToBytes<Gate.HeartbeatAck>(ClientHeartBeatAck);
            GateServiceCommand heartBeatCheckCmd = new GateServiceCommand(Gate.Group.AUTH, Gate.Type.HEARTBEAT_ACK);
            heartBeatCheckCmd.GateCmdBodyBytes = ClientHeartBeatAckBytes;

            return heartBeatCheckCmd.GateGetCmdBytes();
        }

        /// <summary>
        /// 获取客户端登出命令
        /// </summary>
        public static byte[] GetLogoutCmdBytes(object LogOut)
        {
            // The body is a newly constructed Logout message, framed as type LOGOUT.
            Gate.Logout logout = new Gate.Logout();
            byte[] LogoutBytes = BralaRio.UtilityHelper.ProtobufHelper.objectToBytes<Gate.Logout>(logout);
            GateServiceCommand authCmd = new GateServiceCommand(Gate.Group.AUTH, Gate.Type.LOGOUT);
            authCmd.GateCmdBodyBytes = LogoutBytes;

            return authCmd.GateGetCmdBytes();
        }


        /// <summary>
        /// 获取异常消息命令
        /// </summary>
        public static byte[] GetExceptionCmdBytes(object Exception)
        {
            // Same pattern, with a new Exception message and type EXCEPTION.
            Gate.Exception exce = new Gate.Exception();
            byte[] ExceptionBytes = BralaRio.UtilityHelper.ProtobufHelper.objectToBytes<Gate.Exception>(exce);
            GateServiceCommand authCmd = new GateServiceCommand(Gate.Group.AUTH, Gate.Type.EXCEPTION);
            authCmd.GateCmdBodyBytes = ExceptionBytes;
            return authCmd.GateGetCmdBytes();
        }
    }
}
