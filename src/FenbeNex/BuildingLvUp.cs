/*
 * Holds the rows of a building level-up table as protobuf-net messages. BuildingLvUpItem is one
 * row and BuildingLvUp carries all rows in one repeated field. A reader deserializes the bytes
 * into BuildingLvUp, which fills mSzDataList item by item, and the caller then reads each row's
 * plain properties. Nothing here looks rows up, sorts them or validates them, so rows come back in
 * wire order and duplicate type, id or level combinations are all kept.
 */
namespace FenbeNex
{
//建筑等级升级表 建筑等级升级表
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingLvUpItem")]
public partial class BuildingLvUpItem : global::ProtoBuf.IExtensible
{
  
  /// <summary>
  /// Every int field starts at 0 and carries DefaultValue(0), so protobuf-net leaves a 0 off the
  /// wire and a missing field reads back as 0. A row therefore cannot tell an absent value from a
  /// zero one.
  /// </summary>
  private int _mBuildingType = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mBuildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mBuildingType
  {
    get { return _mBuildingType;}
    set { _mBuildingType = value;}
  }
  
  private int _mBuildingId = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mBuildingId
  {
    get { return _mBuildingId;}
    set { _mBuildingId = value;}
  }
  
  private int _mBuildingLevel = default(int);
  /// <summary>
  /// Fields are identified on the wire by tag number, not by property name, so renumbering breaks
  /// existing data. For example, mBuildingLevel = 3 is written as key byte 0x18 (3 &lt;&lt; 3 |
  /// varint type 0) followed by 0x03.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mBuildingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mBuildingLevel
  {
    get { return _mBuildingLevel;}
    set { _mBuildingLevel = value;}
  }
  /// <summary>
  /// The string fields start as string.Empty with a matching empty default. An empty value is not
  /// written, and an absent one reads back as "" rather than null. The content stays raw text and
  /// is not parsed here.
  /// </summary>
  private string _mBuildingLvUpNeed = string.Empty;
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mBuildingLvUpNeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mBuildingLvUpNeed
  {
    get { return _mBuildingLvUpNeed;}
    set { _mBuildingLvUpNeed = value;}
  }
  private string _mBuildingLvUpTime = string.Empty;
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mBuildingLvUpTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mBuildingLvUpTime
  {
    get { return _mBuildingLvUpTime;}
    set { _mBuildingLvUpTime = value;}
  }
  private string _mNextUnlockBuilding = string.Empty;
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mNextUnlockBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mNextUnlockBuilding
  {
    get { return _mNextUnlockBuilding;}
    set { _mNextUnlockBuilding = value;}
  }
  
  private int _mNextBuildingId = default(int);
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mNextBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mNextBuildingId
  {
    get { return _mNextBuildingId;}
    set { _mNextBuildingId = value;}
  }
  private string _mLevelUpEffect = string.Empty;
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mLevelUpEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mLevelUpEffect
  {
    get { return _mLevelUpEffect;}
    set { _mLevelUpEffect = value;}
  }
  private string _mLevelUpNeed = string.Empty;
  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mLevelUpNeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mLevelUpNeed
  {
    get { return _mLevelUpNeed;}
    set { _mLevelUpNeed = value;}
  }
  private string _mLockBuilding = string.Empty;
  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mLockBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mLockBuilding
  {
    get { return _mLockBuilding;}
    set { _mLockBuilding = value;}
  }
  /// <summary>
  /// Holds fields whose tags this class does not declare, so they survive a read and write round
  /// trip. GetExtensionObject creates the holder only when it is called with createIfMissing set to
  /// true.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingLvUp")]
public partial class BuildingLvUp : global::ProtoBuf.IExtensible
{
  
  /// <summary>
  /// The list is readonly and has no setter, so deserialization appends each decoded row to this
  /// same instance. Callers may clear it or add to it but cannot replace it. Each row travels as
  /// its own length-delimited entry under key 0x0A.
  /// </summary>
  private readonly global::System.Collections.Generic.List<FenbeNex.BuildingLvUpItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.BuildingLvUpItem>();
  [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<FenbeNex.BuildingLvUpItem> mSzDataList
  {
    get { return _mSzDataList; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
