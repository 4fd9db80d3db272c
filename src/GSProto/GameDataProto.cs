/*
 * Defines protobuf-net message contracts as plain classes whose properties map to numbered
 * protobuf fields through the integer in each ProtoMember attribute, so the tag number, not the
 * property name, decides the wire layout. Larger messages embed the smaller ones as nested
 * length-prefixed fields: PBVector3 sits inside movement and scene records, and the shape and
 * quaternion classes sit inside SceneItem. Required fields are always written. Optional fields
 * carrying a DefaultValue are skipped when they equal it, and a reader then gets the field
 * initializer back. Every class implements IExtensible, so fields with tags this contract does not
 * declare are kept on read and written out again.
 */
namespace GSProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_FAST_JOINGAME_SC")]
  public partial class CMD_FAST_JOINGAME_SC : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field 1 is required, so the result is written even when it is 0: the key byte 8, which is (1
    /// &lt;&lt; 3) | varint wire type 0, followed by a 0 byte, two bytes in all. TwosComplement is
    /// the plain varint, so any negative value here costs ten bytes.
    /// </summary>
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// This optional nested message defaults to null, and null is not written. A message without
    /// field 2 leaves it null, so readers must check it before dereferencing.
    /// </summary>
    private PlayerBase _playerInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerBase playerInfo {
      get { return _playerInfo; }
      set { _playerInfo = value; }
    }
    /// <summary>
    /// This repeated field has no setter, so the deserializer adds each incoming PlayerAppear to
    /// this pre-created list. Merging into an existing instance therefore appends to what it
    /// already holds instead of replacing it. An empty list writes nothing, and the property itself
    /// is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerAppear> _otherPlayerList = new global::System.Collections.Generic.List<PlayerAppear>();
    [global::ProtoBuf.ProtoMember(3, Name = @"otherPlayerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerAppear> otherPlayerList {
      get { return _otherPlayerList; }
    }
    
    /// <summary>
    /// Follows the same append-on-read rule as otherPlayerList. Each element is written as its own
    /// field-4 entry, so element order on the wire is list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BulletBaseInfo> _szBulletList = new global::System.Collections.Generic.List<BulletBaseInfo>();
    [global::ProtoBuf.ProtoMember(4, Name = @"szBulletList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BulletBaseInfo> szBulletList {
      get { return _szBulletList; }
    }
    
    /// <summary>
    /// Like playerInfo, this is an optional nested message that stays null when field 5 is absent.
    /// </summary>
    private GameScene _gameScene = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"gameScene", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameScene gameScene {
      get { return _gameScene; }
      set { _gameScene = value; }
    }
    /// <summary>
    /// Optional ints with DefaultValue(0) are omitted when 0, so "sent as 0" and "not sent" both
    /// read back as 0. The same holds for every optional int below.
    /// </summary>
    private int _regionID = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"regionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int regionID {
      get { return _regionID; }
      set { _regionID = value; }
    }
    private int _iRule = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRule {
      get { return _iRule; }
      set { _iRule = value; }
    }
    private int _iRedScore = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iRedScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRedScore {
      get { return _iRedScore; }
      set { _iRedScore = value; }
    }
    private int _iBlueScore = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iBlueScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iBlueScore {
      get { return _iBlueScore; }
      set { _iBlueScore = value; }
    }
    /// <summary>
    /// This is a repeated FortressState list with the same append-on-read behaviour as the other
    /// getter-only lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FortressState> _szFortressList = new global::System.Collections.Generic.List<FortressState>();
    [global::ProtoBuf.ProtoMember(10, Name = @"szFortressList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FortressState> szFortressList {
      get { return _szFortressList; }
    }
    
    private int _iHoldParam = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"iHoldParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iHoldParam {
      get { return _iHoldParam; }
      set { _iHoldParam = value; }
    }
    private readonly global::System.Collections.Generic.List<SceneEntityBase> _szSceneEntityList = new global::System.Collections.Generic.List<SceneEntityBase>();
    [global::ProtoBuf.ProtoMember(12, Name = @"szSceneEntityList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SceneEntityBase> szSceneEntityList {
      get { return _szSceneEntityList; }
    }
    
    /// <summary>
    /// Optional bools are written only when true, as a one-byte varint after the key. False and
    /// absent both read back as false.
    /// </summary>
    private bool _bSpectator = default(bool);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"bSpectator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bSpectator {
      get { return _bSpectator; }
      set { _bSpectator = value; }
    }
    private int _iSceneID = default(int);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"iSceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSceneID {
      get { return _iSceneID; }
      set { _iSceneID = value; }
    }
    private bool _bGuide = default(bool);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"bGuide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bGuide {
      get { return _bGuide; }
      set { _bGuide = value; }
    }
    private bool _bGuideFinish = default(bool);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"bGuideFinish", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bGuideFinish {
      get { return _bGuideFinish; }
      set { _bGuideFinish = value; }
    }
    private int _iSecondRule = default(int);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"iSecondRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSecondRule {
      get { return _iSecondRule; }
      set { _iSecondRule = value; }
    }
    /// <summary>
    /// szNpcList and tilePosList are independent repeated fields, and nothing in this class ties
    /// their lengths to each other or to any other list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SceneNpcBase> _szNpcList = new global::System.Collections.Generic.List<SceneNpcBase>();
    [global::ProtoBuf.ProtoMember(18, Name = @"szNpcList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SceneNpcBase> szNpcList {
      get { return _szNpcList; }
    }
    
    private readonly global::System.Collections.Generic.List<stTilePos> _tilePosList = new global::System.Collections.Generic.List<stTilePos>();
    [global::ProtoBuf.ProtoMember(19, Name = @"tilePosList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<stTilePos> tilePosList {
      get { return _tilePosList; }
    }
    
    /// <summary>
    /// Embeds a whole CMD_RECEIVE_SHRINK_CIRCLE_SC message as field 20, encoded as a
    /// length-prefixed sub-message. When it is null the field is left out.
    /// </summary>
    private CMD_RECEIVE_SHRINK_CIRCLE_SC _scReceiveShrinkCircle = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"scReceiveShrinkCircle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RECEIVE_SHRINK_CIRCLE_SC scReceiveShrinkCircle {
      get { return _scReceiveShrinkCircle; }
      set { _scReceiveShrinkCircle = value; }
    }
    /// <summary>
    /// Strings start as "", and DefaultValue("") makes an empty string drop out of the encoding. An
    /// absent field 21 therefore reads back as "", not null.
    /// </summary>
    private string _strDIYMap = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"strDIYMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strDIYMap {
      get { return _strDIYMap; }
      set { _strDIYMap = value; }
    }
    /// <summary>
    /// This follows the same empty-string rule as strDIYMap. The two strings are serialized
    /// independently, and nothing here checks that both are set together.
    /// </summary>
    private string _strDIYMapPlayerUUID = "";
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"strDIYMapPlayerUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strDIYMapPlayerUUID {
      get { return _strDIYMapPlayerUUID; }
      set { _strDIYMapPlayerUUID = value; }
    }
    /// <summary>
    /// Each TankInfoCommander in this list becomes one field-23 entry, appended on read like the
    /// other lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TankInfoCommander> _lstTankCommander = new global::System.Collections.Generic.List<TankInfoCommander>();
    [global::ProtoBuf.ProtoMember(23, Name = @"lstTankCommander", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TankInfoCommander> lstTankCommander {
      get { return _lstTankCommander; }
    }
    
    /// <summary>
    /// This single optional TankInfoCommander is separate from lstTankCommander. Nothing in this
    /// class requires it to also appear in that list.
    /// </summary>
    private TankInfoCommander _nextTankCommander = null;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"nextTankCommander", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TankInfoCommander nextTankCommander {
      get { return _nextTankCommander; }
      set { _nextTankCommander = value; }
    }
    private int _iEnergy = default(int);
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"iEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iEnergy {
      get { return _iEnergy; }
      set { _iEnergy = value; }
    }
    /// <summary>
    /// Talent SkillInfo entries are repeated under field 26 and read into the pre-created list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillInfo> _lstTalentSkill = new global::System.Collections.Generic.List<SkillInfo>();
    [global::ProtoBuf.ProtoMember(26, Name = @"lstTalentSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillInfo> lstTalentSkill {
      get { return _lstTalentSkill; }
    }
    
    /// <summary>
    /// Field 27 is the highest tag in this message. A new member needs an unused number, because
    /// reusing a tag makes readers built from this contract decode the new data as the old field.
    /// </summary>
    private bool _bGuideBattle = default(bool);
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"bGuideBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bGuideBattle {
      get { return _bGuideBattle; }
      set { _bGuideBattle = value; }
    }
    /// <summary>
    /// This is the unknown-field store required by IExtensible, and it stays null until
    /// protobuf-net asks for it. The explicit GetExtensionObject below creates it only when
    /// createIfMissing is true, so a message with only declared fields allocates nothing extra.
    /// Data under undeclared tags is kept here and written back on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_CHEST_COUNTDOWN_CS")]
  public partial class CMD_CHEST_COUNTDOWN_CS : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A small request-style record: the chest id is required and always written, even when 0.
    /// </summary>
    private int _iChestID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iChestID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iChestID {
      get { return _iChestID; }
      set { _iChestID = value; }
    }
    /// <summary>
    /// iChestColumn is optional and omitted when 0, so a column of 0 and an unset column look the
    /// same to the reader.
    /// </summary>
    private int _iChestColumn = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iChestColumn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iChestColumn {
      get { return _iChestColumn; }
      set { _iChestColumn = value; }
    }
    /// <summary>
    /// This is the same lazily created unknown-field store as in CMD_FAST_JOINGAME_SC.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_CHEST_COUNTDOWN_SC")]
  public partial class CMD_CHEST_COUNTDOWN_SC : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This is a required result code, written even when 0, as in CMD_FAST_JOINGAME_SC.
    /// </summary>
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// This required nested message has no initializer, so it stays null until it is assigned or
    /// read from the wire.
    /// </summary>
    private ChestItem _chestItem;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"chestItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ChestItem chestItem {
      get { return _chestItem; }
      set { _chestItem = value; }
    }
    /// <summary>
    /// Here iChestColumn uses tag 3, while CMD_CHEST_COUNTDOWN_CS uses tag 2 for the same name.
    /// Tags are per message, so bytes must be decoded with the class they were written from.
    /// </summary>
    private int _iChestColumn = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iChestColumn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iChestColumn {
      get { return _iChestColumn; }
      set { _iChestColumn = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_MOVE_CS")]
  public partial class CMD_MOVE_CS : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field numbers in this message start at 3. Data arriving under tags 1 or 2 has no property
    /// here and ends up in the extension object. Each MoveSave in the list is written as one
    /// length-prefixed field-3 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MoveSave> _szMoveList = new global::System.Collections.Generic.List<MoveSave>();
    [global::ProtoBuf.ProtoMember(3, Name = @"szMoveList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MoveSave> szMoveList {
      get { return _szMoveList; }
    }
    
    /// <summary>
    /// This list holds ShotMoveSave records, the integer-encoded counterpart of MoveSave. Both
    /// lists can be filled in one message and are serialized independently.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShotMoveSave> _szShortMoveList = new global::System.Collections.Generic.List<ShotMoveSave>();
    [global::ProtoBuf.ProtoMember(4, Name = @"szShortMoveList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShotMoveSave> szShortMoveList {
      get { return _szShortMoveList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_MOVE_SC")]
  public partial class CMD_MOVE_SC : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This bool is required, so it is written even when false, unlike the optional bools elsewhere
    /// in this namespace.
    /// </summary>
    private bool _bAckGood;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bAckGood", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bAckGood {
      get { return _bAckGood; }
      set { _bAckGood = value; }
    }
    /// <summary>
    /// A FixedSize float always takes four bytes after its key byte 21, which is (2 &lt;&lt; 3) |
    /// wire type 5, whatever its value.
    /// </summary>
    private float _timeStamp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"timeStamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float timeStamp {
      get { return _timeStamp; }
      set { _timeStamp = value; }
    }
    /// <summary>
    /// This optional position stays null when field 3 is absent.
    /// </summary>
    private PBVector3 _serverPos = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"serverPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBVector3 serverPos {
      get { return _serverPos; }
      set { _serverPos = value; }
    }
    /// <summary>
    /// serverRotation is skipped when it is exactly 0.0f. A reader then gets 0 from the
    /// initializer, so a zero rotation and a missing one are indistinguishable.
    /// </summary>
    private float _serverRotation = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"serverRotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float serverRotation {
      get { return _serverRotation; }
      set { _serverRotation = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBVector3")]
  public partial class PBVector3 : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All three components are required FixedSize floats, written even when 0. With single-byte
    /// keys 13, 21 and 29, each PBVector3 body is 3 + 3 × 4 = 15 bytes. A parent adds its own key
    /// and a length byte, so the vector costs 17 bytes there.
    /// </summary>
    private float _x;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x {
      get { return _x; }
      set { _x = value; }
    }
    private float _y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y {
      get { return _y; }
      set { _y = value; }
    }
    private float _z;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float z {
      get { return _z; }
      set { _z = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MoveSave")]
  public partial class MoveSave : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Only timeStamp is required. The other five fields default to 0 or false and drop out when
    /// unchanged, so a record carrying just a timestamp encodes as 5 bytes: key 13 plus four float
    /// bytes.
    /// </summary>
    private float _timeStamp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"timeStamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float timeStamp {
      get { return _timeStamp; }
      set { _timeStamp = value; }
    }
    /// <summary>
    /// This optional nested vector is null when absent and adds 17 bytes when present.
    /// </summary>
    private PBVector3 _resultPos = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"resultPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBVector3 resultPos {
      get { return _resultPos; }
      set { _resultPos = value; }
    }
    private float _speed = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float speed {
      get { return _speed; }
      set { _speed = value; }
    }
    private float _rotation = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rotation {
      get { return _rotation; }
      set { _rotation = value; }
    }
    /// <summary>
    /// bFire and shootRotation are independent fields. shootRotation is still written when bFire is
    /// false, as long as it is non-zero.
    /// </summary>
    private bool _bFire = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"bFire", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bFire {
      get { return _bFire; }
      set { _bFire = value; }
    }
    private float _shootRotation = default(float);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"shootRotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float shootRotation {
      get { return _shootRotation; }
      set { _shootRotation = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShotMoveSave")]
  public partial class ShotMoveSave : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This has the same required float timestamp as MoveSave, but the position, rotation and shoot
    /// angle below are carried as ints.
    /// </summary>
    private float _timeStamp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"timeStamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float timeStamp {
      get { return _timeStamp; }
      set { _timeStamp = value; }
    }
    /// <summary>
    /// The int fields here use ZigZag, which maps n to (n &lt;&lt; 1) ^ (n &gt;&gt; 31): -3 becomes
    /// 5 and 3 becomes 6, each one varint byte. TwosComplement would spend ten bytes on -3, so this
    /// format favours values that are often small and negative.
    /// </summary>
    private int _resultX = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"resultX", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resultX {
      get { return _resultX; }
      set { _resultX = value; }
    }
    /// <summary>
    /// resultZ uses the same ZigZag rule as resultX and is omitted when 0.
    /// </summary>
    private int _resultZ = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"resultZ", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resultZ {
      get { return _resultZ; }
      set { _resultZ = value; }
    }
    private int _rotation = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rotation", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rotation {
      get { return _rotation; }
      set { _rotation = value; }
    }
    /// <summary>
    /// The bMove and bFire flags are written only when true, and nothing here links them. A record
    /// can set neither, one, or both.
    /// </summary>
    private bool _bMove = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"bMove", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bMove {
      get { return _bMove; }
      set { _bMove = value; }
    }
    private bool _bFire = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"bFire", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bFire {
      get { return _bFire; }
      set { _bFire = value; }
    }
    /// <summary>
    /// shootRotation is an int with ZigZag encoding here, while the field of the same name in
    /// MoveSave is a float. The two records are not field-for-field compatible.
    /// </summary>
    private int _shootRotation = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"shootRotation", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shootRotation {
      get { return _shootRotation; }
      set { _shootRotation = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BoxShape")]
  public partial class BoxShape : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This has the same three required FixedSize floats as PBVector3, but it is a distinct
    /// contract, so a field typed as one cannot carry the other.
    /// </summary>
    private float _x;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x {
      get { return _x; }
      set { _x = value; }
    }
    private float _y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y {
      get { return _y; }
      set { _y = value; }
    }
    private float _z;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float z {
      get { return _z; }
      set { _z = value; }
    }
    /// <summary>
    /// Each small value class keeps the same lazily created unknown-field store as the messages
    /// above.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SphereShape")]
  public partial class SphereShape : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Its single radius field is required, so a radius of 0 is still written: key 13 plus four
    /// bytes.
    /// </summary>
    private float _radius;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"radius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float radius {
      get { return _radius; }
      set { _radius = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CapsuleShape")]
  public partial class CapsuleShape : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both fields are required floats, each written even when 0, for a body of 10 bytes.
    /// </summary>
    private float _radius;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"radius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float radius {
      get { return _radius; }
      set { _radius = value; }
    }
    private float _height;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float height {
      get { return _height; }
      set { _height = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBQuat")]
  public partial class PBQuat : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The four required FixedSize floats give a 20-byte body. The class stores the components
    /// exactly as given and performs no normalization.
    /// </summary>
    private float _x;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x {
      get { return _x; }
      set { _x = value; }
    }
    private float _y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y {
      get { return _y; }
      set { _y = value; }
    }
    private float _z;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float z {
      get { return _z; }
      set { _z = value; }
    }
    private float _w;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"w", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float w {
      get { return _w; }
      set { _w = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SceneItem")]
  public partial class SceneItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The item type and position are both required. pos has no initializer, so it is null until
    /// assigned or decoded.
    /// </summary>
    private int _iSceneItemType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iSceneItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iSceneItemType {
      get { return _iSceneItemType; }
      set { _iSceneItemType = value; }
    }
    private PBVector3 _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PBVector3 pos {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// The optional float rotation and the optional quaternion qua below are separate fields, and
    /// nothing here derives one from the other.
    /// </summary>
    private float _rotation = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rotation {
      get { return _rotation; }
      set { _rotation = value; }
    }
    /// <summary>
    /// The contract does not tie iShapeType to which of boxShape, sphereShape or capsuleShape is
    /// filled. Any combination, including none or all three, is written and read as given, so
    /// consumers must pick the shape themselves.
    /// </summary>
    private int _iShapeType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iShapeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iShapeType {
      get { return _iShapeType; }
      set { _iShapeType = value; }
    }
    /// <summary>
    /// Each shape member is an optional nested message that is omitted when null.
    /// </summary>
    private BoxShape _boxShape = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"boxShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BoxShape boxShape {
      get { return _boxShape; }
      set { _boxShape = value; }
    }
    private SphereShape _sphereShape = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"sphereShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SphereShape sphereShape {
      get { return _sphereShape; }
      set { _sphereShape = value; }
    }
    private CapsuleShape _capsuleShape = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"capsuleShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CapsuleShape capsuleShape {
      get { return _capsuleShape; }
      set { _capsuleShape = value; }
    }
    /// <summary>
    /// iScneID is an optional int omitted when 0, so a reader cannot tell a 0 id from an absent
    /// one.
    /// </summary>
    private int _iScneID = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iScneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iScneID {
      get { return _iScneID; }
      set { _iScneID = value; }
    }
    /// <summary>
    /// The optional quaternion stays null when field 9 is absent; when present it adds its 20-byte
    /// body plus a key and a length byte.
    /// </summary>
    private PBQuat _qua = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"qua", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBQuat qua {
      get { return _qua; }
      set { _qua = value; }
    }
    /// <summary>
    /// This unknown-field store keeps any SceneItem fields with tags above 9, or otherwise
    /// undeclared, across a read and re-write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
