/*
 * A protobuf-net message for one session, holding an id, a lesson key, a teacher, a student and a
 * start time under field tags 1 to 5.
 */
using System.ComponentModel;

namespace Scheduling
{
  [global::ProtoBuf.ProtoContract()]
  public class SessionInfo : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// The constructor sets lessonKey to the same value as its DefaultValue attribute, so a message
    /// read without field 2 and a newly built one hold equal keys and neither is null.
    /// </summary>
    public SessionInfo()
    {
      this.lessonKey = "";
    }

    private int _sessionID;
    [global::ProtoBuf.ProtoMember(1)]
    public int sessionID
    {
      get => _sessionID;
      set => _sessionID = value;
    }
    private string _lessonKey;
    [global::ProtoBuf.ProtoMember(2), DefaultValue("")]
    public string lessonKey
    {
      get => _lessonKey;
      set => _lessonKey = value;
    }
    /// <summary>
    /// Both users stay null until they are assigned or read from a message that carries them, so
    /// callers must check for null before use.
    /// </summary>
    private User _tchInfo = null;
    [global::ProtoBuf.ProtoMember(3)]
    public User tchInfo
    {
      get => _tchInfo;
      set => _tchInfo = value;
    }
    private User _stuInfo = null;
    [global::ProtoBuf.ProtoMember(4)]
    public User stuInfo
    {
      get => _stuInfo;
      set => _stuInfo = value;
    }
    private long _startTime;
    [global::ProtoBuf.ProtoMember(5)]
    public long startTime
    {
      get => _startTime;
      set => _startTime = value;
    }
  }

}
