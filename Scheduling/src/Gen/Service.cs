namespace Gen
{

  /// <summary>
  /// Numbers route messages to services; the gaps before 10, 100 and 200 leave room, and existing
  /// values must stay fixed.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public enum Service
  {
    Unknown = 0,
    Scheduling = 1,
    Liveroom = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"IM")]
    Im = 3,
    Gate = 4,
    NetTest = 10,
    Common = 100,
    Channel = 200,
    // The names the client's SelteToCmd uses, with the values of the members they mean.
    SRV_GATE = Gate,
    IM = Im,
    SCHEDULING = Scheduling,
    SERVICE_LIVEROOM = Liveroom,
    IMAuthConnectServerService = Im,
  }

}
