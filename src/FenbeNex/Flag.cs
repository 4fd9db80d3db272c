/*
 * Keeps rows that pair an id with a flag string as protobuf-net messages. FlagItem is one row, and
 * Flag holds the rows in repeated field 1.
 */
namespace FenbeNex
{
//战场旗子 战场旗子
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FlagItem")]
public partial class FlagItem : global::ProtoBuf.IExtensible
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
  /// mFlag defaults to empty. A row without it reads back as "" and writes nothing for that tag, so
  /// an empty string and a missing one look the same.
  /// </summary>
  private string _mFlag = string.Empty;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mFlag
  {
    get { return _mFlag;}
    set { _mFlag = value;}
  }
  /// <summary>
  /// Unrecognised tags are held here and written back on the next serialize.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Flag")]
public partial class Flag : global::ProtoBuf.IExtensible
{

  /// <summary>
  /// Rows are appended in wire order, with no check for duplicate mID values.
  /// </summary>
  private readonly global::System.Collections.Generic.List<FenbeNex.FlagItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.FlagItem>();
  [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<FenbeNex.FlagItem> mSzDataList
  {
    get { return _mSzDataList; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
