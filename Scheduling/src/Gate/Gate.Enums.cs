namespace Gate
{

  /// <summary>
  /// Gate messages only use the Behavior group; its type codes start at 101.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public enum Group
  {
    GroupUndefined = 0,
    Behavior = 1,
    // The names the client's SelteToCmd uses, with the values of the members they mean.
    AUTH = Behavior,
    MSG = Behavior,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum Type
  {
    TypeUndefined = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"BH_Auth")]
    BHAuth = 101,
    [global::ProtoBuf.ProtoEnum(Name=@"BH_AuthAck")]
    BHAuthAck = 102,
    [global::ProtoBuf.ProtoEnum(Name=@"BH_Heartbeat")]
    BHHeartbeat = 103,
    /// <summary>
    /// The wire name's lowercase "heartbeat" differs from BH_Heartbeat and must be matched exactly
    /// by text-based peers.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BH_heartbeatAck")]
    BHheartbeatAck = 104,
    [global::ProtoBuf.ProtoEnum(Name=@"BH_Logout")]
    BHLogout = 105,
    [global::ProtoBuf.ProtoEnum(Name=@"BH_Exception")]
    BHException = 106,
    [global::ProtoBuf.ProtoEnum(Name=@"BH_Kickout")]
    BHKickout = 107,
    // The names the client's SelteToCmd uses, with the values of the members they mean.
    AUTH = BHAuth,
    SERVER_AUTH_SUCCESS = BHAuthAck,
    HEARTBEAT = BHHeartbeat,
    SERVER_HEART_BEAT = BHHeartbeat,
    HEARTBEAT_ACK = BHheartbeatAck,
    LOGOUT = BHLogout,
    EXCEPTION = BHException,
    SERVER_EXCEPTION = BHException,
    SERVER_KICKOUT = BHKickout,
  }

}
