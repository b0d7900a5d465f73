/*
 * Defines protobuf-net contracts for a live room: a client status notice, join and leave notices,
 * quality reports in each direction, a cover image link and media messages, and whiteboard
 * operations with an ack and a sync request. BoardOps and BoardOpsAck both carry opsID at tag 2.
 * BoardOpsAck adds clientOpsID at tag 1, and SyncBoard carries a single lastOpsID. ClientQoS and
 * ServerQoS both start with a long serverTime, and ServerQoS also holds a Scheduling.Device for
 * the other client. Every class keeps unknown tags in its own extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Liveroom
{

    [global::ProtoBuf.ProtoContract()]
    public class NotifyClientStatus : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at default(ClientStatus), the zero member of that enum, which is also what a
        /// message without tag 1 keeps.
        /// </summary>
        private ClientStatus _status = default(ClientStatus);
        [global::ProtoBuf.ProtoMember(1, Name = @"status")]
        public ClientStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class JoinRoomNotify : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Username at tag 1 is the whole message. It starts as "" and is omitted while empty.
        /// </summary>
        private string _username = "";
        [global::ProtoBuf.ProtoMember(1, Name = @"username"), global::System.ComponentModel.DefaultValue("")]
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
    public class LeaveRoomNotify : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract()]
        public enum LeaveReason
        {
            /// <summary>
            /// After Unknown the values start at 6, so the numbers on the wire for these reasons
            /// are 6 to 9, not 1 to 4.
            /// </summary>
            Unknown = 0,
            LeaveRoom = 6,
            TcpErr = 7,
            AudioErr = 8,
            CommandErr = 9,
        }

        /// <summary>
        /// Initialized to Unknown, value 0, so a notice without tag 1 gives no reason.
        /// </summary>
        private LeaveReason _reason = LeaveReason.Unknown;
        [global::ProtoBuf.ProtoMember(1, Name = @"reason")]
        public LeaveReason Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        private string _username = "";
        [global::ProtoBuf.ProtoMember(2, Name = @"username"), global::System.ComponentModel.DefaultValue("")]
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
    public class ClientQoS : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// serverTime is a 64-bit long, while the other fields are 32-bit ints. Any of those ints
        /// above int.MaxValue, 2147483647, cannot be held here.
        /// </summary>
        private long _serverTime = default(long);
        [global::ProtoBuf.ProtoMember(1)]
        public long serverTime
        {
            get { return _serverTime; }
            set { _serverTime = value; }
        }
        /// <summary>
        /// This class sets no unit for timeInterval and fixes no relation between it and the byte
        /// and packet counts.
        /// </summary>
        private int _timeInterval = default(int);
        [global::ProtoBuf.ProtoMember(2)]
        public int timeInterval
        {
            get { return _timeInterval; }
            set { _timeInterval = value; }
        }
        private int _recordBytes = default(int);
        [global::ProtoBuf.ProtoMember(3)]
        public int recordBytes
        {
            get { return _recordBytes; }
            set { _recordBytes = value; }
        }
        private int _sendPackets = default(int);
        [global::ProtoBuf.ProtoMember(4)]
        public int sendPackets
        {
            get { return _sendPackets; }
            set { _sendPackets = value; }
        }
        private int _recvPackets = default(int);
        [global::ProtoBuf.ProtoMember(5)]
        public int recvPackets
        {
            get { return _recvPackets; }
            set { _recvPackets = value; }
        }
        private int _playBytes = default(int);
        [global::ProtoBuf.ProtoMember(6)]
        public int playBytes
        {
            get { return _playBytes; }
            set { _playBytes = value; }
        }
        /// <summary>
        /// Plain int with no range check, 0 when absent.
        /// </summary>
        private int _volume = default(int);
        [global::ProtoBuf.ProtoMember(7, Name = @"volume")]
        public int Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class ServerQoS : global::ProtoBuf.IExtensible
    {
        private long _serverTime = default(long);
        [global::ProtoBuf.ProtoMember(1)]
        public long serverTime
        {
            get { return _serverTime; }
            set { _serverTime = value; }
        }
        /// <summary>
        /// Stored as floats with no range check. Sender and reader must agree on the scale, such as
        /// 0.05 against 5 for the same loss.
        /// </summary>
        private float _udpLoss = default(float);
        [global::ProtoBuf.ProtoMember(2)]
        public float udpLoss
        {
            get { return _udpLoss; }
            set { _udpLoss = value; }
        }
        /// <summary>
        /// tcpDelay and otherTCPDelay are ints, and this class fixes no unit for them.
        /// </summary>
        private int _tcpDelay = default(int);
        [global::ProtoBuf.ProtoMember(3)]
        public int tcpDelay
        {
            get { return _tcpDelay; }
            set { _tcpDelay = value; }
        }
        private float _otherUDPLoss = default(float);
        [global::ProtoBuf.ProtoMember(4)]
        public float otherUDPLoss
        {
            get { return _otherUDPLoss; }
            set { _otherUDPLoss = value; }
        }
        private int _otherTCPDelay = default(int);
        [global::ProtoBuf.ProtoMember(5)]
        public int otherTCPDelay
        {
            get { return _otherTCPDelay; }
            set { _otherTCPDelay = value; }
        }
        private int _duration = default(int);
        [global::ProtoBuf.ProtoMember(6, Name = @"duration")]
        public int Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        /// <summary>
        /// Uses Scheduling.Device, not Im.DeviceInfo. It starts at the zero member of that type.
        /// </summary>
        private Scheduling.Device _otherClientDevice = default(Scheduling.Device);
        [global::ProtoBuf.ProtoMember(7)]
        public Scheduling.Device otherClientDevice
        {
            get { return _otherClientDevice; }
            set { _otherClientDevice = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class FrontCover : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Single url string at tag 1. It is "" and off the wire while unset.
        /// </summary>
        private string _url = "";
        [global::ProtoBuf.ProtoMember(1, Name = @"url"), global::System.ComponentModel.DefaultValue("")]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so only the message type carries meaning.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class OpenVideo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class SendGif : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Url and Text start empty, and either may be absent on the wire.
        /// </summary>
        private string _url = "";
        [global::ProtoBuf.ProtoMember(1, Name = @"url"), global::System.ComponentModel.DefaultValue("")]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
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
    public class SendQuestion : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All four fields are plain strings. Any structure inside Options, Answers or
        /// studentAnswers is up to sender and reader, because this class does not parse them.
        /// </summary>
        private string _questionID = "";
        [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue("")]
        public string questionID
        {
            get { return _questionID; }
            set { _questionID = value; }
        }
        private string _options = "";
        [global::ProtoBuf.ProtoMember(2, Name = @"options"), global::System.ComponentModel.DefaultValue("")]
        public string Options
        {
            get { return _options; }
            set { _options = value; }
        }
        private string _answers = "";
        [global::ProtoBuf.ProtoMember(3, Name = @"answers"), global::System.ComponentModel.DefaultValue("")]
        public string Answers
        {
            get { return _answers; }
            set { _answers = value; }
        }
        private string _studentAnswers = "";
        [global::ProtoBuf.ProtoMember(4), global::System.ComponentModel.DefaultValue("")]
        public string studentAnswers
        {
            get { return _studentAnswers; }
            set { _studentAnswers = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class SendAudio : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same shape as SendVideo and FrontCover: one url string at tag 1.
        /// </summary>
        private string _url = "";
        [global::ProtoBuf.ProtoMember(1, Name = @"url"), global::System.ComponentModel.DefaultValue("")]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class SendVideo : global::ProtoBuf.IExtensible
    {
        private string _url = "";
        [global::ProtoBuf.ProtoMember(1, Name = @"url"), global::System.ComponentModel.DefaultValue("")]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class BoardOps : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags here start at 2 and tag 1 is not used. BoardOpsAck uses tag 1 for clientOpsID and
        /// tag 2 for opsID.
        /// </summary>
        private int _opsID = default(int);
        [global::ProtoBuf.ProtoMember(2)]
        public int opsID
        {
            get { return _opsID; }
            set { _opsID = value; }
        }
        /// <summary>
        /// Starts at default(OpsType), the zero member of that type.
        /// </summary>
        private OpsType _type = default(OpsType);
        [global::ProtoBuf.ProtoMember(3, Name = @"type")]
        public OpsType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Null until set, unlike the string fields, which start empty. A null array is not
        /// written, so a BoardOps without tag 4 decodes with Data still null.
        /// </summary>
        private byte[] _data = default(byte[]);
        [global::ProtoBuf.ProtoMember(4, Name = @"data")]
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class BoardOpsAck : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries two ids: clientOpsID at tag 1 and opsID at tag 2, the same tag and name that
        /// BoardOps uses for its id.
        /// </summary>
        private int _clientOpsID = default(int);
        [global::ProtoBuf.ProtoMember(1)]
        public int clientOpsID
        {
            get { return _clientOpsID; }
            set { _clientOpsID = value; }
        }
        private int _opsID = default(int);
        [global::ProtoBuf.ProtoMember(2)]
        public int opsID
        {
            get { return _opsID; }
            set { _opsID = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract()]
    public class SyncBoard : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// One int, 0 when absent. It holds an ops id in the same int range as opsID.
        /// </summary>
        private int _lastOpsID = default(int);
        [global::ProtoBuf.ProtoMember(1)]
        public int lastOpsID
        {
            get { return _lastOpsID; }
            set { _lastOpsID = value; }
        }
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
