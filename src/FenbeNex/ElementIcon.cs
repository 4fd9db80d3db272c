/*
 * Lists block entries, each with an id, an icon string and four more ints, as protobuf-net
 * messages. ElementIcon gathers the ElementIconItem rows from its repeated field 1. The ints are
 * stored exactly as given, and nothing here resolves them against sounds or other tables, so an id
 * with no match passes through unchecked.
 */
namespace FenbeNex
{
//方块图标 方块图标与胜利单位模型对应
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElementIconItem")]
public partial class ElementIconItem : global::ProtoBuf.IExtensible
{
  
  /// <summary>
  /// A zero mBlockID is the default and is not written, so a row with id 0 and a row without an id
  /// read back the same.
  /// </summary>
  private int _mBlockID = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mBlockID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mBlockID
  {
    get { return _mBlockID;}
    set { _mBlockID = value;}
  }
  private string _mBlockIcon = string.Empty;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mBlockIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mBlockIcon
  {
    get { return _mBlockIcon;}
    set { _mBlockIcon = value;}
  }
  
  /// <summary>
  /// The sound id fields are plain varint ints with a default of 0, so a row that sets no sound
  /// carries no bytes for these tags.
  /// </summary>
  private int _mBlockPutSoundID = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mBlockPutSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mBlockPutSoundID
  {
    get { return _mBlockPutSoundID;}
    set { _mBlockPutSoundID = value;}
  }
  
  private int _mBlockClickSoundID = default(int);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mBlockClickSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mBlockClickSoundID
  {
    get { return _mBlockClickSoundID;}
    set { _mBlockClickSoundID = value;}
  }
  
  /// <summary>
  /// mBlockName holds an int written as a varint under tag 5. A value of 12 encodes as the bytes
  /// 0x28 (5 &lt;&lt; 3) and 0x0C.
  /// </summary>
  private int _mBlockName = default(int);
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mBlockName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mBlockName
  {
    get { return _mBlockName;}
    set { _mBlockName = value;}
  }
  
  /// <summary>
  /// The blank lines between the attributes and the property change nothing, and both attributes
  /// still apply to mBlockDes.
  /// </summary>
  private int _mBlockDes = default(int);
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mBlockDes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  
 
  public int mBlockDes
  {
    get { return _mBlockDes;}
    set { _mBlockDes = value;}
  }
  /// <summary>
  /// Unknown tags read from the data are kept here and written back unchanged on the next
  /// serialize.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElementIcon")]
public partial class ElementIcon : global::ProtoBuf.IExtensible
{
  
  /// <summary>
  /// The list is readonly with no setter, so the deserializer fills this instance instead of
  /// assigning a new list, and rows keep their wire order.
  /// </summary>
  private readonly global::System.Collections.Generic.List<FenbeNex.ElementIconItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.ElementIconItem>();
  [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<FenbeNex.ElementIconItem> mSzDataList
  {
    get { return _mSzDataList; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
