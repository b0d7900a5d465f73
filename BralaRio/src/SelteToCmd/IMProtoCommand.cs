/*
 * Frames and unframes IM packets: an 8-byte big-endian header (service byte, group byte, two-byte
 * type, four-byte body length) followed by a protobuf body. IMCommand holds the header fields and
 * body and converts between them and one byte array. IMServiceCommand fills those fields either by
 * parsing a received buffer or from a group and type. Its static helpers pair that framing with
 * ProtobufHelper, serializing outgoing Im messages into framed bytes or deserializing an incoming
 * frame's body into the requested Im type. WriteMsgFormat is a separate holder for a raw packet,
 * endpoint text, messages and a tag, rendered as one line by ToString.
 */
using Gen;
using Im;
using Scheduling;
using System;

namespace BralaRio.SelteToCmd
{
    /// <summary>
    /// 标准protobuf数据协议
    /// </summary>
    class IMCommand
    {
        /// <summary>
        /// 命令体长度,只能后面解析得到
        /// </summary>
        public UInt32 ImCmdBodyLen;

        /// <summary>
        /// 标准protobuf byte
        /// </summary>
        public byte[] ImCmdBodyBytes;
        /// <summary>
        /// 命令类型-服务，参见Service
        /// </summary>
        public Service ImCmdService { get; set; }

        /// <summary>
        /// 命令类型-分组，参见Group
        /// </summary>
        public Im.Group ImCmdGroup { get; set; }

        /// <summary>
        /// 命令类型-服务下该分组的类型，对应请求或响应
        /// </summary>
        public Im.Type ImCmdType { get; set; }
        /// <summary>
        /// 从缓存区解析数据体
        /// </summary>
        /// <param name="byteArray"></param>
        public void IMParseCmdVal(byte[] byteArray)
        {
            //数据不足8个byte,丢弃
            if (byteArray.Length < 8)
            {
                // Each rejection returns without touching any field, so a new object keeps its
                // defaults and ImCmdBodyBytes stays null.
                return;
            }
            // Only frames whose first byte equals Service.IM are accepted, so a scheduling frame
            // is ignored here.
            if (byteArray[0] != (byte)Service.IM)
            {
                return;
            }
            //命令实体长度 ,运算符低位优先级
            UInt32 cmdBodyLen = ((UInt32)(byteArray[4] << 24)) + ((UInt32)(byteArray[5] << 16)) + ((UInt32)(byteArray[6] << 8)) + (byteArray[7]);

            // Bytes 4..7 are a big-endian length, e.g. 00 00 01 2C gives 300. The buffer must then
            // be exactly 308 bytes, so a partial frame, or two frames joined in one buffer, is
            // rejected whole.
            if (byteArray.Length != cmdBodyLen + 8)
            {
                return;
            }
            this.ImCmdService = (Service)byteArray[0];

            this.ImCmdGroup = (Im.Group)byteArray[1];

            // The type is two big-endian bytes: 0x01 then 0x02 gives 0x0102.
            this.ImCmdType = (Im.Type)(byteArray[2] << 8 | byteArray[3]);

            this.ImCmdBodyLen = cmdBodyLen;

            // The body is copied out of the incoming buffer, so later changes to that buffer do
            // not affect this object. A zero length gives an empty array.
            this.ImCmdBodyBytes = new byte[ImCmdBodyLen];

            Buffer.BlockCopy(byteArray, 8, this.ImCmdBodyBytes, 0, (int)ImCmdBodyLen);

        }


        /// <summary>
        /// 获取数据协议的流
        /// </summary>
        /// <returns></returns>
        public byte[] IMGetCmdBytes()
        {
            byte[] CmdBytes = null;

            var sendBufferList = new System.Collections.Generic.List<byte>();

            // ImCmdBodyBytes must be set before this call, since the (group, type) constructor
            // leaves it null; the Get...CmdBytes helpers assign it first. The type is cut to 16
            // bits and split high byte first: 0x0102 gives 0x01, 0x02.
            byte cmdType0 = (byte)(((UInt16)ImCmdType & 0xff00) >> 8);
            byte cmdType1 = (byte)((UInt16)ImCmdType & 0x00FF);

            // The length written comes from the body array itself, not from ImCmdBodyLen, which is
            // only filled by parsing.
            UInt32 cmdBodyLen = (UInt32)ImCmdBodyBytes.Length;


            //右移24位
            byte cmdBodyLen0 = (byte)((cmdBodyLen & 0xff000000) >> 24);
            //右移16位
            byte cmdBodyLen1 = (byte)((cmdBodyLen & 0x00ff0000) >> 16);
            //右移8位
            byte cmdBodyLen2 = (byte)((cmdBodyLen & 0x0000ff00) >> 8);

            //保持最低8位
            byte cmdBodyLen3 = (byte)((cmdBodyLen & 0x000000ff));



            //服务
            sendBufferList.Add((byte)ImCmdService);

            //服务分组
            sendBufferList.Add((byte)ImCmdGroup);

            //服务分组类型:高8位
            sendBufferList.Add(cmdType0);
            //服务分组类型:低8位
            sendBufferList.Add(cmdType1);


            //命令内容长度

            sendBufferList.Add(cmdBodyLen0);
            // The header bytes are appended in the same order IMParseCmdVal reads them: service,
            // group, type high, type low, then length from the highest byte down.
            sendBufferList.Add(cmdBodyLen1);

            sendBufferList.Add(cmdBodyLen2);
            sendBufferList.Add(cmdBodyLen3);



            //命令内容

            for (int i = 0; i < ImCmdBodyBytes.Length; i++)
            {
                sendBufferList.Add(ImCmdBodyBytes[i]);
            }

            // The result is always 8 plus the body length. With ImCmdService set to IM,
            // IMParseCmdVal accepts it back unchanged.
            CmdBytes = sendBufferList.ToArray();

            return CmdBytes;
        }
    }

