/*
 * Declares the instant-messaging enums: a group selector, client operating systems, and one shared
 * message type enum whose numbers split by group, with control types at 100 to 104 and message
 * types at 1 to 7. Each enum also has alias members that reuse these numbers, so code written with
 * either naming compares equal, and protobuf-net writes only the number.
 */
namespace Im
{

  [global::ProtoBuf.ProtoContract()]
  public enum Group
  {
    GroupUndefined = 0,
    Control = 1,
    Message = 2,
    // The names the client's SelteToCmd uses, with the values of the members they mean.
    AUTH = Control,
    MSG = Message,
  }

  /// <summary>
  /// The ProtoEnum names set the schema spelling, while code uses the C# names; only the numbers
  /// are serialized.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"OS")]
  public enum Os
  {
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN")]
    Unknown = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"WINDOWS")]
    Windows = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ANDROID_PHONE")]
    AndroidPhone = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ANDROID_PAD")]
    AndroidPad = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"IOS_PHONE")]
    IosPhone = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"IOS_PAD")]
    IosPad = 5,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum Type
  {
    TypeUndefined = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_Auth")]
    CTRAuth = 100,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_AuthAck")]
    CTRAuthAck = 101,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_CancelAuth")]
    CTRCancelAuth = 102,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_CancelAuthAck")]
    CTRCancelAuthAck = 103,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_Kickout")]
    CTRKickout = 104,
    [global::ProtoBuf.ProtoEnum(Name=@"Msg_Item")]
    MsgItem = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"Msg_Resp")]
    MsgResp = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"Msg_Delivered")]
    MsgDelivered = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"Msg_DeliveredResp")]
    MsgDeliveredResp = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"Msg_Read")]
    MsgRead = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"Msg_ReadResp")]
    MsgReadResp = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"Msg_List")]
    MsgList = 7,
    // The names the client's SelteToCmd uses, with the values of the members they mean.
    AUTH_REQ = CTRAuth,
    AUTH_ACK = CTRAuthAck,
    CANCEL_AUTH_REQ = CTRCancelAuth,
    AUTH_CANCEL = CTRCancelAuthAck,
    KICKOUT = CTRKickout,
    /// <summary>
    /// MSG and MSG_PUSH both equal 1, the same as MsgItem, so a received value cannot tell them
    /// apart, and Enum.ToString may return any of the three names.
    /// </summary>
    MSG = MsgItem,
    MSG_PUSH = MsgItem,
    MSG_ACK = MsgResp,
    MSG_DELIVERED = MsgDelivered,
    MSG_DELIVERED_RESP = MsgDeliveredResp,
    MSG_READ = MsgRead,
    MSG_READ_RESP = MsgReadResp,
    MSG_LIST = MsgList,
  }

}
