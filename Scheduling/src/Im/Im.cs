/*
 * Defines protobuf-net contracts for the instant-messaging exchange: a device and user
 * description, an Auth request and its AuthAck, logout through CancelAuth and CancelAuthAck, a
 * Kickout notice, message items and lists, and delivery and read receipts with their responses.
 * Most replies hold their outcome in a nested ResultResp at tag 1. AuthAck is the exception and
 * carries its own Result enum. MsgItem and MsgResp share the fields clientMsgID, serverMsgID and
 * serverTimestamp. The receipt messages and their responses list serverMsgID strings. Every class
 * keeps unknown tags in its own extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Im
{

    [global::ProtoBuf.ProtoContract()]
    public class DeviceInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at default(Os), the zero member of Os, and a message without tag 1 keeps that
        /// value.
        /// </summary>
        private Os _os = default(Os);
        [global::ProtoBuf.ProtoMember(1, Name = @"os")]
        public Os Os
        {
            get { return _os; }
            set { _os = value; }
        }
        private string _model = "";
        [global::ProtoBuf.ProtoMember(2, Name = @"model"), global::System.ComponentModel.DefaultValue("")]
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }
        private string _appVersion = "";
        /// <summary>
        /// No Name is given, so the schema name is the property name, appVersion. The same holds
        /// for systemVersion, hardwareId, appName and extraInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue("")]
        public string appVersion
        {
            get { return _appVersion; }
            set { _appVersion = value; }
        }
        private string _systemVersion = "";
        [global::ProtoBuf.ProtoMember(4), global::System.ComponentModel.DefaultValue("")]
        public string systemVersion
        {
            get { return _systemVersion; }
            set { _systemVersion = value; }
        }
        private string _hardwareId = "";
        [global::ProtoBuf.ProtoMember(5), global::System.ComponentModel.DefaultValue("")]
        public string hardwareId
        {
            get { return _hardwareId; }
            set { _hardwareId = value; }
        }
        private string _network = "";
        [global::ProtoBuf.ProtoMember(6, Name = @"network"), global::System.ComponentModel.DefaultValue("")]
        public string Network
        {
            get { return _network; }
            set { _network = value; }
        }
        private string _appName = "";
        [global::ProtoBuf.ProtoMember(7), global::System.ComponentModel.DefaultValue("")]
        public string appName
        {
            get { return _appName; }
            set { _appName = value; }
        }
        private string _extraInfo = "";
        /// <summary>
        /// Tag 100 leaves tags 8 to 99 unused, so new fields can take numbers there without
        /// clashing with extraInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100), global::System.ComponentModel.DefaultValue("")]
        public string extraInfo
        {
            get { return _extraInfo; }
            set { _extraInfo = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class UserInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public enum Role
        {
            /// <summary>
            /// The ProtoEnum name only sets the schema label UNKNOWN. The value written on the wire
            /// stays 0.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN")]
            Unknown = 0,
            Teacher = 1,
            Student = 2,
            Parent = 3,
            // The names the client's SelteToCmd uses, with the values of the members they mean.
            ROLE_ANYONE = Unknown,
            /// <summary>
            /// The aliases share numbers with the members above, so a role decoded as 1 compares
            /// equal to both Teacher and ROLE_TEACHER, and 0 equals both Unknown and ROLE_ANYONE.
            /// </summary>
            ROLE_TEACHER = Teacher,
            ROLE_STUDENT = Student,
            ROLE_PARENT = Parent,
        }

        private string _displayName = "";
        [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue("")]
        public string displayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        /// <summary>
        /// Initialized to Unknown, value 0, which is also ROLE_ANYONE.
        /// </summary>
        private Role _role = Role.Unknown;
        [global::ProtoBuf.ProtoMember(2)]
        public Role role
        {
            get { return _role; }
            set { _role = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class Auth : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Zero when the sender omits it. Nothing in this class gives particular versions a
        /// meaning.
        /// </summary>
        private int _version = default(int);
        [global::ProtoBuf.ProtoMember(1, Name = @"version")]
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Null until set, and so is userInfo at tag 4. An Auth without those tags leaves both
        /// references null.
        /// </summary>
        private DeviceInfo _deviceInfo = null;
        [global::ProtoBuf.ProtoMember(2)]
        public DeviceInfo deviceInfo
        {
            get { return _deviceInfo; }
            set { _deviceInfo = value; }
        }
        private string _token = "";
        [global::ProtoBuf.ProtoMember(3, Name = @"token"), global::System.ComponentModel.DefaultValue("")]
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }
        private UserInfo _userInfo = null;
        [global::ProtoBuf.ProtoMember(4)]
        public UserInfo userInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class AuthAck : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public enum Result
        {
            /// <summary>
            /// Here success is 0. The initializer is Succ, so an AuthAck decoded without tag 1
            /// reads as success. In ResultResp, by contrast, 0 is Unknown and success is 1. SUCCESS
            /// shares the value 0.
            /// </summary>
            Succ = 0,
            Fail = 1,
            // The name the client's SelteToCmd uses.
            SUCCESS = Succ,
        }

        private Result _result = Result.Succ;
        [global::ProtoBuf.ProtoMember(1)]
        public Result result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _text = "";
        [global::ProtoBuf.ProtoMember(2, Name = @"text"), global::System.ComponentModel.DefaultValue("")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        /// <summary>
        /// Starts as "". While it stays empty, DefaultValue keeps it off the wire.
        /// </summary>
        private string _username = "";
        [global::ProtoBuf.ProtoMember(3, Name = @"username"), global::System.ComponentModel.DefaultValue("")]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class CancelAuth : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TypeLogout is the only non-zero member. A CancelAuth whose type was never set carries
        /// Unknown.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Type
        {
            Unknown = 0,
            TypeLogout = 1,
        }

        private Type _type = Type.Unknown;
        [global::ProtoBuf.ProtoMember(1)]
        public Type type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class CancelAuthAck : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null until set. The whole reply status lives in this nested ResultResp, so a
        /// CancelAuthAck without tag 1 has no result object at all, not an Unknown result.
        /// </summary>
        private ResultResp _res = null;
        [global::ProtoBuf.ProtoMember(1, Name = @"res")]
        public ResultResp Res
        {
            get { return _res; }
            set { _res = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class Kickout : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public enum Reason
        {
            Unknown = 0,
            /// <summary>
            /// ReLogin has the value 10, not 1. The numbering skips, and 10 is the number written
            /// on the wire for it.
            /// </summary>
            ReLogin = 10,
        }

        private Reason _reason = Reason.Unknown;
        [global::ProtoBuf.ProtoMember(1)]
        public Reason reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class MsgItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public enum ContentType
        {
            [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN")]
            Unknown = 0,
            /// <summary>
            /// Each ProtoEnum name sets only the schema label. The wire values are 0 to 3, as
            /// assigned here.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"TEXT")]
            Text = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"IMAGE")]
            Image = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"DOCUMENT")]
            Document = 3,
        }

        private string _sender = "";
        [global::ProtoBuf.ProtoMember(1, Name = @"sender"), global::System.ComponentModel.DefaultValue("")]
        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        private string _receiver = "";
        [global::ProtoBuf.ProtoMember(2, Name = @"receiver"), global::System.ComponentModel.DefaultValue("")]
        public string Receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }
        private string _content = "";
        [global::ProtoBuf.ProtoMember(3, Name = @"content"), global::System.ComponentModel.DefaultValue("")]
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// Labels Content as one of the ContentType members. Nothing in this class checks that
        /// Content and Type agree.
        /// </summary>
        private ContentType _type = ContentType.Unknown;
        [global::ProtoBuf.ProtoMember(4, Name = @"type")]
        public ContentType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// A 32-bit int, 0 when it is absent. This class fixes no unit for it.
        /// </summary>
        private int _serverTimestamp = default(int);
        [global::ProtoBuf.ProtoMember(5)]
        public int serverTimestamp
        {
            get { return _serverTimestamp; }
            set { _serverTimestamp = value; }
        }
        private string _serverMsgID = "";
        [global::ProtoBuf.ProtoMember(6), global::System.ComponentModel.DefaultValue("")]
        public string serverMsgID
        {
            get { return _serverMsgID; }
            set { _serverMsgID = value; }
        }
        /// <summary>
        /// Both ids are strings that start empty. MsgResp carries fields with the same names and
        /// types, and the receipt messages list serverMsgID values.
        /// </summary>
        private string _clientMsgID = "";
        [global::ProtoBuf.ProtoMember(7), global::System.ComponentModel.DefaultValue("")]
        public string clientMsgID
        {
            get { return _clientMsgID; }
            set { _clientMsgID = value; }
        }
        /// <summary>
        /// False until set. A decode that lacks tag 8 leaves it false.
        /// </summary>
        private bool _isRead = default(bool);
        [global::ProtoBuf.ProtoMember(8)]
        public bool isRead
        {
            get { return _isRead; }
            set { _isRead = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class MsgList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly with only a getter, so the list always exists. Deserialization adds the decoded
        /// items into it, and callers fill it with Add instead of assigning a new list. An empty
        /// list writes no tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgItem> _items = new global::System.Collections.Generic.List<MsgItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items")]
        public global::System.Collections.Generic.List<MsgItem> Items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class MsgDelivered : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each string is one serverMsgID. The repeated tag 1 has the singular schema name
        /// serverMsgID, while the property name is plural. An empty list writes nothing and decodes
        /// back to an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _serverMsgIDs = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = @"serverMsgID")]
        public global::System.Collections.Generic.List<string> serverMsgIDs
        {
            get { return _serverMsgIDs; }
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class MsgDeliveredResp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null until set, so check it for null before reading Res.result. The serverMsgID list at
        /// tag 2 has the same form as the one in MsgDelivered.
        /// </summary>
        private ResultResp _res = null;
        [global::ProtoBuf.ProtoMember(1, Name = @"res")]
        public ResultResp Res
        {
            get { return _res; }
            set { _res = value; }
        }
        /// <summary>
        /// Same readonly pattern as MsgDelivered: items are appended on decode and the reference
        /// never changes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _serverMsgIDs = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = @"serverMsgID")]
        public global::System.Collections.Generic.List<string> serverMsgIDs
        {
            get { return _serverMsgIDs; }
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class ResultResp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unknown is 0 and is also the initializer, so a ResultResp without tag 1 is neither Succ
        /// nor Fail. Test for Succ directly, not for the absence of Fail.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Result
        {
            [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN")]
            Unknown = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCC")]
            Succ = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"FAIL")]
            Fail = 2,
        }

        private Result _result = Result.Unknown;
        [global::ProtoBuf.ProtoMember(1)]
        public Result result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Free text sent with the result. It starts as "" and is left off the wire while empty.
        /// </summary>
        private string _text = "";
        [global::ProtoBuf.ProtoMember(2, Name = @"text"), global::System.ComponentModel.DefaultValue("")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class MsgRead : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The ids at tag 1 share the single timestamp and sender and receiver pair that follow, so
        /// one MsgRead carries one set of those values for all of its ids.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _serverMsgIDs = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = @"serverMsgID")]
        public global::System.Collections.Generic.List<string> serverMsgIDs
        {
            get { return _serverMsgIDs; }
        }

        private int _serverTimestamp = default(int);
        [global::ProtoBuf.ProtoMember(2)]
        public int serverTimestamp
        {
            get { return _serverTimestamp; }
            set { _serverTimestamp = value; }
        }
        /// <summary>
        /// No Name is given, so the schema names are msgItemSender and msgItemReceiver. Both start
        /// as "".
        /// </summary>
        private string _msgItemSender = "";
        [global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue("")]
        public string msgItemSender
        {
            get { return _msgItemSender; }
            set { _msgItemSender = value; }
        }
        private string _msgItemReceiver = "";
        [global::ProtoBuf.ProtoMember(4), global::System.ComponentModel.DefaultValue("")]
        public string msgItemReceiver
        {
            get { return _msgItemReceiver; }
            set { _msgItemReceiver = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class MsgReadResp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout as MsgDeliveredResp: a nullable ResultResp at tag 1 and a readonly
        /// serverMsgID list at tag 2.
        /// </summary>
        private ResultResp _res = null;
        [global::ProtoBuf.ProtoMember(1, Name = @"res")]
        public ResultResp Res
        {
            get { return _res; }
            set { _res = value; }
        }
        private readonly global::System.Collections.Generic.List<string> _serverMsgIDs = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = @"serverMsgID")]
        public global::System.Collections.Generic.List<string> serverMsgIDs
        {
            get { return _serverMsgIDs; }
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class MsgResp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null until set. Because Succ is 1 in ResultResp, a present Res with no result field
        /// still reads as Unknown.
        /// </summary>
        private ResultResp _res = null;
        [global::ProtoBuf.ProtoMember(1, Name = @"res")]
        public ResultResp Res
        {
            get { return _res; }
            set { _res = value; }
        }
        /// <summary>
        /// The id pair and serverTimestamp use the same names and types as MsgItem, so a reply can
        /// be matched to an item by serverMsgID or clientMsgID.
        /// </summary>
        private string _serverMsgID = "";
        [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue("")]
        public string serverMsgID
        {
            get { return _serverMsgID; }
            set { _serverMsgID = value; }
        }
        private string _clientMsgID = "";
        [global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue("")]
        public string clientMsgID
        {
            get { return _clientMsgID; }
            set { _clientMsgID = value; }
        }
        private int _serverTimestamp = default(int);
        [global::ProtoBuf.ProtoMember(4)]
        public int serverTimestamp
        {
            get { return _serverTimestamp; }
            set { _serverTimestamp = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