    /// <summary>
    /// Adds the two ways of filling an IMCommand and static helpers that frame outgoing messages or
    /// decode incoming ones.
    /// </summary>
    class IMServiceCommand : IMCommand
    {
        /// <summary>
        /// 传递数据缓存区 解析数据成IM定义的命令对象
        /// </summary>
        /// <param name="bytesArray">数据缓存区</param>
        public IMServiceCommand(byte[] bytesArray)
        {
            // Parsing happens here, so a rejected buffer yields an object whose body is null.
            this.IMParseCmdVal(bytesArray);
        }


        /// <summary>
        /// 构造指定服务的每个包
        /// </summary>
        /// <param name="group"></param>
        /// <param name="type"></param>
        public IMServiceCommand(Im.Group group, Im.Type type)
        {
            // The service is fixed to IM, which keeps frames built here acceptable to
            // IMParseCmdVal.
            this.ImCmdService = Service.IM;
            this.ImCmdGroup = group;
            this.ImCmdType = type;
        }


        /// <summary>
        /// 连接IM服务器授权登录指令
        /// </summary>
        /// <returns></returns>
        public static byte[] GetImAuthCmdBytes(Im.Auth loginrequest)
        {

            // The request is serialized first, then framed under the AUTH group with type
            // AUTH_REQ.
            byte[] cmdbody = BralaRio.UtilityHelper.ProtobufHelper.objectToBytes(loginrequest);

            IMServiceCommand cmd = new IMServiceCommand(Im.Group.AUTH, Im.Type.AUTH_REQ);

            cmd.ImCmdBodyBytes = cmdbody;

            return cmd.IMGetCmdBytes();
        }

        /// <summary>
        /// 发送踢出指令
        /// </summary>
        /// <param name="cancelAuth"></param>
        /// <returns></returns>
        public static byte[] GetImCancelAuthCmdBytes(Im.CancelAuth cancelAuth)
        {
            byte[] cmdbody = BralaRio.UtilityHelper.ProtobufHelper.objectToBytes(cancelAuth);

            // Same steps as the auth request, with group AUTH and type CANCEL_AUTH_REQ.
            IMServiceCommand cmd = new IMServiceCommand(Im.Group.AUTH, Im.Type.CANCEL_AUTH_REQ);

            cmd.ImCmdBodyBytes = cmdbody;

            return cmd.IMGetCmdBytes();
        }

        /// <summary>
        ///发送聊天指令
        /// </summary>
        /// <param name="messageitem"></param>
        /// <returns></returns>
        public static byte[] GetmsgItemCmdBytes(Im.MsgItem messageitem)
        {
            byte[] cmdbody = BralaRio.UtilityHelper.ProtobufHelper.objectToBytes(messageitem);

            // A chat item is framed under group MSG with type MSG_PUSH.
            IMServiceCommand cmd = new IMServiceCommand(Im.Group.MSG, Im.Type.MSG_PUSH);

            cmd.ImCmdBodyBytes = cmdbody;

            return cmd.IMGetCmdBytes();
        }


        /// <summary>
        /// 发送聊天消息已读已收答复指令
        /// </summary>
        /// <param name="messagedelivered"></param>
        /// <returns></returns>
        public static byte[] GetmsgDeliveredCmdBytes(Im.MsgDelivered messagedelivered)
        {
            byte[] cmdbody = BralaRio.UtilityHelper.ProtobufHelper.objectToBytes(messagedelivered);

            // The delivered notice goes under group MSG with type MSG_DELIVERED.
            IMServiceCommand cmd = new IMServiceCommand(Im.Group.MSG, Im.Type.MSG_DELIVERED);

            cmd.ImCmdBodyBytes = cmdbody;

            return cmd.IMGetCmdBytes();
        }

