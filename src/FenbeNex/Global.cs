/*
 * Stores parameters as id and string pairs in protobuf-net messages, with GlobalItem as one row
 * and Global as the list. Every value is text, so callers convert mValue1 to numbers or other
 * types themselves and must handle a failed conversion there.
 */
namespace FenbeNex {
 
 
//全局参数表，全局参数表
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GlobalItem")]
public partial class GlobalItem : global::ProtoBuf.IExtensible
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
  /// mValue1 defaults to empty and an empty value is not written, so a parameter with an empty
  /// value and one with none both read back as "".
  /// </summary>
  private string _mValue1 = string.Empty;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mValue1", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mValue1
  {
    get { return _mValue1;}
    set { _mValue1 = value;}
  }
  /// <summary>
  /// Tags not declared on this row are kept here and written back on the next serialize.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Global")]
public partial class Global : global::ProtoBuf.IExtensible
{
  
  /// <summary>
  /// Rows are appended in wire order. A repeated mID yields two entries, so a caller that builds a
  /// map from them must decide which entry wins.
  /// </summary>
  private readonly global::System.Collections.Generic.List<FenbeNex.GlobalItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.GlobalItem>();
  [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<FenbeNex.GlobalItem> mSzDataList
  {
    get { return _mSzDataList; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
