/*
 * Declares the scheduling enums: a client's app, device and network, the kinds of lesson, and the
 * message group with its message types. Type numbers split by group, with room messages at 1 to 9
 * and dial messages at 100 to 106, so a type's range shows which group it belongs to.
 */
namespace Scheduling
{
  [global::ProtoBuf.ProtoContract(Name=@"APP")]
  public enum App
  {
    UnknownApp = 0,
    Fudao = 1,
    Haofenshu = 2,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum Device
  {
    UnknownDev = 0,
    Windows = 1,
    AndroidPhone = 2,
    AndroidPad = 3,
    iOSPhone = 4,
    iOSPad = 5,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum Group
  {
    GroupUndefined = 0,
    Room = 1,
    Dial = 2,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum LessonType
  {
    UndefinedLesson = 0,
    TrialLesson = 1,
    NormalLesson = 2,
    QALesson = 3,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum Network
  {
    UnknownNet = 0,
    Mobile = 1,
    Wifi = 2,
    Wired = 3,
  }

  [global::ProtoBuf.ProtoContract()]
  public enum Type
  {
    TypeUndefined = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"R_JoinRoom")]
    RJoinRoom = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"R_JoinRoomAck")]
    RJoinRoomAck = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"R_LeaveRoom")]
    RLeaveRoom = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"R_LeaveRoomAck")]
    RLeaveRoomAck = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"R_Kickout")]
    RKickout = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"R_Auth")]
    RAuth = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"R_AuthAck")]
    RAuthAck = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"R_CancelAuth")]
    RCancelAuth = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"R_CancelAuthAck")]
    RCancelAuthAck = 9,
    /// <summary>
    /// Each teacher and student setting request is followed by its Ack at the next number; the two
    /// cancel types and DCommandAck have no paired Ack.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"D_SetTeacher")]
    DSetTeacher = 100,
    [global::ProtoBuf.ProtoEnum(Name=@"D_SetTeacherAck")]
    DSetTeacherAck = 101,
    [global::ProtoBuf.ProtoEnum(Name=@"D_SetStudent")]
    DSetStudent = 102,
    [global::ProtoBuf.ProtoEnum(Name=@"D_SetStudentAck")]
    DSetStudentAck = 103,
    [global::ProtoBuf.ProtoEnum(Name=@"D_SetTeacherCancel")]
    DSetTeacherCancel = 104,
    [global::ProtoBuf.ProtoEnum(Name=@"D_SetStudentCancel")]
    DSetStudentCancel = 105,
    [global::ProtoBuf.ProtoEnum(Name=@"D_CommandAck")]
    DCommandAck = 106,
  }

}
