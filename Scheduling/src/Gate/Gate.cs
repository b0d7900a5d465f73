#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Gate
{

    [global::ProtoBuf.ProtoContract()]
    public class Auth : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as an empty string, so an unset token is never null. With DefaultValue("") the
        /// serializer writes no tag 1 while the token equals "", and a message without tag 1 keeps
        /// the empty string.
        /// </summary>
        private string _token = "";
        [global::ProtoBuf.ProtoMember(1, Name = @"token"), global::System.ComponentModel.DefaultValue("")]
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }
        /// <summary>
        /// Null until set. A message without tag 2 leaves Info null, so readers must check it
        /// before they use it.
        /// </summary>
        private Scheduling.ClientInfo _info = null;
        [global::ProtoBuf.ProtoMember(2, Name = @"info")]
        public Scheduling.ClientInfo Info
        {
            get { return _info; }
            set { _info = value; }
        }
        /// <summary>
        /// Holds fields whose tags this contract does not declare. GetExtensionObject creates it
        /// only when createIfMissing is true, and otherwise it can stay null.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class AuthAck : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Zero is Unknown, and Unknown is also the initializer of Result, so an ack whose result
        /// was never set reads as neither success nor failure.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum AuthResult
        {
            Unknown = 0,
            Succ = 1,
            Fail = 2,
        }

        private AuthResult _result = AuthResult.Unknown;
        [global::ProtoBuf.ProtoMember(1, Name = @"result")]
        public AuthResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Integer sent next to Result at tag 2. It stays 0 when the sender leaves it out.
        /// </summary>
        private int _code = default(int);
        [global::ProtoBuf.ProtoMember(2, Name = @"code")]
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _msg = "";
        [global::ProtoBuf.ProtoMember(3, Name = @"msg"), global::System.ComponentModel.DefaultValue("")]
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so its encoded body is empty unless extension data was kept. The message
    /// type itself is the only signal it gives.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Heartbeat : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class HeartbeatAck : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class Logout : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class Kickout : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Zero is UnKnown, which is both the field initializer and the value a Kickout decodes to
        /// when it has no tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum Reason
        {
            UnKnown = 0,
            InvalidArgument = 1,
        }

        private Reason _reason = Reason.UnKnown;
        /// <summary>
        /// No Name is given, so the schema name comes from the property, reason.
        /// </summary>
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

    /// <summary>
    /// Inside namespace Gate this class hides System.Exception, so code in that namespace that
    /// means the framework type must qualify it. It derives from nothing but object, so it cannot
    /// be thrown.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class Exception : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public enum Code
        {
            UnKnown = 0,
            UnAuth = 1,
            /// <summary>
            /// IM_NOT_OPEN below has this same value, 2, so both names encode and decode
            /// identically. Turning 2 back into a name may give either one.
            /// </summary>
            UnUsable = 2,
            // The name the client's SelteToCmd uses: the IM service is not usable.
            IM_NOT_OPEN = UnUsable,
        }

        /// <summary>
        /// Starts at Gen.Service.Unknown. Together with code and Msg, it makes up the whole error
        /// report.
        /// </summary>
        private Gen.Service _service = Gen.Service.Unknown;
        [global::ProtoBuf.ProtoMember(1, Name = @"service")]
        public Gen.Service Service
        {
            get { return _service; }
            set { _service = value; }
        }
        private Code _code = Code.UnKnown;
        [global::ProtoBuf.ProtoMember(2)]
        public Code code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _msg = "";
        [global::ProtoBuf.ProtoMember(3, Name = @"msg"), global::System.ComponentModel.DefaultValue("")]
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
