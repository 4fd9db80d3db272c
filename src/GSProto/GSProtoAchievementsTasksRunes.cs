/*
 * Defines protobuf-net message contracts for achievements, daily tasks and rune items; each class
 * is a property bag with numbered wire fields and no logic. Most classes come in pairs whose names
 * differ only in a _CS or _SC suffix. Every _SC type here starts with a required int iResult as
 * field 1, and each field of a _CS type reappears in its _SC partner under a higher field number.
 * The _SC containers nest other contracts through lists of AchievementItem, DayTaskData or
 * RuneItem, which protobuf-net fills in place while reading. Each class keeps undeclared fields in
 * a private extension object, so data from a wider schema survives a read-and-write round trip.
 */
namespace GSProto
{
  /// <summary>
  /// Has no _CS partner among these types; it pairs a result code with a repeated list of
  /// AchievementItem and an optional item type that also appears in the _RED_ messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_PLAYERINFO_ACHIEVEMENT_SC")]
  public class CMD_PLAYERINFO_ACHIEVEMENT_SC : global::ProtoBuf.IExtensible
  {
    public CMD_PLAYERINFO_ACHIEVEMENT_SC() {}
    
    private int _iResult;
    /// <summary>
    /// Required, so protobuf-net writes it even when it equals 0: with iResult = 0 the message
    /// still begins with the bytes 0x08 0x00, a one-byte tag for field 1 as a varint followed by
    /// the value. The Name text appears only in generated schema; the wire uses the number alone,
    /// so renumbering breaks peers while renaming does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Getter-only and created with the object, so the list is never null and callers add to it
    /// instead of replacing it. protobuf-net appends decoded entries to this same instance, and an
    /// empty list writes nothing, so a reader sees no difference between empty and absent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AchievementItem> _szAchievementList = new global::System.Collections.Generic.List<AchievementItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"szAchievementList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AchievementItem> szAchievementList
    {
      get { return _szAchievementList; }
    }
  
    private int _iAchievementItemType;
    /// <summary>
    /// Optional with DefaultValue 0: protobuf-net skips a value equal to that default, so 0 is
    /// never sent and a missing field reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iAchievementItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iAchievementItemType
    {
      get { return _iAchievementItemType; }
      set { _iAchievementItemType = value; }
    }
    /// <summary>
    /// Backing store for fields whose numbers this contract does not declare; GetExtensionObject
    /// creates it only when createIfMissing is true, which lets protobuf-net keep unknown data on
    /// read and write it back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries one required achievement id as field 1. The _RECEIVE_SC reply carries the same value
  /// as field 2, so bytes for one message cannot be decoded as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_CS")]
  public class CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_CS : global::ProtoBuf.IExtensible
  {
    public CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_CS() {}
    
