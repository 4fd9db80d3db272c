/*
 * Declares message contracts for protobuf-net, one plain class per message, with no logic beyond
 * property accessors. Each property maps to a numbered field through ProtoMember, and that number,
 * not the declaration order or the C# name, identifies the field on the wire, so changing a number
 * breaks compatibility with any peer using the old layout. Scalar ints use varint encoding, nested
 * types such as stUpgradeItem, TankInfoCommander and PBVector3 are embedded messages, and lists
 * become repeated fields. Most messages come in pairs whose names differ only in a CS or SC
 * suffix, and most SC classes add a required iResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;
namespace GSProto
{
      [global::ProtoBuf.ProtoContract(Name=@"CMD_UPGRADE_PLAYER_DIY_MAP_CS")]
  [global::System.Serializable]
  public partial class CMD_UPGRADE_PLAYER_DIY_MAP_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The first three fields are required, so they are written even when zero; posX, posY and
    /// strMap are optional, and because each DefaultValue matches its field initializer, a zero
    /// coordinate or empty map string is left off the wire and reads back as the same default.
    /// </summary>
    public CMD_UPGRADE_PLAYER_DIY_MAP_CS() {}

    private int _iComand;
    /// <summary>
    /// TwosComplement is the standard varint form: 300 takes two bytes, but any negative value such
    /// as -1 is sign-extended to ten bytes, so negative ids cost far more space than small positive
    /// ones.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iComand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iComand
    {
      get { return _iComand; }
      set { _iComand = value; }
    }
    private int _iBlockID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iBlockID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iBlockID
    {
      get { return _iBlockID; }
      set { _iBlockID = value; }
    }
    private int _iGameRule;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iGameRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iGameRule
    {
      get { return _iGameRule; }
      set { _iGameRule = value; }
    }
    private int _posX;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int posX
    {
      get { return _posX; }
      set { _posX = value; }
    }
    private int _posY;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"posY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int posY
    {
      get { return _posY; }
      set { _posY = value; }
    }
    /// <summary>
    /// The initializer must stay equal to the DefaultValue below: the serializer skips a value
    /// equal to DefaultValue, and a reader that receives nothing keeps whatever the initializer
    /// set, so only the two together make an omitted field round-trip unchanged.
    /// </summary>
    private string _strMap = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strMap
    {
      get { return _strMap; }
      set { _strMap = value; }
    }
    /// <summary>
    /// Holds fields whose numbers this class does not declare, so a message read from a newer
    /// schema keeps them and writes them back when serialized again; the store is created only when
    /// GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_UPGRADE_PLAYER_DIY_MAP_SC")]
  [global::System.Serializable]
  public partial class CMD_UPGRADE_PLAYER_DIY_MAP_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shares several field names with the CS message above but not their numbers, for example
    /// iBlockID is 2 there and 3 here, so each side must decode with its own class; iResult takes
    /// number 2 and two optional time fields are added.
    /// </summary>
    public CMD_UPGRADE_PLAYER_DIY_MAP_SC() {}

    private int _iComand;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iComand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iComand
    {
      get { return _iComand; }
      set { _iComand = value; }
    }
    private int _iResult;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iBlockID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iBlockID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iBlockID
    {
      get { return _iBlockID; }
      set { _iBlockID = value; }
    }
    private int _iGameRule;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iGameRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iGameRule
    {
      get { return _iGameRule; }
      set { _iGameRule = value; }
    }
    private int _posX;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int posX
    {
      get { return _posX; }
      set { _posX = value; }
    }
    private int _posY;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"posY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int posY
    {
      get { return _posY; }
      set { _posY = value; }
    }
    /// <summary>
    /// Optional ints with a zero default: a zero time is not written, so a reader cannot tell an
    /// explicit 0 from a field that was never sent.
    /// </summary>
    private int _iTotalTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iTotalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTotalTime
    {
      get { return _iTotalTime; }
      set { _iTotalTime = value; }
    }
    private int _iLeftTime;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iLeftTime
    {
      get { return _iLeftTime; }
      set { _iLeftTime = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_CS")]
  [global::System.Serializable]
  public partial class CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike CMD_UPGRADE_PLAYER_DIY_MAP_CS it has no iComand, so iBlockID and iGameRule sit at
    /// numbers 1 and 2; iFinishType is optional and reads back as 0 when absent.
    /// </summary>
    public CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_CS() {}

    private int _iBlockID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iBlockID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iBlockID
    {
      get { return _iBlockID; }
      set { _iBlockID = value; }
    }
    private int _iGameRule;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iGameRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iGameRule
    {
      get { return _iGameRule; }
      set { _iGameRule = value; }
    }
    private int _posX;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int posX
    {
      get { return _posX; }
      set { _posX = value; }
    }
    private int _posY;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"posY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int posY
    {
      get { return _posY; }
      set { _posY = value; }
    }
    private int _iFinishType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iFinishType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iFinishType
    {
      get { return _iFinishType; }
      set { _iFinishType = value; }
    }
    private string _strMap = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strMap
    {
      get { return _strMap; }
      set { _strMap = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_SC")]
  [global::System.Serializable]
  public partial class CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs a required iResult with one embedded stUpgradeItem and a repeated list of
    /// stBlockCapacity.
    /// </summary>
    public CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_SC() {}

    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Written as a length-prefixed submessage at field 2, so its byte layout is whatever
    /// stUpgradeItem's own contract defines; changing that type changes this message as well.
    /// </summary>
    private stUpgradeItem _upgradingItem;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"upgradingItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public stUpgradeItem upgradingItem
    {
      get { return _upgradingItem; }
      set { _upgradingItem = value; }
    }
    /// <summary>
    /// Get-only and created with the object, so it is never null: the deserializer adds each
    /// received element to this instance, callers fill it with Add, and an empty list writes
    /// nothing and reads back empty.
    /// </summary>
    private readonly List<stBlockCapacity> _lstGetNewBlock = new List<stBlockCapacity>();
    [global::ProtoBuf.ProtoMember(3, Name=@"lstGetNewBlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<stBlockCapacity> lstGetNewBlock
    {
      get { return _lstGetNewBlock; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_ACCELERATING_UPGRADE_PLAYER_DIY_MAP_SC")]
  [global::System.Serializable]
  public partial class CMD_ACCELERATING_UPGRADE_PLAYER_DIY_MAP_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same first two fields, with the same numbers, as CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_SC,
    /// but without the block list.
    /// </summary>
    public CMD_ACCELERATING_UPGRADE_PLAYER_DIY_MAP_SC() {}

    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private stUpgradeItem _upgradingItem;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"upgradingItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public stUpgradeItem upgradingItem
    {
      get { return _upgradingItem; }
      set { _upgradingItem = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"ReplicateEntity")]
  [global::System.Serializable]
  public partial class ReplicateEntity : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Element type for the list in CMD_REPLICATE_ENTITY_SC, pairing iBaseID with entityHandle;
    /// both are required, so every element carries both numbers even when they are zero.
    /// </summary>
    public ReplicateEntity() {}

    private int _iBaseID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iBaseID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iBaseID
    {
      get { return _iBaseID; }
      set { _iBaseID = value; }
    }
    private int _entityHandle;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"entityHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int entityHandle
    {
      get { return _entityHandle; }
      set { _entityHandle = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_REPLICATE_ENTITY_SC")]
  [global::System.Serializable]
  public partial class CMD_REPLICATE_ENTITY_SC : global::ProtoBuf.IExtensible
  {
    public CMD_REPLICATE_ENTITY_SC() {}

    /// <summary>
    /// Each ReplicateEntity is written as its own length-prefixed submessage under field 1, so a
    /// message with three entities contains three field-1 entries rather than one packed block.
    /// </summary>
    private readonly List<ReplicateEntity> _lstEntitys = new List<ReplicateEntity>();
    [global::ProtoBuf.ProtoMember(1, Name=@"lstEntitys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ReplicateEntity> lstEntitys
    {
      get { return _lstEntitys; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_SAVE_COMMANDER_TANK_CS")]
  [global::System.Serializable]
  public partial class CMD_SAVE_COMMANDER_TANK_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is the only field, so with no tanks added the whole message serializes to zero
    /// bytes.
    /// </summary>
    public CMD_SAVE_COMMANDER_TANK_CS() {}

    /// <summary>
    /// Readonly and get-only like every list in these contracts: fill it with Add before
    /// serializing, since no setter exists to replace it.
    /// </summary>
    private readonly List<TankInfoCommander> _lstTankListCommander = new List<TankInfoCommander>();
    [global::ProtoBuf.ProtoMember(1, Name=@"lstTankListCommander", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TankInfoCommander> lstTankListCommander
    {
      get { return _lstTankListCommander; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_SAVE_COMMANDER_TANK_SC")]
  [global::System.Serializable]
  public partial class CMD_SAVE_COMMANDER_TANK_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries the same TankInfoCommander list as the CS message, but at field 2, after a required
    /// iResult at field 1.
    /// </summary>
    public CMD_SAVE_COMMANDER_TANK_SC() {}

    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private readonly List<TankInfoCommander> _lstTankListCommander = new List<TankInfoCommander>();
    [global::ProtoBuf.ProtoMember(2, Name=@"lstTankListCommander", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TankInfoCommander> lstTankListCommander
    {
      get { return _lstTankListCommander; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_USE_COMMANDER_TANK_CS")]
  [global::System.Serializable]
  public partial class CMD_USE_COMMANDER_TANK_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Combines a required TankInfoCommander, a required PBVector3 position and an optional iIndex;
    /// an index of 0 is not written and cannot be told apart from one that was never set.
    /// </summary>
    public CMD_USE_COMMANDER_TANK_CS() {}

    private TankInfoCommander _tankCommander;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tankCommander", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TankInfoCommander tankCommander
    {
      get { return _tankCommander; }
      set { _tankCommander = value; }
    }
    /// <summary>
    /// Embedded as its own submessage, so the coordinate layout is defined by PBVector3's contract,
    /// not here.
    /// </summary>
    private PBVector3 _tankPos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tankPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PBVector3 tankPos
    {
      get { return _tankPos; }
      set { _tankPos = value; }
    }
    private int _iIndex;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iIndex
    {
      get { return _iIndex; }
      set { _iIndex = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_USE_COMMANDER_TANK_SC")]
  [global::System.Serializable]
  public partial class CMD_USE_COMMANDER_TANK_SC : global::ProtoBuf.IExtensible
  {
    public CMD_USE_COMMANDER_TANK_SC() {}

    /// <summary>
    /// Required, so it is written even when 0 and every decoded reply has a value for it.
    /// </summary>
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private TankInfoCommander _tankCommander;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tankCommander", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TankInfoCommander tankCommander
    {
      get { return _tankCommander; }
      set { _tankCommander = value; }
    }
    /// <summary>
    /// Null means not sent: with DefaultValue(null) and IsRequired false, a null value is skipped
    /// on write and stays null when the field is absent on read, so readers must check for null
    /// before using it.
    /// </summary>
    private TankInfoCommander _nextTankCommander = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nextTankCommander", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TankInfoCommander nextTankCommander
    {
      get { return _nextTankCommander; }
      set { _nextTankCommander = value; }
    }
    /// <summary>
    /// iEnergy and iIndex are optional with zero defaults, so a reply carrying 0 for either looks
    /// the same on the wire as one that omits it.
    /// </summary>
    private int _iEnergy;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iEnergy
    {
      get { return _iEnergy; }
      set { _iEnergy = value; }
    }
    private int _iIndex;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iIndex
    {
      get { return _iIndex; }
      set { _iIndex = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_NOTIFY_COMMANDER_DOUBLE_ENERGY_SC")]
  [global::System.Serializable]
  public partial class CMD_NOTIFY_COMMANDER_DOUBLE_ENERGY_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Its single field is required, so it is written even when 0 and the encoded message is never
    /// empty.
    /// </summary>
    public CMD_NOTIFY_COMMANDER_DOUBLE_ENERGY_SC() {}

    private int _iResumeTimeForEnergy;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResumeTimeForEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResumeTimeForEnergy
    {
      get { return _iResumeTimeForEnergy; }
      set { _iResumeTimeForEnergy = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_NOTIFY_TANKUNLOCK_SC")]
  [global::System.Serializable]
  public partial class CMD_NOTIFY_TANKUNLOCK_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds only iTankID at field 1, the same layout as CMD_CHANGE_TANK_IN_BATTLE_CS, so bytes
    /// written by either class decode with the other.
    /// </summary>
    public CMD_NOTIFY_TANKUNLOCK_SC() {}

    private int _iTankID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iTankID
    {
      get { return _iTankID; }
      set { _iTankID = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_CHANGE_TANK_IN_BATTLE_CS")]
  [global::System.Serializable]
  public partial class CMD_CHANGE_TANK_IN_BATTLE_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request side of the tank change pair; the reply below keeps iTankID at the same field number
    /// 1.
    /// </summary>
    public CMD_CHANGE_TANK_IN_BATTLE_CS() {}

    private int _iTankID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iTankID
    {
      get { return _iTankID; }
      set { _iTankID = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_CHANGE_TANK_IN_BATTLE_SC")]
  [global::System.Serializable]
  public partial class CMD_CHANGE_TANK_IN_BATTLE_SC : global::ProtoBuf.IExtensible
  {
    public CMD_CHANGE_TANK_IN_BATTLE_SC() {}

    /// <summary>
    /// Declared out of number order: iResult is field 2 and iTankID field 1; protobuf-net orders
    /// the wire output by field number, so iTankID is written first whatever the order here.
    /// </summary>
    private int _iResult;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iTankID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iTankID
    {
      get { return _iTankID; }
      set { _iTankID = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_UPDATE_GUIDESTEP_CS")]
  [global::System.Serializable]
  public partial class CMD_UPDATE_GUIDESTEP_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Single required int; the SC message below returns a value under the same name at field 2,
    /// behind iResult at field 1.
    /// </summary>
    public CMD_UPDATE_GUIDESTEP_CS() {}

    private int _iGuideStep;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iGuideStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iGuideStep
    {
      get { return _iGuideStep; }
      set { _iGuideStep = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_UPDATE_GUIDESTEP_SC")]
  [global::System.Serializable]
  public partial class CMD_UPDATE_GUIDESTEP_SC : global::ProtoBuf.IExtensible
  {
    public CMD_UPDATE_GUIDESTEP_SC() {}

    private int _iResult;
    /// <summary>
    /// Required, so a result of 0 is still written; compare with the optional fields elsewhere,
    /// where 0 is dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iGuideStep;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iGuideStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iGuideStep
    {
      get { return _iGuideStep; }
      set { _iGuideStep = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_REQ_BIGSKILLSTATE_CS")]
  [global::System.Serializable]
  public partial class CMD_REQ_BIGSKILLSTATE_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Single required iBigSkillState; the SC message below adds entityHandle at field 1 and
    /// iResult at field 2, which moves iBigSkillState to field 3.
    /// </summary>
    public CMD_REQ_BIGSKILLSTATE_CS() {}

    private int _iBigSkillState;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iBigSkillState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iBigSkillState
    {
      get { return _iBigSkillState; }
      set { _iBigSkillState = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::ProtoBuf.ProtoContract(Name=@"CMD_REQ_BIGSKILLSTATE_SC")]
  [global::System.Serializable]
  public partial class CMD_REQ_BIGSKILLSTATE_SC : global::ProtoBuf.IExtensible
  {
    public CMD_REQ_BIGSKILLSTATE_SC() {}

    /// <summary>
    /// Same name and int type as the entityHandle in ReplicateEntity, but that one is field 2 and
    /// this one field 1, so the numbers do not carry over between the two classes.
    /// </summary>
    private int _entityHandle;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"entityHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int entityHandle
    {
      get { return _entityHandle; }
      set { _entityHandle = value; }
    }
    private int _iResult;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Field 3 here against field 1 in the CS message, so copying between the two must go by
    /// property name, not by field number.
    /// </summary>
    private int _iBigSkillState;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iBigSkillState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iBigSkillState
    {
      get { return _iBigSkillState; }
      set { _iBigSkillState = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
