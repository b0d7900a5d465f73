/*
 * Defines protobuf-net message contracts for a shared drawing board. It covers acknowledgments and
 * a patch request and response that carry an integer operation id, drawing operations (lines,
 * images by URL or by bytes, erase, rotate, docked views), and the geometry and colour types those
 * operations embed. The classes only hold data, and protobuf-net serializes them from the
 * ProtoMember tags, so the tag numbers define the wire format, not the property names or their
 * order. DrawLines, both image messages, ApplyErase and ApplySimpleRotate all start with layers at
 * tag 1 and range at tag 2, then add their own fields. Every class also keeps an extension object,
 * so fields it does not recognize survive being read and written again.
 */
namespace Liveroom
{
  /// <summary>
  /// Acknowledgment with an operation id at tag 1 and an unlock flag at tag 3. No member uses tag
  /// 2, and a number that has been in use should not be reused for a different field.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SyncBoardAck : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Written as a varint (TwosComplement). Because IsRequired is false, protobuf-net omits the
    /// field when it is 0, so a receiver cannot tell an explicit 0 from a missing value. A negative
    /// value would take ten bytes on the wire.
    /// </summary>
    private int _lastOpsID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lastOpsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastOpsID
    {
      get { return _lastOpsID; }
      set { _lastOpsID = value; }
    }
    /// <summary>
    /// False is the default and is never written, so this field appears on the wire only when it is
    /// true.
    /// </summary>
    private bool _isUnlock;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isUnlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isUnlock
    {
      get { return _isUnlock; }
      set { _isUnlock = value; }
    }
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true. While reading,
    /// protobuf-net stores fields with unknown tags here and writes them back on serialize, so data
    /// sent by a peer with a newer schema is kept when this message is forwarded.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request made of two zero-omitted varints, lastOpsID at tag 1 and Count at tag 2. If both are
  /// 0, the message serializes to zero bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class OpsPatchReq : global::ProtoBuf.IExtensible
  {
    private int _lastOpsID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lastOpsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastOpsID
    {
      get { return _lastOpsID; }
      set { _lastOpsID = value; }
    }
    /// <summary>
    /// The wire name is lowercase "count" while the property is Count. Only tag 2 is matched when
    /// reading, and the Name matters only for schema export.
    /// </summary>
    private int _Count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _Count; }
      set { _Count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response that uses the same tag 1 for lastOpsID and the same tag 3 for isUnlock as
  /// SyncBoardAck, with a repeated list of BoardOps items at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class OpsPatchRsp : global::ProtoBuf.IExtensible
  {
    private int _lastOpsID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lastOpsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastOpsID
    {
      get { return _lastOpsID; }
      set { _lastOpsID = value; }
    }
    /// <summary>
    /// The list is readonly and created up front, so opsLists is never null. protobuf-net fills it
    /// by adding one item for each tag-2 entry, in wire order. Items are appended, so reading into
    /// an instance that already holds items keeps the old ones in front. An empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BoardOps> _opsLists = new global::System.Collections.Generic.List<BoardOps>();
    [global::ProtoBuf.ProtoMember(2, Name=@"opsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BoardOps> opsLists
    {
      get { return _opsLists; }
    }

    private bool _isUnlock;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isUnlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isUnlock
    {
      get { return _isUnlock; }
      set { _isUnlock = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Stroke operation: layers and vertical range at tags 1 and 2, an RGBA colour at 3 and the
  /// stroke geometry at 4. Each nested object is a length-delimited submessage. A null reference is
  /// skipped on write, and it stays null after a read in which its tag is absent.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class DrawLines : global::ProtoBuf.IExtensible
  {
    private Layers _Layers;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"layers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Layers Layers
    {
      get { return _Layers; }
      set { _Layers = value; }
    }
    /// <summary>
    /// RangeY holds two fixed floats, topY and bottomY. The same tag 2 carries it in every drawing
    /// message here, so a reader can take the range without knowing which operation it is.
    /// </summary>
    private RangeY _Range;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RangeY Range
    {
      get { return _Range; }
      set { _Range = value; }
    }
    private Rgba _Color;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Rgba Color
    {
      get { return _Color; }
      set { _Color = value; }
    }
    private Lines _Lines;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lines", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Lines Lines
    {
      get { return _Lines; }
      set { _Lines = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shares tags 1 to 4 with DrawImage and differs only at tag 5, where it carries a string url
  /// instead of raw bytes. Both are length-delimited on the wire, so the bytes alone do not show
  /// which of the two messages was sent, and context must select the right type.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class DrawImageURL : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Sets Url to "" to match the DefaultValue("") on the property. A new instance and one read
    /// from a message without tag 5 then both report "", and "" itself is never written.
    /// </summary>
    public DrawImageURL() {
    
      Url = "";
    }
    
    private Layers _Layers;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"layers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Layers Layers
    {
      get { return _Layers; }
      set { _Layers = value; }
    }
    private RangeY _Range;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RangeY Range
    {
      get { return _Range; }
      set { _Range = value; }
    }
    private Rect _Rect;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Rect Rect
    {
      get { return _Rect; }
      set { _Rect = value; }
    }
    /// <summary>
    /// Written as a varint, and a value of 0 is omitted on write and read back as the default.
    /// </summary>
    private ImageType _Type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ImageType Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private string _Url;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Url
    {
      get { return _Url; }
      set { _Url = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public class DrawImage : global::ProtoBuf.IExtensible
  {
    private Layers _Layers;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"layers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Layers Layers
    {
      get { return _Layers; }
      set { _Layers = value; }
    }
    private RangeY _Range;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RangeY Range
    {
      get { return _Range; }
      set { _Range = value; }
    }
    private Rect _Rect;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Rect Rect
    {
      get { return _Rect; }
      set { _Rect = value; }
    }
    private ImageType _Type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ImageType Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// The byte array is written unchanged as a length-delimited field. No default is assigned, so
    /// Data is null after reading a message that lacks tag 5, and a null Data is not written.
    /// </summary>
    private byte[] _Data;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] Data
    {
      get { return _Data; }
      set { _Data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Erase operation whose shape is either a Lines path at tag 3 or a Rect at tag 4, never both.
  /// The two properties share one DiscriminatedUnionObject and behave as a protobuf oneof.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class ApplyErase : global::ProtoBuf.IExtensible
  {
    private Layers _Layers;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"layers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Layers Layers
    {
      get { return _Layers; }
      set { _Layers = value; }
    }
    private RangeY _Range;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RangeY Range
    {
      get { return _Range; }
      set { _Range = value; }
    }
    /// <summary>
    /// Stores the tag of the active shape together with its value. Assigning Lines replaces any
    /// Rect, and the reverse also holds. For example, setting Rect and then Lines leaves Rect
    /// reading null, and only tag 3 is written.
    /// </summary>
    private global::ProtoBuf.DiscriminatedUnionObject __pbn__shape;
    [global::ProtoBuf.ProtoMember(3, Name=@"lines", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Lines Lines
    {
      // Returns null whenever tag 3 is not active, so a null Lines may mean that Rect is set or
      // that no shape is set.
      get { return __pbn__shape.Is(3) ? ((Lines)__pbn__shape.Object) : null; }
      set { __pbn__shape = new global::ProtoBuf.DiscriminatedUnionObject(3, value); }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize* methods to decide whether to write a member. This one is
    /// true only while tag 3 is active, which keeps the inactive half of the union off the wire.
    /// </summary>
    public bool ShouldSerializeLines() { return __pbn__shape.Is(3); }
    /// <summary>
    /// Clears the union only when tag 3 is the active member. Calling it while Rect is set leaves
    /// Rect unchanged.
    /// </summary>
    public void ResetLines() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__shape, 3); }

    /// <summary>
    /// Uses the same union field as Lines. In the other messages Rect is a plain field, but here
    /// reading it depends on which shape was assigned last.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Rect Rect
    {
      get { return __pbn__shape.Is(4) ? ((Rect)__pbn__shape.Object) : null; }
      set { __pbn__shape = new global::ProtoBuf.DiscriminatedUnionObject(4, value); }
    }
    public bool ShouldSerializeRect() { return __pbn__shape.Is(4); }
    public void ResetRect() { global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__shape, 4); }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Rotation operation with the Angle at tag 3 as a varint, a Rect at 4 and a Lefttop Point at 5.
  /// Unlike in ApplyErase, Rect here is an ordinary field that is independent of the other members.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class ApplySimpleRotate : global::ProtoBuf.IExtensible
  {
    private Layers _Layers;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"layers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Layers Layers
    {
      get { return _Layers; }
      set { _Layers = value; }
    }
    private RangeY _Range;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RangeY Range
    {
      get { return _Range; }
      set { _Range = value; }
    }
    private Angle _Angle;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Angle Angle
    {
      get { return _Angle; }
      set { _Angle = value; }
    }
    private Rect _Rect;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Rect Rect
    {
      get { return _Rect; }
      set { _Rect = value; }
    }
    private Point _Lefttop;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lefttop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Point Lefttop
    {
      get { return _Lefttop; }
      set { _Lefttop = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs an integer dockID at tag 1 with a Rect at tag 2. DockViewControl also uses tag 1 for
  /// dockID, so code that matches control messages to views created here relies on that shared
  /// integer.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class DockViewCreate : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A zero-omitted varint, so a dockID of 0 does not appear on the wire and reads back as 0.
    /// </summary>
    private int _dockID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dockID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dockID
    {
      get { return _dockID; }
      set { _dockID = value; }
    }
    private Rect _Rect;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Rect Rect
    {
      get { return _Rect; }
      set { _Rect = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract()]
  public class DockViewControl : global::ProtoBuf.IExtensible
  {
    private int _dockID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dockID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dockID
    {
      get { return _dockID; }
      set { _dockID = value; }
    }
    private DockAction _Action;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public DockAction Action
    {
      get { return _Action; }
      set { _Action = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two floats written as fixed 32-bit values (FixedSize), so each coordinate that is sent costs 4
  /// bytes plus a one-byte key. A coordinate of exactly 0 is omitted. A Point at (0, 0) serializes
  /// as an empty submessage but still reads back as a Point instance with X = Y = 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Point : global::ProtoBuf.IExtensible
  {
    private float _X;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float X
    {
      get { return _X; }
      set { _X = value; }
    }
    private float _Y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Y
    {
      get { return _Y; }
      set { _Y = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Stroke geometry: a width at tag 4 and the points at tag 5. Tags 1 to 3 are not used in this
  /// class.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Lines : global::ProtoBuf.IExtensible
  {
    public Lines() {
    }
    
    private float _Width;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Width
    {
      get { return _Width; }
      set { _Width = value; }
    }
    /// <summary>
    /// Readonly and created eagerly, like opsLists. Each Point is written as its own tag-5
    /// submessage in list order, so the drawing order of points is kept across the wire. Reading
    /// appends to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Point> _Points = new global::System.Collections.Generic.List<Point>();
    [global::ProtoBuf.ProtoMember(5, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Point> Points
    {
      get { return _Points; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four fixed 32-bit floats, one per edge. Nothing here checks that Left ≤ Right or Top ≤ Bottom,
  /// so consumers get whatever the sender set. Zero edges are omitted: a Rect from (0, 0) to (100,
  /// 50) writes only right and bottom, which is 10 bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Rect : global::ProtoBuf.IExtensible
  {
    private float _Left;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"left", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Left
    {
      get { return _Left; }
      set { _Left = value; }
    }
    private float _Top;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"top", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Top
    {
      get { return _Top; }
      set { _Top = value; }
    }
    private float _Right;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"right", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Right
    {
      get { return _Right; }
      set { _Right = value; }
    }
    private float _Bottom;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bottom", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Bottom
    {
      get { return _Bottom; }
      set { _Bottom = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two fixed floats. As with Rect, no order between topY and bottomY is checked, and a value of 0
  /// is not written.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class RangeY : global::ProtoBuf.IExtensible
  {
    private float _topY;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"topY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float topY
    {
      get { return _topY; }
      set { _topY = value; }
    }
    private float _bottomY;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bottomY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float bottomY
    {
      get { return _bottomY; }
      set { _bottomY = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The contract name "RGBA" is what schema tools see, while the C# class is named Rgba. The
  /// channels are plain ints written as varints with no range check. A value of 255 takes two
  /// bytes, a negative one ten, and a 0 channel none, so opaque black (0, 0, 0, 255) writes only A.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RGBA")]
  public class Rgba : global::ProtoBuf.IExtensible
  {
    private int _R;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"R", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int R
    {
      get { return _R; }
      set { _R = value; }
    }
    private int _G;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"G", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int G
    {
      get { return _G; }
      set { _G = value; }
    }
    private int _B;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"B", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int B
    {
      get { return _B; }
      set { _B = value; }
    }
    private int _A;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"A", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int A
    {
      get { return _A; }
      set { _A = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
