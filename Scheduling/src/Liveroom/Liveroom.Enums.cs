/*
 * Declares the live-classroom enums for board rotation, client status, docked-view actions,
 * message groups, image formats, drawing layers, board operations and message types. Each enum
 * pairs its serialized members with alias members that reuse their numbers, so either name
 * compiles to the same value and only that number is written. Where several names share a number,
 * Enum.ToString or Enum.GetName may return any of them, so logs and name-based parsing should not
 * depend on which name comes back.
 */
namespace Liveroom
{

  [global::ProtoBuf.ProtoContract()]
  public enum Angle
  {
    /// <summary>
    /// Each value counts clockwise quarter turns, so the angle in degrees is the value times 90:
    /// Cw180 is 2, giving 180.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CW_0")]
    Cw0 = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"CW_90")]
    Cw90 = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"CW_180")]
    Cw180 = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"CW_270")]
    Cw270 = 3,
    // Names the classroom core (FenvaTix) uses for the members above.
    None = Cw0,
    ClockWiseDegree90 = Cw90,
    ClockWiseDegree180 = Cw180,
    /// <summary>
    /// Three clockwise quarter turns end where one anticlockwise quarter turn does, which is why
    /// Cw270 carries this name.
    /// </summary>
    AntiClockWiseDegree90 = Cw270,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum ClientStatus
  {
    StatusUndefined = 0,
    Foreground = 1,
    Background = 2,
    AnswerPhone = 3,
    ProgramCrash = 4,
    // Names the classroom core (FenvaTix) uses for the members above.
    CLOUD_CLIENT_STATUS_NONE = StatusUndefined,
    CLOUD_CLIENT_STATUS_KICKED = Foreground,
    CLOUD_CLIENT_STATUS_OFFLINE = Background,
    CLOUD_CLIENT_STATUS_READY = AnswerPhone,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum DockAction
  {
    Expand = 0,
    Shrink = 1,
    Destroy = 2,
    // Names the classroom core (FenvaTix) uses for the members above.
    Move = Expand,
    PageTurns = Shrink,
    Rotate = Destroy,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum Group
  {
    GroupUndefined = 0,
    Control = 1,
    Whiteboard = 2,
    RichMedia = 3,
    // Names the classroom core (FenvaTix) uses for the members above.
    GROUP_CONTROL = Control,
    GROUP_WHITEBOARD = Whiteboard,
    GROUP_RICHMEDIA = RichMedia,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum ImageType
  {
    /// <summary>
    /// Jpg is 0, so a new or unset ImageType field reads as Jpg; the alias Jpeg is the same value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"JPG")]
    Jpg = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"PNG")]
    Png = 1,
    // Names the classroom core (FenvaTix) uses for the members above.
    Jpeg = Jpg,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum Layers
  {
    /// <summary>
    /// Top is 1, Bottom is 16, and All is 17, which equals Top | Bottom. A bitwise test such as
    /// (value &amp; Layers.Bottom) != 0 therefore holds for both Bottom and All, even though the
    /// enum has no Flags attribute.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"NONE")]
    None = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"TOP")]
    Top = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"BOTTOM")]
    Bottom = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"ALL")]
    All = 17,
    // Names the classroom core (FenvaTix) uses for the members above.
    Field = Top,
    CoursewareImageLayer = Bottom,
    IMAGE = Bottom,
    STUDENT_LAYER = Top,
    MASTER_AND_FORWARD = All,
    L4 = Top,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum OpsType
  {
    /// <summary>
    /// The hundreds digit groups the operations: 1xx draws content, 2xx applies edits, and 3xx
    /// creates or controls docked views. Each serialized member has two aliases, for example Line
    /// and DrawLines for OpsDrawLines.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"Ops_Undefined")]
    OpsUndefined = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"Ops_DrawLines")]
    OpsDrawLines = 100,
    [global::ProtoBuf.ProtoEnum(Name=@"Ops_DrawImageURL")]
    OpsDrawImageURL = 101,
    [global::ProtoBuf.ProtoEnum(Name=@"Ops_DrawImage")]
    OpsDrawImage = 102,
    [global::ProtoBuf.ProtoEnum(Name=@"Ops_ApplyErase")]
    OpsApplyErase = 200,
    [global::ProtoBuf.ProtoEnum(Name=@"Ops_ApplySimpleRotate")]
    OpsApplySimpleRotate = 201,
    [global::ProtoBuf.ProtoEnum(Name=@"Ops_DockViewCreate")]
    OpsDockViewCreate = 300,
    [global::ProtoBuf.ProtoEnum(Name=@"Ops_DockViewControl")]
    OpsDockViewControl = 301,
    // Names the classroom core (FenvaTix) uses for the members above.
    OpsTypeNone = OpsUndefined,
    Line = OpsDrawLines,
    DrawLines = OpsDrawLines,
    ImageURL = OpsDrawImageURL,
    DrawImageURL = OpsDrawImageURL,
    Image = OpsDrawImage,
    DrawImage = OpsDrawImage,
    Erase = OpsApplyErase,
    ApplyErase = OpsApplyErase,
    Rotate = OpsApplySimpleRotate,
    ApplySimpleRotate = OpsApplySimpleRotate,
    SimpleDockOpen = OpsDockViewCreate,
    DockViewCreate = OpsDockViewCreate,
    SimpleDockCtrl = OpsDockViewControl,
    DockViewControl = OpsDockViewControl,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum Type
  {
    TypeUndefined = 0,
    /// <summary>
    /// The hundreds digit matches the Group number: 1xx are control, 2xx whiteboard and 3xx rich
    /// media. For example, WBSyncBoard is 202, and 202 divided by 100 gives 2, which is Whiteboard.
    /// Only some members have aliases; the rest can be reached only by their serialized names.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_NotifyClientStatus")]
    CTRNotifyClientStatus = 100,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_ClientQoS")]
    CTRClientQoS = 101,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_ServerQos")]
    CTRServerQos = 102,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_JoinRoomNotify")]
    CTRJoinRoomNotify = 103,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_LeaveRoomNotify")]
    CTRLeaveRoomNotify = 104,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_FrontCover")]
    CTRFrontCover = 105,
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_OpenVideo")]
    CTROpenVideo = 106,
    [global::ProtoBuf.ProtoEnum(Name=@"WB_BoardOps")]
    WBBoardOps = 200,
    [global::ProtoBuf.ProtoEnum(Name=@"WB_BoardOpsAck")]
    WBBoardOpsAck = 201,
    [global::ProtoBuf.ProtoEnum(Name=@"WB_SyncBoard")]
    WBSyncBoard = 202,
    [global::ProtoBuf.ProtoEnum(Name=@"WB_SyncBoardAck")]
    WBSyncBoardAck = 203,
    [global::ProtoBuf.ProtoEnum(Name=@"WB_OpsPatchReq")]
    WBOpsPatchReq = 204,
    [global::ProtoBuf.ProtoEnum(Name=@"WB_OpsPatchRsp")]
    WBOpsPatchRsp = 205,
    [global::ProtoBuf.ProtoEnum(Name=@"RM_SendGif")]
    RMSendGif = 300,
    [global::ProtoBuf.ProtoEnum(Name=@"RM_SendQuestion")]
    RMSendQuestion = 301,
    // Names the classroom core (FenvaTix) uses for the members above.
    TYPE_FRONT_STATUS = CTRNotifyClientStatus,
    TYPE_CLIENT_QOS = CTRClientQoS,
    TYPE_BOARD_OPS = WBBoardOps,
    TYPE_SYNC_BOARD = WBSyncBoard,
    TYPE_OPS_PATCH_REQ = WBOpsPatchReq,
    TYPE_GIF = RMSendGif,
    TYPE_QUESTION = RMSendQuestion,
  }

}