    private int _iAchievementID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iAchievementID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iAchievementID
    {
      get { return _iAchievementID; }
      set { _iAchievementID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_SC")]
  public class CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_SC : global::ProtoBuf.IExtensible
  {
    public CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_SC() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iAchievementID;
    /// <summary>
    /// Optional here although required in the request, so an id of 0 is left out of the reply and
    /// decodes as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iAchievementID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iAchievementID
    {
      get { return _iAchievementID; }
      set { _iAchievementID = value; }
    }
  
    private int _iGetRewardCount;
    /// <summary>
    /// Optional and omitted at 0. TwosComplement encodes an int as a plain varint, so 0 to 127 take
    /// one byte after the tag while any negative value sign-extends to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iGetRewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iGetRewardCount
    {
      get { return _iGetRewardCount; }
      set { _iGetRewardCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The only field is optional, so a default instance with iAchievementItemType = 0 serializes to
  /// zero bytes, just like the field-less request types in this file.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_PLAYERINFO_ACHIEVEMENT_RED_CS")]
  public class CMD_PLAYERINFO_ACHIEVEMENT_RED_CS : global::ProtoBuf.IExtensible
  {
    public CMD_PLAYERINFO_ACHIEVEMENT_RED_CS() {}
    
    private int _iAchievementItemType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iAchievementItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iAchievementItemType
    {
      get { return _iAchievementItemType; }
      set { _iAchievementItemType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_PLAYERINFO_ACHIEVEMENT_RED_SC")]
  public class CMD_PLAYERINFO_ACHIEVEMENT_RED_SC : global::ProtoBuf.IExtensible
  {
    public CMD_PLAYERINFO_ACHIEVEMENT_RED_SC() {}
    
    private int _iResult;
    /// <summary>
    /// Required like every iResult here; a negative code is written as a ten-byte varint, whereas a
    /// code from 0 to 127 takes one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private bool _bIsRed;
    /// <summary>
    /// Optional bool with default false: false is not written, and true goes out as the tag 0x10
    /// (field 2, varint) followed by 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bIsRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bIsRed
    {
      get { return _bIsRed; }
      set { _bIsRed = value; }
    }
  
    private int _iAchievementItemType;
    /// <summary>
    /// Field 3 here, while the request carries the same value as field 1; it also matches field 3
    /// of CMD_PLAYERINFO_ACHIEVEMENT_SC in name and type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iAchievementItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iAchievementItemType
    {
      get { return _iAchievementItemType; }
      set { _iAchievementItemType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no fields, so it serializes to an empty payload and only the message type carries
  /// meaning; any fields received still land in the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_PLAYERINFO_ACHIVEMENT_LOGIN_CS")]
  public class CMD_PLAYERINFO_ACHIVEMENT_LOGIN_CS : global::ProtoBuf.IExtensible
  {
    public CMD_PLAYERINFO_ACHIVEMENT_LOGIN_CS() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-less like the type above: an empty payload on the wire, with any received fields kept
  /// only in the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_MEMBER_UPDATE_CS")]
  public class CMD_TEAM_MEMBER_UPDATE_CS : global::ProtoBuf.IExtensible
  {
    public CMD_TEAM_MEMBER_UPDATE_CS() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Empty request body; its _SC partner below carries the task list, the value iCurHuoYueDu and
  /// the chest list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DAY_TASK_REQ_CS")]
  public class CMD_DAY_TASK_REQ_CS : global::ProtoBuf.IExtensible
  {
    public CMD_DAY_TASK_REQ_CS() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One entry of CMD_DAY_TASK_REQ_SC.stTaskDataList. Every field is optional with default 0, so an
  /// all-zero entry encodes to no bytes of its own but still takes a slot in the parent list as the
  /// two bytes 0x12 0x00 (field 2, length-delimited, length zero).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DayTaskData")]
  public class DayTaskData : global::ProtoBuf.IExtensible
  {
    public DayTaskData() {}
    
    private int _iTaskID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTaskID
    {
      get { return _iTaskID; }
      set { _iTaskID = value; }
    }
    private int _iCurGoal;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCurGoal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCurGoal
    {
      get { return _iCurGoal; }
      set { _iCurGoal = value; }
    }
    private int _iGetRewardStatus;
    /// <summary>
    /// Shares name, number and type with field 3 of CMD_DAY_TASK_GET_REWARD_SC, so both messages
    /// encode this value the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iGetRewardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iGetRewardStatus
    {
      get { return _iGetRewardStatus; }
      set { _iGetRewardStatus = value; }
    }
    private int _iLastRewardTime;
    /// <summary>
    /// Like every int here it is a signed 32-bit value; the attributes apply no unit or range, so
    /// any check on it happens outside this type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iLastRewardTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iLastRewardTime
    {
      get { return _iLastRewardTime; }
      set { _iLastRewardTime = value; }
    }
    private int _iLeftTime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iLeftTime
    {
      get { return _iLeftTime; }
      set { _iLeftTime = value; }
    }
    private int _iType;
    /// <summary>
    /// Field numbers 1 through 15 need only a one-byte tag, so each of the six fields in this type
    /// costs one tag byte plus its varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iType
    {
      get { return _iType; }
      set { _iType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DAY_TASK_REQ_SC")]
  public class CMD_DAY_TASK_REQ_SC : global::ProtoBuf.IExtensible
  {
    public CMD_DAY_TASK_REQ_SC() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Filled in place by protobuf-net; each DayTaskData is written as its own length-prefixed
    /// field 2 record, and decoding the same bytes twice into one instance doubles the entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DayTaskData> _stTaskDataList = new global::System.Collections.Generic.List<DayTaskData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"stTaskDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DayTaskData> stTaskDataList
    {
      get { return _stTaskDataList; }
    }
  
    private int _iCurHuoYueDu;
    /// <summary>
    /// Optional and omitted at 0, so a reply that leaves it unset and one that sets it to 0 are
    /// identical on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iCurHuoYueDu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCurHuoYueDu
    {
      get { return _iCurHuoYueDu; }
      set { _iCurHuoYueDu = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _getChestRewardList = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// A repeated int without IsPacked, so each element is written with its own field 4 tag: the
    /// list {1, 2} becomes 0x20 0x01 0x20 0x02. Order and duplicates from the stream are kept as
    /// read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"getChestRewardList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> getChestRewardList
    {
      get { return _getChestRewardList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Sends the task id as required field 1; the _GET_REWARD_SC reply returns it as optional field 2
  /// alongside a status at field 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DAY_TASK_GET_REWARD_CS")]
  public class CMD_DAY_TASK_GET_REWARD_CS : global::ProtoBuf.IExtensible
  {
    public CMD_DAY_TASK_GET_REWARD_CS() {}
    
    private int _iTaskID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iTaskID
    {
      get { return _iTaskID; }
      set { _iTaskID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DAY_TASK_GET_REWARD_SC")]
  public class CMD_DAY_TASK_GET_REWARD_SC : global::ProtoBuf.IExtensible
  {
    public CMD_DAY_TASK_GET_REWARD_SC() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iTaskID;
    /// <summary>
    /// Optional, so a task id of 0 is not sent back and reads as 0 on the other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTaskID
    {
      get { return _iTaskID; }
      set { _iTaskID = value; }
    }
    private int _iGetRewardStatus;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iGetRewardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iGetRewardStatus
    {
      get { return _iGetRewardStatus; }
      set { _iGetRewardStatus = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Empty request body; the reply below answers with iResult and an optional bool.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DAY_TASK_REQ_RED_CS")]
  public class CMD_DAY_TASK_REQ_RED_CS : global::ProtoBuf.IExtensible
  {
    public CMD_DAY_TASK_REQ_RED_CS() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DAY_TASK_REQ_RED_SC")]
  public class CMD_DAY_TASK_REQ_RED_SC : global::ProtoBuf.IExtensible
  {
    public CMD_DAY_TASK_REQ_RED_SC() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private bool _bRed;
    /// <summary>
    /// Optional with default false, so only a true value is written: 0x10 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bRed
    {
      get { return _bRed; }
      set { _bRed = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The chest id is required field 1 here and comes back as optional field 2 in the _SC reply,
  /// where a 0 is left out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DAY_TASK_GET_CHEST_REWARD_CS")]
  public class CMD_DAY_TASK_GET_CHEST_REWARD_CS : global::ProtoBuf.IExtensible
  {
    public CMD_DAY_TASK_GET_CHEST_REWARD_CS() {}
    
    private int _iChestID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iChestID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iChestID
    {
      get { return _iChestID; }
      set { _iChestID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DAY_TASK_GET_CHEST_REWARD_SC")]
  public class CMD_DAY_TASK_GET_CHEST_REWARD_SC : global::ProtoBuf.IExtensible
  {
    public CMD_DAY_TASK_GET_CHEST_REWARD_SC() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iChestID;
    /// <summary>
    /// Omitted when 0, following the same default rule as the other optional ints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iChestID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iChestID
    {
      get { return _iChestID; }
      set { _iChestID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-less: the whole request is an empty payload identified only by its message type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DAY_TASK_SHARE_CS")]
  public class CMD_DAY_TASK_SHARE_CS : global::ProtoBuf.IExtensible
  {
    public CMD_DAY_TASK_SHARE_CS() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// iSource is required here as field 1; CMD_REQ_ITEMBAG_INFO_SC returns it as optional field 3,
  /// where a value of 0 is not sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_REQ_ITEMBAG_INFO_CS")]
  public class CMD_REQ_ITEMBAG_INFO_CS : global::ProtoBuf.IExtensible
  {
    public CMD_REQ_ITEMBAG_INFO_CS() {}
    
    private int _iSource;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iSource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iSource
    {
      get { return _iSource; }
      set { _iSource = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element type of CMD_REQ_ITEMBAG_INFO_SC.stRuneItemList. All three fields are required, so an
  /// item with every value 0 still encodes as the six bytes 0x08 0x00 0x10 0x00 0x18 0x00 inside
  /// its length prefix.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuneItem")]
  public class RuneItem : global::ProtoBuf.IExtensible
  {
    public RuneItem() {}
    
    private int _iRuneItemBagID;
    /// <summary>
    /// The same bag id that CMD_RUNE_ON_ITEM_CS sends as its field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRuneItemBagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRuneItemBagID
    {
      get { return _iRuneItemBagID; }
      set { _iRuneItemBagID = value; }
    }
    private int _iRuneItemID;
    /// <summary>
    /// Named like field 5 of CMD_RUNE_ON_ITEM_SC, but here it is field 2, so the two are matched by
    /// property, not by wire position.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iRuneItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRuneItemID
    {
      get { return _iRuneItemID; }
      set { _iRuneItemID = value; }
    }
    private int _iRuneItemCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iRuneItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRuneItemCount
    {
      get { return _iRuneItemCount; }
      set { _iRuneItemCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to CMD_REQ_ITEMBAG_INFO_CS: a result code, the rune item list, and the request's iSource
  /// moved to field 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_REQ_ITEMBAG_INFO_SC")]
  public class CMD_REQ_ITEMBAG_INFO_SC : global::ProtoBuf.IExtensible
  {
    public CMD_REQ_ITEMBAG_INFO_SC() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Getter-only and appended to on read; an empty bag writes no field 2 at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RuneItem> _stRuneItemList = new global::System.Collections.Generic.List<RuneItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"stRuneItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RuneItem> stRuneItemList
    {
      get { return _stRuneItemList; }
    }
  
    private int _iSource;
    /// <summary>
    /// Optional here and required in the request, so a source of 0 is not echoed on the wire and
    /// reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSource
    {
      get { return _iSource; }
      set { _iSource = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All three ids are required and numbered 1 to 3. The _SC reply repeats them as optional fields
  /// 2 to 4 and adds iRuneItemID as field 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_RUNE_ON_ITEM_CS")]
  public class CMD_RUNE_ON_ITEM_CS : global::ProtoBuf.IExtensible
  {
    public CMD_RUNE_ON_ITEM_CS() {}
    
    private int _iRuneItemBagID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRuneItemBagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRuneItemBagID
    {
      get { return _iRuneItemBagID; }
      set { _iRuneItemBagID = value; }
    }
    private int _iRuneSlotID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iRuneSlotID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRuneSlotID
    {
      get { return _iRuneSlotID; }
      set { _iRuneSlotID = value; }
    }
    private int _iRunePageID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iRunePageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRunePageID
    {
      get { return _iRunePageID; }
      set { _iRunePageID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_RUNE_ON_ITEM_SC")]
  public class CMD_RUNE_ON_ITEM_SC : global::ProtoBuf.IExtensible
  {
    public CMD_RUNE_ON_ITEM_SC() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iRuneItemBagID;
    /// <summary>
    /// Each echoed id moves up one field number from the request, so field 2 here holds what the
    /// request sent as field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRuneItemBagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRuneItemBagID
    {
      get { return _iRuneItemBagID; }
      set { _iRuneItemBagID = value; }
    }
    private int _iRuneSlotID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRuneSlotID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRuneSlotID
    {
      get { return _iRuneSlotID; }
      set { _iRuneSlotID = value; }
    }
    private int _iRunePageID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRunePageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRunePageID
    {
      get { return _iRunePageID; }
      set { _iRunePageID = value; }
    }
    private int _iRuneItemID;
    /// <summary>
    /// Not present in the request; zero is left out like the other optional ints in this reply.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRuneItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRuneItemID
    {
      get { return _iRuneItemID; }
      set { _iRuneItemID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Slot and page are fields 1 and 2 here, whereas CMD_RUNE_ON_ITEM_CS numbers them 2 and 3 behind
  /// the bag id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_RUNE_DOWN_ITEM_CS")]
  public class CMD_RUNE_DOWN_ITEM_CS : global::ProtoBuf.IExtensible
  {
    public CMD_RUNE_DOWN_ITEM_CS() {}
    
    private int _iRuneSlotID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRuneSlotID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRuneSlotID
    {
      get { return _iRuneSlotID; }
      set { _iRuneSlotID = value; }
    }
    private int _iRunePageID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iRunePageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRunePageID
    {
      get { return _iRunePageID; }
      set { _iRunePageID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Echoes slot and page as optional fields 2 and 3, one number higher than in the request; unlike
  /// the _ON_ITEM_ reply it returns no item id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_RUNE_DOWN_ITEM_SC")]
  public class CMD_RUNE_DOWN_ITEM_SC : global::ProtoBuf.IExtensible
  {
    public CMD_RUNE_DOWN_ITEM_SC() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iRuneSlotID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRuneSlotID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRuneSlotID
    {
      get { return _iRuneSlotID; }
      set { _iRuneSlotID = value; }
    }
    private int _iRunePageID;
    /// <summary>
    /// Omitted when 0, so a page id of 0 cannot be told apart from an unset one on the receiving
    /// side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRunePageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRunePageID
    {
      get { return _iRunePageID; }
      set { _iRunePageID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
