/*
 * A protobuf-net message holding three integer limits under field tags 1 to 3, each 0 until set or
 * read. The extension object keeps fields this class does not declare, so they survive a read
 * followed by a rewrite.
 */
namespace Scheduling
{
  [global::ProtoBuf.ProtoContract()]
  public class DesktopInfo : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    public DesktopInfo() {}
    
    private int _coMaxWidth;
    [global::ProtoBuf.ProtoMember(1)]
    public int coMaxWidth
    {
      get => _coMaxWidth;
      set => _coMaxWidth = value;
    }
    private int _coMaxHeight;
    [global::ProtoBuf.ProtoMember(2)]
    public int coMaxHeight
    {
      get => _coMaxHeight;
      set => _coMaxHeight = value;
    }
    private int _coMaxPageNum;
    [global::ProtoBuf.ProtoMember(3)]
    public int coMaxPageNum
    {
      get => _coMaxPageNum;
      set => _coMaxPageNum = value;
    }
  }

}
