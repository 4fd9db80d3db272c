/*
 * Pairs an id with a player experience value and a tank experience value in each row, carried as
 * protobuf-net messages that Exp collects into one list. The code keeps no cumulative totals and
 * no ordering, so any level lookup depends on how callers index mID.
 */
namespace FenbeNex
{

//Player和tank经验值 Player和tank经验值
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExpItem")]
public partial class ExpItem : global::ProtoBuf.IExtensible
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
  /// The experience values are 32-bit ints, so nothing above 2147483647 can be stored. The varint
  /// encoding uses up to five bytes for a positive value.
  /// </summary>
  private int _mPlayerExp = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mPlayerExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mPlayerExp
  {
    get { return _mPlayerExp;}
    set { _mPlayerExp = value;}
  }
  
  private int _mTankExp = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mTankExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mTankExp
  {
    get { return _mTankExp;}
    set { _mTankExp = value;}
  }
  /// <summary>
  /// Holds any tags not declared above so they round-trip instead of being dropped.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Exp")]
public partial class Exp : global::ProtoBuf.IExtensible
{

  /// <summary>
  /// Rows land here in wire order. A repeated mID is not merged but appears twice, and a missing
  /// mID reads back as 0.
  /// </summary>
  private readonly global::System.Collections.Generic.List<FenbeNex.ExpItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.ExpItem>();
  [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<FenbeNex.ExpItem> mSzDataList
  {
    get { return _mSzDataList; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
