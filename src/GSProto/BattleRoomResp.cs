/*
 * Defines protobuf-net message contracts for battle-room traffic: two player records (PlayerBase
 * and a smaller PlayerAppear), a fortress record, a shrink-circle message and a tank id paired
 * with a level value. The classes hold no logic. protobuf-net reads and writes them by their
 * ProtoMember tag numbers, so peers must agree on those numbers, not on the property names.
 * Required members are written on every serialize. Optional members are skipped when they equal
 * their DefaultValue, and list members are filled in place through getter-only properties. Each
 * class keeps wire fields it does not recognise in its own extension store, so those fields
 * survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GSProto
{
  /// <summary>
  /// Carries a player's visible state: required handle, name, position, rotation and health at tags
  /// 1 to 6, then optional counters, lists and cosmetic values. Many members share names with
  /// PlayerBase but use other tag numbers (iHP is tag 5 here and tag 6 there), so bytes written
  /// from one class cannot be read into the other. The Serializable attribute also lets standard
  /// .NET serializers handle the type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerAppear")]
  public class PlayerAppear : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Fields with no initializer back the required members; the reference-typed ones, _strNickName
    /// and _pos, start null until a caller assigns them.
    /// </summary>
    private int _objectHandle;
    private string _strNickName;
    private PBVector3 _pos;
    private float _rotation;
    private int _iHP;
    private int _iMaxHP;
    /// <summary>
    /// Each initializer equals the DefaultValue on its property, so when an incoming message omits
    /// a member the field keeps this value. Reading an empty message therefore yields 0, false or
    /// "" here, never null for the two strings.
    /// </summary>
    private float _shootRotation = default(float);
    private int _killCount = default(int);
    private int _deathCount = default(int);
    private int _colorID = default(int);
    private int _invincibleTime = default(int);
    private int _iSide = default(int);
    private int _iHoldCount = default(int);
    /// <summary>
    /// Created once per instance and never replaced. protobuf-net adds decoded BuffInfo items
    /// through the getter, so deserializing into an instance that already holds items appends to
    /// them instead of replacing them.
    /// </summary>
    private readonly System.Collections.Generic.List<BuffInfo> _szBuffList = new System.Collections.Generic.List<BuffInfo>();
    private int _iTankID = default(int);
    private string _strUUID = "";
    private int _iLiveState = default(int);
    private string _strCountry = "";
    private string _strRegion = "";
    private int _iAssistantCnt = default(int);
    private int _iSkinId = default(int);
    private int _iBulletId = default(int);
    private bool _bInVisible = default(bool);
    private int _iLevel = default(int);
    private int _iCurExp = default(int);
    /// <summary>
    /// Repeated int without IsPacked: each element gets its own tag 26 key plus a varint. The list
    /// [3, 7] is written as six bytes: D0 01 03 D0 01 07, where D0 01 is the varint key (26
    /// &lt;&lt; 3) = 208.
    /// </summary>
    private readonly System.Collections.Generic.List<int> _szTmpSkillList = new System.Collections.Generic.List<int>();
    private readonly System.Collections.Generic.List<SkillInfo> _szSkillList = new System.Collections.Generic.List<SkillInfo>();
    private int _iValiantPoint = default(int);
    private int _iTankPropLevel = default(int);
    /// <summary>
    /// Stores wire fields whose tags no ProtoMember here claims. It stays null until
    /// GetExtensionObject is called with createIfMissing set to true.
    /// </summary>
    private IExtension extensionObject;
    
    /// <summary>
    /// TwosComplement writes a plain varint, so 300 becomes AC 02. A negative value such as -1 is
    /// sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int objectHandle
    {
      get { return _objectHandle; }
      set { _objectHandle = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNickName
    {
      get { return _strNickName; }
      set { _strNickName = value; }
    }

    /// <summary>
    /// Nested PBVector3 message, written length-prefixed under tag 3. The getter returns the stored
    /// instance itself, so changes made to it are seen through this object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PBVector3 pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    /// <summary>
    /// FixedSize always writes the float as four little-endian bytes, whatever its value, after key
    /// 0x25, which is (4 &lt;&lt; 3) | 5 for wire type fixed32.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float rotation
    {
      get { return _rotation; }
      set { _rotation = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iHP
    {
      get { return _iHP; }
      set { _iHP = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iMaxHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iMaxHP
    {
      get { return _iMaxHP; }
      set { _iMaxHP = value; }
    }

    /// <summary>
    /// Optional member: protobuf-net skips it when it equals DefaultValue 0, so a receiver cannot
    /// tell an explicit 0 from an absent value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shootRotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float shootRotation
    {
      get { return _shootRotation; }
      set { _shootRotation = value; }
    }

    /// <summary>
    /// The key byte is 0x40 (tag 8, wire type 0); the same killCount in PlayerBase uses tag 10,
    /// whose key byte is 0x50.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"killCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int killCount
    {
      get { return _killCount; }
      set { _killCount = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"deathCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int deathCount
    {
      get { return _deathCount; }
      set { _deathCount = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"colorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int colorID
    {
      get { return _colorID; }
      set { _colorID = value; }
    }

    /// <summary>
    /// Another optional int. A value of 0 is never sent, and the receiver's field then stays at its
    /// initializer value of 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"invincibleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int invincibleTime
    {
      get { return _invincibleTime; }
      set { _invincibleTime = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iSide
    {
      get { return _iSide; }
      set { _iSide = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"iHoldCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iHoldCount
    {
      get { return _iHoldCount; }
      set { _iHoldCount = value; }
    }

    /// <summary>
    /// No IsRequired or DefaultValue: an empty list writes nothing. Otherwise each BuffInfo is
    /// written as a separate length-prefixed tag 14 entry, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, Name=@"szBuffList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<BuffInfo> szBuffList
    {
      get { return _szBuffList; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iTankID
    {
      get { return _iTankID; }
      set { _iTankID = value; }
    }

    /// <summary>
    /// An empty string equals DefaultValue and is not written. A message without tag 16 leaves the
    /// field at "", not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string strUUID
    {
      get { return _strUUID; }
      set { _strUUID = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"iLiveState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iLiveState
    {
      get { return _iLiveState; }
      set { _iLiveState = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"strCountry", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string strCountry
    {
      get { return _strCountry; }
      set { _strCountry = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"strRegion", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string strRegion
    {
      get { return _strRegion; }
      set { _strRegion = value; }
    }

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"iAssistantCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iAssistantCnt
    {
      get { return _iAssistantCnt; }
      set { _iAssistantCnt = value; }
    }

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"iSkinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iSkinId
    {
      get { return _iSkinId; }
      set { _iSkinId = value; }
    }

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"iBulletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iBulletId
    {
      get { return _iBulletId; }
      set { _iBulletId = value; }
    }

    /// <summary>
    /// A bool is written as a varint 0 or 1; false matches the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"bInVisible", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bInVisible
    {
      get { return _bInVisible; }
      set { _bInVisible = value; }
    }

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iLevel
    {
      get { return _iLevel; }
      set { _iLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"iCurExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iCurExp
    {
      get { return _iCurExp; }
      set { _iCurExp = value; }
    }

    [global::ProtoBuf.ProtoMember(26, Name=@"szTmpSkillList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> szTmpSkillList
    {
      get { return _szTmpSkillList; }
    }

    /// <summary>
    /// SkillInfo items are filled in place like szBuffList. This list sits at tag 27 here and tag
    /// 20 in PlayerBase.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, Name=@"szSkillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SkillInfo> szSkillList
    {
      get { return _szSkillList; }
    }

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"iValiantPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iValiantPoint
    {
      get { return _iValiantPoint; }
      set { _iValiantPoint = value; }
    }

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"iTankPropLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iTankPropLevel
    {
      get { return _iTankPropLevel; }
      set { _iTankPropLevel = value; }
    }

    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference. It
    /// passes the extensionObject field by ref to Extensible.GetExtensionObject, which creates the
    /// store on demand when createIfMissing is true.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A wider player record than PlayerAppear. It adds strUserUUID as required tag 1 plus optional
  /// members such as speed, bullet counts, timers, spectator counts, fBulletMaxDistance and
  /// iBulletDamage. Because of these additions, members shared with PlayerAppear sit at higher
  /// tags, which keeps the two layouts incompatible on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerBase")]
  public class PlayerBase : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Like PlayerAppear, the required reference fields (_strUserUUID, _strNickName, _pos) have no
    /// initializer and start null until assigned.
    /// </summary>
    private string _strUserUUID;
    private int _entityHandle;
    private string _strNickName;
    private PBVector3 _pos;
    private float _rotation;
    private int _iHP;
    private int _iMaxHP;
    private float _shootRotation = default(float);
    private float _speed = default(float);
    private int _killCount = default(int);
    private int _reliveTime = default(int);
    private int _gameLeftTime = default(int);
    private int _deathCount = default(int);
    private int _colorID = default(int);
    private int _bulletCount = default(int);
    private int _maxBulletCount = default(int);
    private int _invincibleTime = default(int);
    private int _iSide = default(int);
    private int _iHoldCount = default(int);
    /// <summary>
    /// The two lists are created once and filled in place during deserialization. A second read
    /// into the same instance therefore adds to what the lists already hold.
    /// </summary>
    private readonly System.Collections.Generic.List<SkillInfo> _szSkillList = new System.Collections.Generic.List<SkillInfo>();
    private readonly System.Collections.Generic.List<BuffInfo> _szBuffList = new System.Collections.Generic.List<BuffInfo>();
    private int _iTankID = default(int);
    private int _iBulletResume = default(int);
    private int _iGamePassTime = default(int);
    private int _iSelfSpectatorCnt = default(int);
    private int _iGameSpectatorCnt = default(int);
    private int _iLiveState = default(int);
    private string _strCountry = "";
    private string _strRegion = "";
    private int _iAssistantCnt = default(int);
    private int _iSkinId = default(int);
    private int _iBulletId = default(int);
    private bool _bInVisible = default(bool);
    private int _iLevel = default(int);
    private int _iCurExp = default(int);
    private float _fBulletMaxDistance = default(float);
    private readonly System.Collections.Generic.List<int> _szTmpSkillList = new System.Collections.Generic.List<int>();
    private int _iBulletDamage = default(int);
    private int _iValiantPoint = default(int);
    private int _iTankPropLevel = default(int);
    private IExtension extensionObject;
    
    /// <summary>
    /// Tag 1 with wire type 2 gives key byte 0x0A. It is followed by the UTF-8 byte length and then
    /// the bytes; "ab" is written as 0A 02 61 62.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strUserUUID
    {
      get { return _strUserUUID; }
      set { _strUserUUID = value; }
    }

    /// <summary>
    /// Required handle at tag 2, where PlayerAppear's objectHandle uses tag 1; both are written
    /// even when the value is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"entityHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int entityHandle
    {
      get { return _entityHandle; }
      set { _entityHandle = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNickName
    {
      get { return _strNickName; }
      set { _strNickName = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PBVector3 pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    /// <summary>
    /// Required float, always written as key 0x2D ((5 &lt;&lt; 3) | 5) and four bytes, even when
    /// the value is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float rotation
    {
      get { return _rotation; }
      set { _rotation = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iHP
    {
      get { return _iHP; }
      set { _iHP = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"iMaxHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iMaxHP
    {
      get { return _iMaxHP; }
      set { _iMaxHP = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shootRotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float shootRotation
    {
      get { return _shootRotation; }
      set { _shootRotation = value; }
    }

    /// <summary>
    /// Optional fixed-size float. It costs five bytes when nonzero and nothing when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float speed
    {
      get { return _speed; }
      set { _speed = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"killCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int killCount
    {
      get { return _killCount; }
      set { _killCount = value; }
    }

    /// <summary>
    /// Optional int that behaves like the other counters: 0 is omitted, and a reader without tag 11
    /// keeps the field at 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"reliveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int reliveTime
    {
      get { return _reliveTime; }
      set { _reliveTime = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"gameLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gameLeftTime
    {
      get { return _gameLeftTime; }
      set { _gameLeftTime = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"deathCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int deathCount
    {
      get { return _deathCount; }
      set { _deathCount = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"colorID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int colorID
    {
      get { return _colorID; }
      set { _colorID = value; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"bulletCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int bulletCount
    {
      get { return _bulletCount; }
      set { _bulletCount = value; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"maxBulletCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int maxBulletCount
    {
      get { return _maxBulletCount; }
      set { _maxBulletCount = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"invincibleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int invincibleTime
    {
      get { return _invincibleTime; }
      set { _invincibleTime = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"iSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iSide
    {
      get { return _iSide; }
      set { _iSide = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"iHoldCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iHoldCount
    {
      get { return _iHoldCount; }
      set { _iHoldCount = value; }
    }

    /// <summary>
    /// Tag 20 with wire type 2 gives key (20 &lt;&lt; 3) | 2 = 162, written as varint A2 01 before
    /// each SkillInfo's length and body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, Name=@"szSkillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SkillInfo> szSkillList
    {
      get { return _szSkillList; }
    }

    [global::ProtoBuf.ProtoMember(21, Name=@"szBuffList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<BuffInfo> szBuffList
    {
      get { return _szBuffList; }
    }

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iTankID
    {
      get { return _iTankID; }
      set { _iTankID = value; }
    }

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"iBulletResume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iBulletResume
    {
      get { return _iBulletResume; }
      set { _iBulletResume = value; }
    }

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"iGamePassTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iGamePassTime
    {
      get { return _iGamePassTime; }
      set { _iGamePassTime = value; }
    }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"iSelfSpectatorCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iSelfSpectatorCnt
    {
      get { return _iSelfSpectatorCnt; }
      set { _iSelfSpectatorCnt = value; }
    }

    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"iGameSpectatorCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iGameSpectatorCnt
    {
      get { return _iGameSpectatorCnt; }
      set { _iGameSpectatorCnt = value; }
    }

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"iLiveState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iLiveState
    {
      get { return _iLiveState; }
      set { _iLiveState = value; }
    }

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"strCountry", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string strCountry
    {
      get { return _strCountry; }
      set { _strCountry = value; }
    }

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"strRegion", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string strRegion
    {
      get { return _strRegion; }
      set { _strRegion = value; }
    }

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"iAssistantCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iAssistantCnt
    {
      get { return _iAssistantCnt; }
      set { _iAssistantCnt = value; }
    }

    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"iSkinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iSkinId
    {
      get { return _iSkinId; }
      set { _iSkinId = value; }
    }

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"iBulletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iBulletId
    {
      get { return _iBulletId; }
      set { _iBulletId = value; }
    }

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"bInVisible", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bInVisible
    {
      get { return _bInVisible; }
      set { _bInVisible = value; }
    }

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iLevel
    {
      get { return _iLevel; }
      set { _iLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"iCurExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iCurExp
    {
      get { return _iCurExp; }
      set { _iCurExp = value; }
    }

    /// <summary>
    /// Tag 36 with fixed32 gives key (36 &lt;&lt; 3) | 5 = 293, written as varint A5 02, followed
    /// by the four float bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"fBulletMaxDistance", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float fBulletMaxDistance
    {
      get { return _fBulletMaxDistance; }
      set { _fBulletMaxDistance = value; }
    }

    /// <summary>
    /// The same unpacked int list as PlayerAppear's, but under tag 37, so each element's key here
    /// is the varint A8 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(37, Name=@"szTmpSkillList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> szTmpSkillList
    {
      get { return _szTmpSkillList; }
    }

    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"iBulletDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iBulletDamage
    {
      get { return _iBulletDamage; }
      set { _iBulletDamage = value; }
    }

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"iValiantPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iValiantPoint
    {
      get { return _iValiantPoint; }
      set { _iValiantPoint = value; }
    }

    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"iTankPropLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iTankPropLevel
    {
      get { return _iTankPropLevel; }
      set { _iTankPropLevel = value; }
    }

    /// <summary>
    /// Same lazy extension store as in PlayerAppear, kept per instance in extensionObject.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All three members are required, so every serialize writes them, even when the values are 0 or
  /// false; bHolded false still goes out as key 0x10 followed by byte 00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FortressState")]
  public class FortressState : global::ProtoBuf.IExtensible
  {
    
    private int _iFortressID;
    private bool _bHolded;
    private int _iHoldSide;
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iFortressID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iFortressID
    {
      get { return _iFortressID; }
      set { _iFortressID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bHolded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bHolded
    {
      get { return _bHolded; }
      set { _bHolded = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iHoldSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iHoldSide
    {
      get { return _iHoldSide; }
      set { _iHoldSide = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Only iState is required. The two positions default to null and the numbers to 0, so a sender
  /// can write iState alone, and readers must allow posSrc and posDst to be null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_RECEIVE_SHRINK_CIRCLE_SC")]
  public class CMD_RECEIVE_SHRINK_CIRCLE_SC : global::ProtoBuf.IExtensible
  {
    
    private int _iState;
    /// <summary>
    /// The explicit null initializer matches DefaultValue(null) on posSrc, so a null position is
    /// simply not written and reads back as null when absent.
    /// </summary>
    private PBVector3 _posSrc = null;
    private float _fRadiusSrc = default(float);
    private PBVector3 _posDst = null;
    private float _fRadiusDst = default(float);
    /// <summary>
    /// iReduceTime and iReduceTimePassed travel as independent ints; nothing in this class checks
    /// one against the other or keeps either non-negative.
    /// </summary>
    private int _iReduceTime = default(int);
    private int _iReduceTimePassed = default(int);
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iState
    {
      get { return _iState; }
      set { _iState = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"posSrc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PBVector3 posSrc
    {
      get { return _posSrc; }
      set { _posSrc = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fRadiusSrc", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float fRadiusSrc
    {
      get { return _fRadiusSrc; }
      set { _fRadiusSrc = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"posDst", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PBVector3 posDst
    {
      get { return _posDst; }
      set { _posDst = value; }
    }

    /// <summary>
    /// Optional float: a destination radius of exactly 0 is not written, and a reader sees 0 either
    /// way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fRadiusDst", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float fRadiusDst
    {
      get { return _fRadiusDst; }
      set { _fRadiusDst = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iReduceTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iReduceTime
    {
      get { return _iReduceTime; }
      set { _iReduceTime = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iReduceTimePassed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iReduceTimePassed
    {
      get { return _iReduceTimePassed; }
      set { _iReduceTimePassed = value; }
    }
    /// <summary>
    /// Unknown fields from peers are kept in extensionObject through this method, as in the other
    /// classes.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a required iTankID with an optional iAllPropLv. When iAllPropLv is 0, only the id is
  /// written, so iTankID 5 serializes to the two bytes 08 05.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TankInfoCommander")]
  public class TankInfoCommander : global::ProtoBuf.IExtensible
  {
    private int _iTankID;
    private int _iAllPropLv = default(int);
    private IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iTankID
    {
      get { return _iTankID; }
      set { _iTankID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iAllPropLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iAllPropLv
    {
      get { return _iAllPropLv; }
      set { _iAllPropLv = value; }
    }
    /// <summary>
    /// The per-instance extension store works the same way as in the other contracts in this
    /// namespace.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
