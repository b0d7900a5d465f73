/*
 * A protobuf-net message for one participant: a name written as username under tag 1 and an
 * integer room id under tag 2. The constructor matches the empty DefaultValue, so Username starts
 * as an empty string rather than null.
 */
namespace Scheduling
{
  [global::ProtoBuf.ProtoContract()]
  public class User : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    public User()
    {
      this.Username = "";
    }

    private string _Username;
    [global::ProtoBuf.ProtoMember(1, Name=@"username"), global::System.ComponentModel.DefaultValue("")]
    public string Username
    {
      get => _Username;
      set => _Username = value;
    }
    private int _userRoomID;
    [global::ProtoBuf.ProtoMember(2)]
    public int userRoomID
    {
      get => _userRoomID;
      set => _userRoomID = value;
    }
  }

}
