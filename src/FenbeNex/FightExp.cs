/*
 * Configures an experience amount and a float size for each id as protobuf-net messages.
 * FightExpItem is one row and FightExp holds the list. Reading is a single deserialize into
 * FightExp, and nothing here interprets mSize or relates it to mFightExp.
 */
namespace FenbeNex
{

//战斗内实时获取经验配置 战斗内实时获取经验配置
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FightExpItem")]
public partial class FightExpItem : global::ProtoBuf.IExtensible
{
  
  private int _mID = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mID
  {
    get { return _mID;}
    set { _mID = value;}
  }
  
  /// <summary>
  /// mFightExp is a varint int with a default of 0, so a zero amount is never written and an absent
  /// one reads back as 0.
  /// </summary>
  private int _mFightExp = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mFightExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mFightExp
  {
    get { return _mFightExp;}
    set { _mFightExp = value;}
  }
  
  /// <summary>
  /// mSize uses FixedSize, so whenever it is written it takes four bytes after key 0x1D (3 &lt;&lt;
  /// 3 | fixed32 type 5), whatever its value. A size of 0.0 is the default and is skipped entirely.
  /// </summary>
  private float _mSize = default(float);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mSize", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  [global::System.ComponentModel.DefaultValue(default(float))]
  public float mSize
  {
    get { return _mSize;}
    set { _mSize = value;}
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FightExp")]
public partial class FightExp : global::ProtoBuf.IExtensible
{
  
  /// <summary>
  /// The list has only a getter, so the deserializer appends rows here. Merging more data into the
  /// same instance therefore adds rows rather than replacing them.
  /// </summary>
  private readonly global::System.Collections.Generic.List<FenbeNex.FightExpItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.FightExpItem>();
  [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<FenbeNex.FightExpItem> mSzDataList
  {
    get { return _mSzDataList; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