        /// <summary>
        /// 聊天对话已读通知
        /// </summary>
        /// <param name="messageread"></param>
        /// <returns></returns>
        public static byte[] GetmsgReadCmdBytes(Im.MsgRead messageread)
        {
            byte[] cmdbody = BralaRio.UtilityHelper.ProtobufHelper.objectToBytes(messageread);

            // The read notice goes under group MSG with type MSG_READ.
            IMServiceCommand cmd = new IMServiceCommand(Im.Group.MSG, Im.Type.MSG_READ);

            cmd.ImCmdBodyBytes = cmdbody;

            return cmd.IMGetCmdBytes();
        }


        /// <summary>
        /// 从数据流中解析数据回复
        /// </summary>
        /// <param name="recivebytes"></param>
        /// <returns></returns>
        public static Im.AuthAck GetImAuthAckFromBytes(byte[] recivebytes)
        {
            // The frame is parsed and its body is deserialized as AuthAck. The header's group and
            // type are not compared with that message type, so the caller must pick the helper
            // from the header.
            IMServiceCommand msgCmd = new IMServiceCommand(recivebytes);

            // This instance is replaced by the result of bytesToObject on the next line.
            Im.AuthAck cmdResp = new Im.AuthAck();

            cmdResp = BralaRio.UtilityHelper.ProtobufHelper.bytesToObject<Im.AuthAck>(msgCmd.ImCmdBodyBytes);

            return cmdResp;
        }



        /// <summary>
        /// 解析取消授权回复
        /// </summary>
        /// <param name="recivebytes"></param>
        /// <returns></returns>
        public static Im.CancelAuthAck GetImCancelAuthAckFromBytes(byte[] recivebytes)
        {
            // Same parse-then-deserialize steps, reading the body as CancelAuthAck.
            IMServiceCommand msgCmd = new IMServiceCommand(recivebytes);

            Im.CancelAuthAck cmdResp = new Im.CancelAuthAck();

            cmdResp = BralaRio.UtilityHelper.ProtobufHelper.bytesToObject<Im.CancelAuthAck>(msgCmd.ImCmdBodyBytes);

            return cmdResp;
        }


        /// <summary>
        /// 聊天消息列表解析
        /// </summary>
        /// <param name="recivebytes"></param>
        /// <returns></returns>
        public static Im.MsgList GetMsgListFromBytes(byte[] recivebytes)
        {
            // The body is read as MsgList.
            IMServiceCommand msgCmd = new IMServiceCommand(recivebytes);

            Im.MsgList cmdResp = new Im.MsgList();

            cmdResp = BralaRio.UtilityHelper.ProtobufHelper.bytesToObject<Im.MsgList>(msgCmd.ImCmdBodyBytes);

            return cmdResp;
        }

        /// <summary>
        /// 聊天消息单条内容解析
        /// </summary>
        /// <param name="recivebytes"></param>
        /// <returns></returns>
        public static Im.MsgItem GetMsgItemFromBytes(byte[] recivebytes)
        {
            // The body is read as a single MsgItem.
            IMServiceCommand msgCmd = new IMServiceCommand(recivebytes);

            Im.MsgItem cmdResp = new Im.MsgItem();

            cmdResp = BralaRio.UtilityHelper.ProtobufHelper.bytesToObject<Im.MsgItem>(msgCmd.ImCmdBodyBytes);

            return cmdResp;
        }


        /// <summary>
        /// 聊天消息响应，暂时是ACK
        /// </summary>
        /// <param name="recivebytes"></param>
        /// <returns></returns>
        public static Im.MsgResp GetMsgRespFromBytes(byte[] recivebytes)
        {
            // The body is read as MsgResp.
            IMServiceCommand msgCmd = new IMServiceCommand(recivebytes);
            Im.MsgResp cmdResp = new Im.MsgResp();
            cmdResp = BralaRio.UtilityHelper.ProtobufHelper.bytesToObject<Im.MsgResp>(msgCmd.ImCmdBodyBytes);
            return cmdResp;
        }

        /// <summary>
        /// 聊天对话已收通知回应
        /// </summary>
        /// <param name="recivebytes"></param>
        /// <returns></returns>
        public static Im.MsgDeliveredResp GetMsgDeliveredRespFromBytes(byte[] recivebytes)
        {
            // The body is read as MsgDeliveredResp.
            IMServiceCommand msgCmd = new IMServiceCommand(recivebytes);
            Im.MsgDeliveredResp cmdResp = new Im.MsgDeliveredResp();
            cmdResp = BralaRio.UtilityHelper.ProtobufHelper.bytesToObject<Im.MsgDeliveredResp>(msgCmd.ImCmdBodyBytes);
            return cmdResp;
        }

