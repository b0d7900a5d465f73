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
  }

}
