/*
 * Defines protobuf-net message contracts named for assigning a teacher or student, cancelling that
 * assignment, joining and leaving a room, being kicked out, and authenticating, plus the
 * ClientInfo that describes the sending device. Most acknowledgments nest their own Result enum
 * whose integer is the wire value. Several of these enums use one name for different numbers, so a
 * result must be mapped by name and never cast from one enum to another. Every string field is set
 * to "" in the constructor and carries DefaultValue(""), so "" is never written and reads back as
 * "". The tag numbers define the wire format, so a property can be renamed but its tag must stay
 * fixed.
 */
namespace Scheduling
{
  /// <summary>
  /// Two strings at tags 1 and 2 with no validation. An empty tchUsername looks the same on the
  /// wire as one that was never set.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SetTeacher : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this parameterless constructor and then assigns only the tags present on
    /// the wire. Without these assignments a field missing from the message would stay null rather
    /// than "".
    /// </summary>
    public SetTeacher() {
    
      tchUsername = "";
      stuRealName = "";
    }
    
    private string _tchUsername;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tchUsername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tchUsername
    {
      get { return _tchUsername; }
      set { _tchUsername = value; }
    }
    private string _stuRealName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stuRealName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stuRealName
    {
      get { return _stuRealName; }
      set { _stuRealName = value; }
    }
    /// <summary>
    /// Lazily created holder for fields with unknown tags. protobuf-net fills it on read and writes
    /// it back on serialize, so newer fields pass through unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Result at tag 1, LessonType at 2 and authAPIErrorReason as a raw int at 3, all as varints. Its
  /// Result attributes give no explicit Value, so the C# numbers themselves are the wire values.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SetTeacherAck : global::ProtoBuf.IExtensible
  {
    private SetTeacherAck.Result _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SetTeacherAck.Result result
    {
      get { return _result; }
      set { _result = value; }
    }
    private LessonType _Type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LessonType Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// A plain zero-omitted int. Nothing in this class ties it to a particular Result, and a reader
    /// gets 0 both when the field is absent and when 0 was sent.
    /// </summary>
    private int _authAPIErrorReason;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"authAPIErrorReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int authAPIErrorReason
    {
      get { return _authAPIErrorReason; }
      set { _authAPIErrorReason = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// The wire values have gaps: nothing at 5, 11 to 30 or 104. Here SQLError is 102,
        /// GetSessionIDError 101 and InternalError 107, while SetStudentCancel.Result and
        /// JoinRoomAck.Result use 107 for SQLError and 108 for GetSessionIDError. The default
        /// Unknown (0) is omitted when written, so a missing result reads as Unknown.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Result
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Unknown")]
            Unknown = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"Unavailable")]
            Unavailable = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"Refused")]
            Refused = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"InsufficientBalance")]
            InsufficientBalance = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"InsufficientBeans")]
            InsufficientBeans = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"StudentDisable")]
            StudentDisable = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"TeacherDisable")]
            TeacherDisable = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"AccountTypeNotMatch")]
            AccountTypeNotMatch = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"ClassConflict")]
            ClassConflict = 9,
            [global::ProtoBuf.ProtoEnum(Name=@"Timeout")]
            Timeout = 10,
            [global::ProtoBuf.ProtoEnum(Name=@"TeacherOffline")]
            TeacherOffline = 31,
            [global::ProtoBuf.ProtoEnum(Name=@"TeacherNoResponse")]
            TeacherNoResponse = 32,
            [global::ProtoBuf.ProtoEnum(Name=@"GetSessionIDError")]
            GetSessionIDError = 101,
            [global::ProtoBuf.ProtoEnum(Name=@"SQLError")]
            SQLError = 102,
            [global::ProtoBuf.ProtoEnum(Name=@"AuthAPIError")]
            AuthAPIError = 103,
            [global::ProtoBuf.ProtoEnum(Name=@"NoAvailableServer")]
            NoAvailableServer = 105,
            [global::ProtoBuf.ProtoEnum(Name=@"CreateRoomError")]
            CreateRoomError = 106,
            [global::ProtoBuf.ProtoEnum(Name=@"InternalError")]
            InternalError = 107,
            /// <summary>
            /// 1000 is also the value of TeacherAudioError in SetStudentAck.Reason, so the two
            /// enums agree for this one name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"TeacherAudioError")]
            TeacherAudioError = 1000
        }
        
  }

  /// <summary>
  /// Names the student at tag 1, a LessonType at 2, the real name at 3 and a reqID at 5. Tag 4 is
  /// not used.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SetStudent : global::ProtoBuf.IExtensible
  {
    public SetStudent() {
    
      stuUsername = "";
      stuRealName = "";
      reqID = "";
    }
    
    private string _stuUsername;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stuUsername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stuUsername
    {
      get { return _stuUsername; }
      set { _stuUsername = value; }
    }
    /// <summary>
    /// Written as a varint. The LessonType member with value 0 is omitted and is what a reader gets
    /// when tag 2 is absent.
    /// </summary>
    private LessonType _Type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LessonType Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private string _stuRealName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stuRealName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stuRealName
    {
      get { return _stuRealName; }
      set { _stuRealName = value; }
    }
    /// <summary>
    /// String at tag 5. Like the other strings it is initialized to "", so a request without a
    /// reqID reads as "" and never null.
    /// </summary>
    private string _reqID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reqID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reqID
    {
      get { return _reqID; }
      set { _reqID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Echoes stuUsername at tag 1 with a Result at 2, an isFromPush flag at 5 and a Reason at 6.
  /// Tags 3 and 4 are not used.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SetStudentAck : global::ProtoBuf.IExtensible
  {
    public SetStudentAck() {
    
      stuUsername = "";
    }
    
    private string _stuUsername;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stuUsername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stuUsername
    {
      get { return _stuUsername; }
      set { _stuUsername = value; }
    }
    /// <summary>
    /// The default is Agree (0), which is omitted when written. A reader therefore gets Agree
    /// whenever the field is missing, so an ack whose result was never set reports agreement.
    /// </summary>
    private SetStudentAck.Result _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SetStudentAck.Result result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// False is not written, so this flag appears on the wire only when it is true.
    /// </summary>
    private bool _isFromPush;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isFromPush", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isFromPush
    {
      get { return _isFromPush; }
      set { _isFromPush = value; }
    }
    /// <summary>
    /// Defaults to Reason.Default (0), which is not written. The only other member is
    /// TeacherAudioError at 1000.
    /// </summary>
    private SetStudentAck.Reason _reason;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SetStudentAck.Reason reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// The explicit Value in each ProtoEnum matches the C# number, so the enum value and the
        /// wire value are the same.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Reason
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Default", Value=0)]
            Default = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"TeacherAudioError", Value=1000)]
            TeacherAudioError = 1000
        }
        /// <summary>
        /// Agree, Refused and Timeout are 0, 1 and 2. SetTeacherAck.Result uses 2 for Refused and
        /// 10 for Timeout, so the same names carry different numbers there.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Result
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Agree", Value=0)]
            Agree = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"Refused", Value=1)]
            Refused = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"Timeout", Value=2)]
            Timeout = 2
        }
        
  }

  /// <summary>
  /// Holds only a teacher username at tag 1. A cancel with an empty name serializes to zero bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SetTeacherCancel : global::ProtoBuf.IExtensible
  {
    public SetTeacherCancel() {
    
      tchUsername = "";
    }
    
    private string _tchUsername;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tchUsername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tchUsername
    {
      get { return _tchUsername; }
      set { _tchUsername = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only a Result. The default StuCancel (0) is omitted, so a message holding StuCancel is
  /// empty on the wire and an empty message reads as StuCancel.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SetStudentCancel : global::ProtoBuf.IExtensible
  {
    private SetStudentCancel.Result _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SetStudentCancel.Result result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// NoAvailableServer 105 and CreateRoomError 106 match SetTeacherAck.Result and
        /// JoinRoomAck.Result. SQLError 107 and GetSessionIDError 108 match JoinRoomAck.Result but
        /// not SetTeacherAck.Result. StuCancel and StuOffline are 0 and 1 here but 101 and 102 in
        /// JoinRoomAck.Result.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Result
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"StuCancel", Value=0)]
            StuCancel = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"StuOffline", Value=1)]
            StuOffline = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"NoAvailableServer", Value=105)]
            NoAvailableServer = 105,
            [global::ProtoBuf.ProtoEnum(Name=@"CreateRoomError", Value=106)]
            CreateRoomError = 106,
            [global::ProtoBuf.ProtoEnum(Name=@"SQLError", Value=107)]
            SQLError = 107,
            [global::ProtoBuf.ProtoEnum(Name=@"GetSessionIDError", Value=108)]
            GetSessionIDError = 108
        }
        
  }

  /// <summary>
  /// Carries cmdType as a bare int with no enum to constrain it. A value of 0 is omitted and reads
  /// back as 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class CommandAck : global::ProtoBuf.IExtensible
  {
    private int _cmdType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmdType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cmdType
    {
      get { return _cmdType; }
      set { _cmdType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// lessonToken, lessonType, sessionID and lessonKey at tags 1 to 4.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class JoinRoom : global::ProtoBuf.IExtensible
  {
    public JoinRoom() {
    
      lessonToken = "";
      lessonKey = "";
    }
    
    private string _lessonToken;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lessonToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lessonToken
    {
      get { return _lessonToken; }
      set { _lessonToken = value; }
    }
    private LessonType _lessonType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lessonType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LessonType lessonType
    {
      get { return _lessonType; }
      set { _lessonType = value; }
    }
    /// <summary>
    /// A sessionID of 0 is not written, so the receiver sees 0 both for an explicit 0 and for a
    /// message that omits it.
    /// </summary>
    private int _sessionID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sessionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sessionID
    {
      get { return _sessionID; }
      set { _sessionID = value; }
    }
    private string _lessonKey;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lessonKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lessonKey
    {
      get { return _lessonKey; }
      set { _lessonKey = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// result and Text at tags 1 and 2, then DesktopInfo and SessionInfo submessages at 10 and 11.
  /// Tags 3 to 9 are not used. Both submessages stay null after reading a message that does not
  /// contain them, so readers must check for null.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class JoinRoomAck : global::ProtoBuf.IExtensible
  {
    public JoinRoomAck() {
    
      Text = "";
    }
    
    private JoinRoomAck.Result _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public JoinRoomAck.Result result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _Text;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
    private DesktopInfo _dInfo;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"dInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DesktopInfo dInfo
    {
      get { return _dInfo; }
      set { _dInfo = value; }
    }
    private SessionInfo _sInfo;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SessionInfo sInfo
    {
      get { return _sInfo; }
      set { _sInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Unknown (0) is the default and is what a reader sees when result is absent. Success is
        /// Succ (1), which is always written because it is nonzero. The error values run from 101
        /// to 111, and OtherErr is 199.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Result
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Unknown")]
            Unknown = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"Succ", Value=1)]
            Succ = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"StuCancel", Value=101)]
            StuCancel = 101,
            [global::ProtoBuf.ProtoEnum(Name=@"StuOffline", Value=102)]
            StuOffline = 102,
            [global::ProtoBuf.ProtoEnum(Name=@"NoAvailableServer", Value=105)]
            NoAvailableServer = 105,
            [global::ProtoBuf.ProtoEnum(Name=@"CreateRoomError", Value=106)]
            CreateRoomError = 106,
            [global::ProtoBuf.ProtoEnum(Name=@"SQLError", Value=107)]
            SQLError = 107,
            [global::ProtoBuf.ProtoEnum(Name=@"GetSessionIDError", Value=108)]
            GetSessionIDError = 108,
            [global::ProtoBuf.ProtoEnum(Name=@"RoomClosed", Value=109)]
            RoomClosed = 109,
            [global::ProtoBuf.ProtoEnum(Name=@"HTTPErr", Value=110)]
            HTTPErr = 110,
            [global::ProtoBuf.ProtoEnum(Name=@"ParamErr", Value=111)]
            ParamErr = 111,
            [global::ProtoBuf.ProtoEnum(Name=@"OtherErr", Value=199)]
            OtherErr = 199
        }
        
  }

  /// <summary>
  /// reason, lessonType and sessionID at tags 1 to 3. lessonType and sessionID use the same tags 2
  /// and 3 as in JoinRoom.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class LeaveRoom : global::ProtoBuf.IExtensible
  {
    private LeaveRoom.Reason _reason;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LeaveRoom.Reason reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
    private LessonType _lessonType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lessonType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LessonType lessonType
    {
      get { return _lessonType; }
      set { _lessonType = value; }
    }
    private int _sessionID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sessionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sessionID
    {
      get { return _sessionID; }
      set { _sessionID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// CmdParseErr is 3 here and also 3 in Kickout.Reason. The values 2, 4 to 9 and 11 have no
        /// member in this enum.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Reason
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Unknown")]
            Unknown = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"Active", Value=1)]
            Active = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"CmdParseErr", Value=3)]
            CmdParseErr = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"AudioErr", Value=10)]
            AudioErr = 10,
            [global::ProtoBuf.ProtoEnum(Name=@"QOSTimeout", Value=12)]
            QOSTimeout = 12
        }
        
  }

  /// <summary>
  /// Pairs a Result with a free-form Text at tag 2. Text stays "" when the sender omits it.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class LeaveRoomAck : global::ProtoBuf.IExtensible
  {
    public LeaveRoomAck() {
    
      Text = "";
    }
    
    private LeaveRoomAck.Result _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LeaveRoomAck.Result result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _Text;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Uses the same Unknown 0, Succ 1 and Fail 2 as AuthAck.Result and CancelAuthAck.Result.
        /// Those three enums share numbers for the same names, unlike the larger Result enums
        /// above.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Result
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Unknown")]
            Unknown = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"Succ", Value=1)]
            Succ = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"Fail", Value=2)]
            Fail = 2
        }
        
  }

  /// <summary>
  /// A reason at tag 1 and a ClientInfo at tag 10. Info is null after reading unless the sender
  /// included it.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Kickout : global::ProtoBuf.IExtensible
  {
    private Kickout.Reason _reason;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Kickout.Reason reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
    private ClientInfo _Info;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ClientInfo Info
    {
      get { return _Info; }
      set { _Info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Unknown (0) is the default and is not written, so a Kickout with no reason set
        /// serializes to zero bytes unless Info is present.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Reason
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Unknown")]
            Unknown = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"Reentry", Value=1)]
            Reentry = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"ActiveClose", Value=2)]
            ActiveClose = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"CmdParseErr", Value=3)]
            CmdParseErr = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"ForceClose", Value=4)]
            ForceClose = 4
        }
        
  }

  /// <summary>
  /// Version at tag 1, Token at 2, a nested ClientInfo at 3 and displayName at 10. A Version of 0
  /// is not written. Info has no default and is null unless set.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Auth : global::ProtoBuf.IExtensible
  {
    public Auth() {
    
      Token = "";
      displayName = "";
    }
    
    private int _Version;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _Version; }
      set { _Version = value; }
    }
    private string _Token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Token
    {
      get { return _Token; }
      set { _Token = value; }
    }
    private ClientInfo _Info;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ClientInfo Info
    {
      get { return _Info; }
      set { _Info = value; }
    }
    private string _displayName;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string displayName
    {
      get { return _displayName; }
      set { _displayName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// result, Text and Username at tags 1 to 3, plus an integer Code at 4 that no enum constrains. A
  /// Code of 0 is omitted and reads back as 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class AuthAck : global::ProtoBuf.IExtensible
  {
    public AuthAck() {
    
      Text = "";
      Username = "";
    }
    
    private AuthAck.Result _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AuthAck.Result result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _Text;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
    private string _Username;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Username
    {
      get { return _Username; }
      set { _Username = value; }
    }
    private int _Code;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Code
    {
      get { return _Code; }
      set { _Code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoContract()]
        public enum Result
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Unknown")]
            Unknown = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"Succ", Value=1)]
            Succ = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"Fail", Value=2)]
            Fail = 2
        }
        
  }

  /// <summary>
  /// Holds only a type. The default Unknown (0) is omitted, so the field appears on the wire only
  /// when type is Cancel (1).
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class CancelAuth : global::ProtoBuf.IExtensible
  {
    private CancelAuth.Type _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CancelAuth.Type type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoContract()]
        public enum Type
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Unknown")]
            Unknown = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"Cancel", Value=1)]
            Cancel = 1
        }
        
  }

  /// <summary>
  /// Pairs a Result with a free-form Text, using the same layout as LeaveRoomAck.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class CancelAuthAck : global::ProtoBuf.IExtensible
  {
    public CancelAuthAck() {
    
      Text = "";
    }
    
    private CancelAuthAck.Result _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CancelAuthAck.Result result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _Text;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoContract()]
        public enum Result
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Unknown")]
            Unknown = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"Succ", Value=1)]
            Succ = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"Fail", Value=2)]
            Fail = 2
        }
        
  }

  /// <summary>
  /// Describes the sending client. Device, Network and appName are written as varints, and each is
  /// omitted when its value is 0. The five strings are set to "" in the constructor. Tags 1 to 7
  /// and 100 are the only ones used.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class ClientInfo : global::ProtoBuf.IExtensible
  {
    public ClientInfo() {
    
      Model = "";
      appVersion = "";
      systemVersion = "";
      hardwareID = "";
      extraInfo = "";
    }
    
    private Device _Device;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Device Device
    {
      get { return _Device; }
      set { _Device = value; }
    }
    private string _Model;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Model
    {
      get { return _Model; }
      set { _Model = value; }
    }
    private string _appVersion;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"appVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string appVersion
    {
      get { return _appVersion; }
      set { _appVersion = value; }
    }
    private string _systemVersion;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"systemVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string systemVersion
    {
      get { return _systemVersion; }
      set { _systemVersion = value; }
    }
    private string _hardwareID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hardwareID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hardwareID
    {
      get { return _hardwareID; }
      set { _hardwareID = value; }
    }
    private Network _Network;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"network", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Network Network
    {
      get { return _Network; }
      set { _Network = value; }
    }
    private App _appName;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"appName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public App appName
    {
      get { return _appName; }
      set { _appName = value; }
    }
    private string _extraInfo;
    /// <summary>
    /// Tag 100 makes the field key 100 &lt;&lt; 3 | 2 = 802, which takes two varint bytes, while
    /// the tags from 1 to 15 used by the other fields need only one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"extraInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extraInfo
    {
      get { return _extraInfo; }
      set { _extraInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
