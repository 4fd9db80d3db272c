/*
 * Declares protobuf-net contracts for opening chests, keeping rune pages and an equipment bag.
 * Each is a plain class with one backing field and one property per wire field, and none has other
 * logic. Most type names pair a stem with a _CS or _SC suffix. Nested records such as
 * OpenChestResult, RunePageInfo, RunePageInfoDetail and SellRuneItemInfo appear here only as
 * repeated fields of other contracts. Every class implements IExtensible with its own
 * extensionObject, so a message that is read and written again keeps tags it does not declare. Tag
 * numbers, not property names, fix the binary layout.
 */
namespace GSProto {
  /// <summary>
  /// Carries one required int. Because IsRequired is true, protobuf-net writes iOpenType even when
  /// it is 0, so a reader always finds tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_OPEN_CHEST_CS")]
  public class CMD_OPEN_CHEST_CS : global::ProtoBuf.IExtensible {
    private int _iOpenType;
    /// <summary>
    /// TwosComplement writes a plain varint, the same format used for every int member in this
    /// file. Small non-negative values take one byte, but a negative value takes ten: for example,
    /// -1 becomes ten bytes, while ZigZag would use one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iOpenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iOpenType {
      get { return _iOpenType; }
      set { _iOpenType = value; }
    }
    /// <summary>
    /// Starts null. Extensible.GetExtensionObject creates it only when createIfMissing is true, and
    /// it then holds fields whose tags this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so this method is reachable only through an IExtensible
    /// reference. Passing the field by ref lets the helper store a newly created extension back
    /// into this instance; the same pattern repeats in every class below.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// One entry of CMD_OPEN_CHEST_SC.stResultList. Both ints are required, so each entry always
  /// carries tags 1 and 2, even when the values are 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpenChestResult")]
  public class OpenChestResult : global::ProtoBuf.IExtensible {
    private int _iRuneItemID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRuneItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRuneItemID {
      get { return _iRuneItemID; }
      set { _iRuneItemID = value; }
    }
    private int _iRuneItemCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iRuneItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRuneItemCount {
      get { return _iRuneItemCount; }
      set { _iRuneItemCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Holds a required iResult at tag 1 and a repeated OpenChestResult at tag 2. The result code and
  /// the list are independent on the wire, so nothing here ties list contents to a particular
  /// iResult value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_OPEN_CHEST_SC")]
  public class CMD_OPEN_CHEST_SC : global::ProtoBuf.IExtensible {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// The list is created once and has no setter. protobuf-net fills it by adding to this
    /// instance, so deserializing into an object that already has entries appends to them rather
    /// than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OpenChestResult> _stResultList = new global::System.Collections.Generic.List<OpenChestResult>();
    /// <summary>
    /// Without IsPacked, each element is written as its own length-delimited tag-2 record. An empty
    /// list writes nothing, and a reader then gets an empty list, never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"stResultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OpenChestResult> stResultList {
      get { return _stResultList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Declares no fields, so its serialized body is empty apart from any extension data it carries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_OPEN_CHEST_DETAIL_CS")]
  public class CMD_OPEN_CHEST_DETAIL_CS : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Only iResult is required. Tags 2 to 8 are optional and carry defaults, so any of them equal to
  /// its default (false or 0) is left off the wire and reads back as that default. For example,
  /// with only iResult set, the message holds just tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_OPEN_CHEST_DETAIL_SC")]
  public class CMD_OPEN_CHEST_DETAIL_SC : global::ProtoBuf.IExtensible {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private bool _bRed;
    /// <summary>
    /// DefaultValue tells protobuf-net which value to skip when writing. It matches the field's
    /// initial false, so a missing tag and an explicit false read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool bRed {
      get { return _bRed; }
      set { _bRed = value; }
    }
    private int _iGoldLeftFreeCount;
    /// <summary>
    /// DefaultValue(default(int)) is 0. Setting this to 0 therefore makes the field vanish from the
    /// output, and a reader sees 0 because the field keeps its initial value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iGoldLeftFreeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iGoldLeftFreeCount {
      get { return _iGoldLeftFreeCount; }
      set { _iGoldLeftFreeCount = value; }
    }
    private int _iGoldFreeEndTime;
    /// <summary>
    /// The code stores this int as given, with no conversion or range check. 0 is both its default
    /// and what a message without tag 4 yields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iGoldFreeEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iGoldFreeEndTime {
      get { return _iGoldFreeEndTime; }
      set { _iGoldFreeEndTime = value; }
    }
    private int _iDiamondLeftFreecount;
    /// <summary>
    /// The name is spelled with a lowercase c, unlike iGoldLeftFreeCount. The binary format uses
    /// only tag 5, so renaming the property or its Name string leaves encoded bytes unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iDiamondLeftFreecount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iDiamondLeftFreecount {
      get { return _iDiamondLeftFreecount; }
      set { _iDiamondLeftFreecount = value; }
    }
    private int _iDiamondFreeEndTime;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iDiamondFreeEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iDiamondFreeEndTime {
      get { return _iDiamondFreeEndTime; }
      set { _iDiamondFreeEndTime = value; }
    }
    private int _iGoldRemainCount;
    /// <summary>
    /// Tag 7 here, but tag 5 in PlayerOpenChestDbData, which also uses different tags for the
    /// diamond fields. The two types therefore cannot be decoded as one another even though several
    /// member names match.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iGoldRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iGoldRemainCount {
      get { return _iGoldRemainCount; }
      set { _iGoldRemainCount = value; }
    }
    private int _iDiamondRemainCount;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iDiamondRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iDiamondRemainCount {
      get { return _iDiamondRemainCount; }
      set { _iDiamondRemainCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Has no fields, like CMD_OPEN_CHEST_DETAIL_CS. An instance serializes to an empty body unless
  /// extension data was attached.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_OPEN_RUNE_RED_CS")]
  public class CMD_OPEN_RUNE_RED_CS : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Here bRed is required at tag 1, unlike the optional bRed at tag 2 of CMD_OPEN_CHEST_DETAIL_SC,
  /// so it is written even when false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_OPEN_RUNE_RED_SC")]
  public class CMD_OPEN_RUNE_RED_SC : global::ProtoBuf.IExtensible {
    private bool _bRed;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bRed {
      get { return _bRed; }
      set { _bRed = value; }
    }
    /// <summary>
    /// Read-only like the other lists. Decoding into an existing instance adds the new IDs after
    /// any already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _iFuncID = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// A repeated int without IsPacked: each value is written as a separate tag-2 varint, so three
    /// IDs produce three tag and value pairs. Duplicates are kept as separate entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"iFuncID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> iFuncID {
      get { return _iFuncID; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// One entry of PlayerOpenChestDbData.stAlreadyOpenChestList, pairing an id with a count. Both
  /// are required, so each entry always encodes both tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerAlreadyOpenChest")]
  public class PlayerAlreadyOpenChest : global::ProtoBuf.IExtensible {
    private int _iOpenTemplateId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iOpenTemplateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iOpenTemplateId {
      get { return _iOpenTemplateId; }
      set { _iOpenTemplateId = value; }
    }
    private int _iOpenTemplateCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iOpenTemplateCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iOpenTemplateCount {
      get { return _iOpenTemplateCount; }
      set { _iOpenTemplateCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Mixes required and optional members. The gold fields at tags 1, 2 and 5 are always written,
  /// while the diamond fields at tags 3, 4 and 6 are dropped when 0. The repeated record list sits
  /// last at tag 7.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerOpenChestDbData")]
  public class PlayerOpenChestDbData : global::ProtoBuf.IExtensible {
    private int _iGoldUsedFreeCount;
    /// <summary>
    /// Holds a used count, while CMD_OPEN_CHEST_DETAIL_SC carries a left count under a different
    /// tag. Nothing in this class relates the two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iGoldUsedFreeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iGoldUsedFreeCount {
      get { return _iGoldUsedFreeCount; }
      set { _iGoldUsedFreeCount = value; }
    }
    private int _iGoldFreeEndTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iGoldFreeEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iGoldFreeEndTime {
      get { return _iGoldFreeEndTime; }
      set { _iGoldFreeEndTime = value; }
    }
    private int _iDiamondUsedFreeCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iDiamondUsedFreeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iDiamondUsedFreeCount {
      get { return _iDiamondUsedFreeCount; }
      set { _iDiamondUsedFreeCount = value; }
    }
    private int _iDiamondFreeEndTime;
    /// <summary>
    /// Optional with default 0, unlike the required iGoldFreeEndTime at tag 2, so a zero value here
    /// is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iDiamondFreeEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iDiamondFreeEndTime {
      get { return _iDiamondFreeEndTime; }
      set { _iDiamondFreeEndTime = value; }
    }
    private int _iGoldRemainCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iGoldRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iGoldRemainCount {
      get { return _iGoldRemainCount; }
      set { _iGoldRemainCount = value; }
    }
    private int _iDiamondRemainCount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iDiamondRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iDiamondRemainCount {
      get { return _iDiamondRemainCount; }
      set { _iDiamondRemainCount = value; }
    }
    /// <summary>
    /// Nothing here enforces unique iOpenTemplateId values. Two entries with the same id are
    /// written and read back as two separate entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerAlreadyOpenChest> _stAlreadyOpenChestList = new global::System.Collections.Generic.List<PlayerAlreadyOpenChest>();
    [global::ProtoBuf.ProtoMember(7, Name=@"stAlreadyOpenChestList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerAlreadyOpenChest> stAlreadyOpenChestList {
      get { return _stAlreadyOpenChestList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// One record of PlayerEquipBagDbData, with three required ints at tags 1 to 3. Each record
  /// therefore always encodes all three, even when a count is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerEquipBagDetail")]
  public class PlayerEquipBagDetail : global::ProtoBuf.IExtensible {
    private int _iEquipBagId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iEquipBagId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iEquipBagId {
      get { return _iEquipBagId; }
      set { _iEquipBagId = value; }
    }
    private int _iEquipItemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iEquipItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iEquipItemId {
      get { return _iEquipItemId; }
      set { _iEquipItemId = value; }
    }
    private int _iEquipItemCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iEquipItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iEquipItemCount {
      get { return _iEquipItemCount; }
      set { _iEquipItemCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Contains only the repeated PlayerEquipBagDetail list at tag 1. An instance with an empty list
  /// encodes to no bytes except extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerEquipBagDbData")]
  public class PlayerEquipBagDbData : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<PlayerEquipBagDetail> _stPlayerEquipBagDetailDataList = new global::System.Collections.Generic.List<PlayerEquipBagDetail>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stPlayerEquipBagDetailDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerEquipBagDetail> stPlayerEquipBagDetailDataList {
      get { return _stPlayerEquipBagDetailDataList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Carries no fields; the type alone is the whole content.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_REQ_RUNEPAGE_INFO_CS")]
  public class CMD_REQ_RUNEPAGE_INFO_CS : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// One slot entry inside RunePageInfo.stRunePageInfoDetailList, with a required slot id and a
  /// required item id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RunePageInfoDetail")]
  public class RunePageInfoDetail : global::ProtoBuf.IExtensible {
    private int _iRuneSlotId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRuneSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRuneSlotId {
      get { return _iRuneSlotId; }
      set { _iRuneSlotId = value; }
    }
    private int _iRuneEquipItemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iRuneEquipItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRuneEquipItemId {
      get { return _iRuneEquipItemId; }
      set { _iRuneEquipItemId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Used in three places in this file: CMD_REQ_RUNEPAGE_INFO_SC, PlayerEquipDbData and
  /// CMD_NOTIFY_RUNEPAGE_INFO_SC. Changing a tag here changes the encoding of all three.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RunePageInfo")]
  public class RunePageInfo : global::ProtoBuf.IExtensible {
    private int _iRunePageId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRunePageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRunePageId {
      get { return _iRunePageId; }
      set { _iRunePageId = value; }
    }
    /// <summary>
    /// Starts as the same empty string named in DefaultValue. An empty name is therefore not
    /// written, and a message without tag 2 reads back as an empty string rather than null.
    /// </summary>
    private string _strRuneName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strRuneName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strRuneName {
      get { return _strRuneName; }
      set { _strRuneName = value; }
    }
    /// <summary>
    /// No rule here keeps iRuneSlotId unique within a page. Repeated slot ids survive a round trip
    /// as separate entries in their original order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RunePageInfoDetail> _stRunePageInfoDetailList = new global::System.Collections.Generic.List<RunePageInfoDetail>();
    [global::ProtoBuf.ProtoMember(3, Name=@"stRunePageInfoDetailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RunePageInfoDetail> stRunePageInfoDetailList {
      get { return _stRunePageInfoDetailList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Combines the rune pages at tag 2 with RuneItem records at tag 3. Both lists are optional and
  /// repeated, so either may be empty while iResult is still written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_REQ_RUNEPAGE_INFO_SC")]
  public class CMD_REQ_RUNEPAGE_INFO_SC : global::ProtoBuf.IExtensible {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private readonly global::System.Collections.Generic.List<RunePageInfo> _stRunePageInfoList = new global::System.Collections.Generic.List<RunePageInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"stRunePageInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RunePageInfo> stRunePageInfoList {
      get { return _stRunePageInfoList; }
    }
  
    /// <summary>
    /// The same RuneItem list type sits at tag 1 in CMD_NOTIFY_ITEMBAG_INFO_SC. Element encoding is
    /// shared, but the enclosing tag differs.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RuneItem> _stRuneItemList = new global::System.Collections.Generic.List<RuneItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"stRuneItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RuneItem> stRuneItemList {
      get { return _stRuneItemList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Reuses RunePageInfo at tag 1, so the record shape in this type matches the one in the rune
  /// page messages. iSkinnID at tag 2 is required, and bHaveRed at tag 3 is optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerEquipDbData")]
  public class PlayerEquipDbData : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<RunePageInfo> _stRunePageInfoList = new global::System.Collections.Generic.List<RunePageInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stRunePageInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RunePageInfo> stRunePageInfoList {
      get { return _stRunePageInfoList; }
    }
  
    private int _iSkinnID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iSkinnID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iSkinnID {
      get { return _iSkinnID; }
      set { _iSkinnID = value; }
    }
    private bool _bHaveRed;
    /// <summary>
    /// Optional with default false, so a false value adds no bytes and a missing tag reads as
    /// false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bHaveRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool bHaveRed {
      get { return _bHaveRed; }
      set { _bHaveRed = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// One item in CMD_SELL_RUNEITEM_CS, pairing a bag id with a count. Both are required ints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SellRuneItemInfo")]
  public class SellRuneItemInfo : global::ProtoBuf.IExtensible {
    private int _iItemBagID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iItemBagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iItemBagID {
      get { return _iItemBagID; }
      set { _iItemBagID = value; }
    }
    private int _iSellCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iSellCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iSellCount {
      get { return _iSellCount; }
      set { _iSellCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Holds only the repeated SellRuneItemInfo list. An empty list encodes to an empty body, and
  /// nothing here rejects a zero or negative iSellCount or a repeated iItemBagID.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_SELL_RUNEITEM_CS")]
  public class CMD_SELL_RUNEITEM_CS : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<SellRuneItemInfo> _stSellRuneItemInfoList = new global::System.Collections.Generic.List<SellRuneItemInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stSellRuneItemInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SellRuneItemInfo> stSellRuneItemInfoList {
      get { return _stSellRuneItemInfoList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Carries only a required result code at tag 1, written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_SELL_RUNEITEM_SC")]
  public class CMD_SELL_RUNEITEM_SC : global::ProtoBuf.IExtensible {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Carries RunePageInfo at tag 1, while CMD_REQ_RUNEPAGE_INFO_SC carries it at tag 2. The two
  /// messages are not interchangeable on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_NOTIFY_RUNEPAGE_INFO_SC")]
  public class CMD_NOTIFY_RUNEPAGE_INFO_SC : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<RunePageInfo> _stRunePageInfoList = new global::System.Collections.Generic.List<RunePageInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stRunePageInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RunePageInfo> stRunePageInfoList {
      get { return _stRunePageInfoList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Carries RuneItem records at tag 1, while CMD_REQ_RUNEPAGE_INFO_SC uses tag 3 for the same list
  /// type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_NOTIFY_ITEMBAG_INFO_SC")]
  public class CMD_NOTIFY_ITEMBAG_INFO_SC : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<RuneItem> _stRuneItemList = new global::System.Collections.Generic.List<RuneItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stRuneItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RuneItem> stRuneItemList {
      get { return _stRuneItemList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Carries a single required page id. The code does not check it against any
  /// RunePageInfo.iRunePageId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_ONEKEY_RUNE_DOWN_ITEM_CS")]
  public class CMD_ONEKEY_RUNE_DOWN_ITEM_CS : global::ProtoBuf.IExtensible {
    private int _iRunePageId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRunePageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRunePageId {
      get { return _iRunePageId; }
      set { _iRunePageId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Carries only a required result code, always present on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_ONEKEY_RUNE_DOWN_ITEM_SC")]
  public class CMD_ONEKEY_RUNE_DOWN_ITEM_SC : global::ProtoBuf.IExtensible {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CREATE_NEW_RUNE_PAGE_CS")]
  public class CMD_CREATE_NEW_RUNE_PAGE_CS : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Unlike strRuneName in RunePageInfo, this string has no initializer and no DefaultValue, so a
    /// new instance holds null until the property is assigned or read from a message.
    /// </summary>
    private string _strRunePageName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strRunePageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strRunePageName {
      get { return _strRunePageName; }
      set { _strRunePageName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

  /// <summary>
  /// Carries only a required int result at tag 1, like the other single-result contracts in this
  /// file.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CREATE_NEW_RUNE_PAGE_SC")]
  public class CMD_CREATE_NEW_RUNE_PAGE_SC : global::ProtoBuf.IExtensible {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
