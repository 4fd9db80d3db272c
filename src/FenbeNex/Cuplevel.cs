/*
 * Maps cup levels to a count and an icon through protobuf-net. CuplevelItem is one row, and
 * Cuplevel holds the rows read from its repeated field 1. Nothing here sorts rows by mCupLevel or
 * checks that mCupNum rises with the level, so lookups must scan or index the list themselves.
 */
namespace FenbeNex
{
  
//奖杯等级 奖杯等级
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CuplevelItem")]
public partial class CuplevelItem : global::ProtoBuf.IExtensible
{
  
  private int _mCupLevel = default(int);
  /// <summary>
  /// The ints use varint encoding, so a small value takes one byte after the key, while a negative
  /// value is sign-extended and takes ten.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mCupLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mCupLevel
  {
    get { return _mCupLevel;}
    set { _mCupLevel = value;}
  }
  
  private int _mCupNum = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mCupNum
  {
    get { return _mCupNum;}
    set { _mCupNum = value;}
  }
  /// <summary>
  /// mIcon defaults to empty, so a row without an icon reads back as "" instead of null.
  /// </summary>
  private string _mIcon = string.Empty;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mIcon
  {
    get { return _mIcon;}
    set { _mIcon = value;}
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Cuplevel")]
public partial class Cuplevel : global::ProtoBuf.IExtensible
{
  
  /// <summary>
  /// Deserialization adds rows to this existing list in the order they appear and keeps any
  /// duplicates.
  /// </summary>
  private readonly global::System.Collections.Generic.List<FenbeNex.CuplevelItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.CuplevelItem>();
  [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<FenbeNex.CuplevelItem> mSzDataList
  {
    get { return _mSzDataList; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