        /// <summary>
        /// 聊天对话已读通知
        /// </summary>
        /// <param name="recivebytes"></param>
        /// <returns></returns>
        public static Im.MsgRead GetMsgReadFromBytes(byte[] recivebytes)
        {
            // The body is read as MsgRead.
            IMServiceCommand msgCmd = new IMServiceCommand(recivebytes);
            Im.MsgRead cmdResp = new Im.MsgRead();
            cmdResp = BralaRio.UtilityHelper.ProtobufHelper.bytesToObject<Im.MsgRead>(msgCmd.ImCmdBodyBytes);
            return cmdResp;
        }

        /// <summary>
        /// 聊天对话已读通知回应
        /// </summary>
        /// <param name="recivebytes"></param>
        /// <returns></returns>
        public static Im.MsgReadResp GetMsgReadRespFromBytes(byte[] recivebytes)
        {
            // The body is read as MsgReadResp.
            IMServiceCommand msgCmd = new IMServiceCommand(recivebytes);
            Im.MsgReadResp cmdResp = new Im.MsgReadResp();
            cmdResp = BralaRio.UtilityHelper.ProtobufHelper.bytesToObject<Im.MsgReadResp>(msgCmd.ImCmdBodyBytes);
            return cmdResp;
        }


        /// <summary>
        /// 聊天对话已收通知
        /// </summary>
        /// <param name="recivebytes"></param>
        /// <returns></returns>
        public static Im.MsgDelivered GetMsgDeliveredFromBytes(byte[] recivebytes)
        {
            // The body is read as MsgDelivered.
            IMServiceCommand msgCmd = new IMServiceCommand(recivebytes);
            Im.MsgDelivered cmdResp = new Im.MsgDelivered();
            cmdResp = BralaRio.UtilityHelper.ProtobufHelper.bytesToObject<Im.MsgDelivered>(msgCmd.ImCmdBodyBytes);
            return cmdResp;
        }

        /// <summary>
        /// 服务端主动踢出
        /// </summary>
        /// <param name="recivebytes"></param>
        /// <returns></returns>
        public static Im.Kickout GetImKickoutFromBytes(byte[] recivebytes)
        {
            // The body is read as Kickout.
            IMServiceCommand msgCmd = new IMServiceCommand(recivebytes);
            Im.Kickout cmdResp = new Im.Kickout();
            cmdResp = BralaRio.UtilityHelper.ProtobufHelper.bytesToObject<Im.Kickout>(msgCmd.ImCmdBodyBytes);
            return cmdResp;
        }
        
    }

    /// <summary>
    /// 数据包写入输出日志数据格式
    /// </summary>
    class WriteMsgFormat
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] msgBytes;

        /// <summary>
        /// 错误信息
        /// </summary>

        public string errormsg = "";

        /// <summary>
        /// 提示消息
        /// </summary>

        public string msgHint = "";

        /// <summary>
        /// 远端节点
        /// </summary>
        public string ipStr = "";

        /// <summary>
        /// Marks what a logged packet entry records; ToString prints the name of the chosen value.
        /// </summary>
        public enum WriteMsgType
        {
            Empty,
            Handler,
            Error,
            Receive,
            Send,
            SendDirectly,
            Success
        }

        /// <summary>
        /// 节点类型
        /// </summary>
        public WriteMsgType tag = WriteMsgType.Receive;

        /// <summary>
        /// 带参数的构造方法
        /// </summary>
        /// <param name="msgbytes"></param>
        /// <param name="enpointstr"></param>
        /// <param name="msgType"></param>
        public WriteMsgFormat(byte[] msgbytes, string enpointstr, WriteMsgType msgType)
        {
            // The array and string are stored as given, with no copy and no null check.
            this.msgBytes = msgbytes;
            this.ipStr = enpointstr;
            this.tag = msgType;
        }

        /// <summary>
        /// Leaves msgBytes null, all three strings empty and tag at Receive.
        /// </summary>
        public WriteMsgFormat()
        {
        }

        public override string ToString()
        {
            // A null msgBytes is reported as length 0, so ToString works on entries that carry no
            // packet.
            int msglen = 0;
            if (msgBytes != null)
            {
                msglen = msgBytes.Length;

            }

            // For example, a 20-byte packet from endpoint text "x" with tag Send prints "errormsg
            // = ,msgHint = , ipStr = x,msgBytes.len = 20,tag = Send".
            string info = string.Format("errormsg = {0},msgHint = {1}, ipStr = {2},msgBytes.len = {3},tag = {4}", errormsg, msgHint, ipStr, msglen, tag.ToString());

            return info;
        }

    }
}
