/*
 * Holds rows of two ints, mID and mNotice, as protobuf-net messages. FunctionOpenItem is one row
 * and FunctionOpen is the list read from field 1. Nothing here compares the values against any
 * other state, so callers read them directly.
 */
namespace FenbeNex
{
 
 
//功能开放 功能开放
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FunctionOpenItem")]
public partial class FunctionOpenItem : global::ProtoBuf.IExtensible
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
  /// An mNotice of 0 is the default and is left out on write, so it cannot be told apart from an
  /// unset value.
  /// </summary>
  private int _mNotice = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mNotice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mNotice
  {
    get { return _mNotice;}
    set { _mNotice = value;}
  }
  /// <summary>
  /// Keeps tags this row does not declare so they are not lost on a round trip.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FunctionOpen")]
public partial class FunctionOpen : global::ProtoBuf.IExtensible
{
  
  /// <summary>
  /// The list is filled in place during deserialization and cannot be reassigned, though callers
  /// may still add or clear items.
  /// </summary>
  private readonly global::System.Collections.Generic.List<FenbeNex.FunctionOpenItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.FunctionOpenItem>();
  [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<FenbeNex.FunctionOpenItem> mSzDataList
  {
    get { return _mSzDataList; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
