/*
 * Declares protobuf-net message contracts and nothing more: every class is a property bag whose
 * ProtoMember tags fix its wire layout, with no logic beyond getters and setters. Larger messages
 * nest smaller ones by composition. curRankNumbericalInfo, AwardUnit, stTilePos, stPlayerDIYMap,
 * stBlockCapacity and stUpgradeItem travel inside list or single-object members of other messages.
 * Every class implements IExtensible and keeps one private extension object, so fields the
 * contract does not know are held on read and written back out. Optional scalars carry
 * DefaultValue attributes, so a value equal to its default is left off the wire and reads back as
 * that default.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace GSProto
{
    /// <summary>
    /// Element type of CMD_QUERY_RANKNUMBERICAL_SC.lstRankType. Each instance in that list is
    /// written as its own length-delimited record.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"curRankNumbericalInfo")]
    [Serializable]
    public class curRankNumbericalInfo : IExtensible
    {

        private int _iRankType;

        /// <summary>
        /// The default(int) initializer matches the DefaultValue attribute below. A new object and
        /// one read from bytes lacking tag 2 therefore both hold 0.
        /// </summary>
        private int _iHeroID = default(int);

        /// <summary>
        /// Starts null. The helper in GetExtensionObject fills it only when an extension is
        /// requested with createIfMissing true or unknown fields arrive on read.
        /// </summary>
        private IExtension extensionObject;

        public curRankNumbericalInfo() { }

        /// <summary>
        /// Because IsRequired is true, the value is written even when it is 0. TwosComplement
        /// encodes it as a plain varint, so negative numbers are sign-extended to ten bytes. For
        /// example, 5 costs one byte but -1 costs ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRankType", DataFormat = DataFormat.TwosComplement)]
        public int iRankType
        {
            get { return _iRankType; }
            set { _iRankType = value; }
        }

        /// <summary>
        /// This member is optional with a default of 0. A hero ID of 0 is skipped on write, so a
        /// reader cannot tell 0 apart from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iHeroID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroID
        {
            get { return _iHeroID; }
            set { _iHeroID = value; }
        }

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. protobuf-net uses that route when storing and replaying unknown
        /// fields.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so the helper can store a newly created extension in it.
            // With createIfMissing false and nothing stored, the result is null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Carries two required strings at tags 1 and 2 and an optional index at tag 3. No other type
    /// in this file holds it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RankNumbericalInfoForWeek")]
    [Serializable]
    public class RankNumbericalInfoForWeek : IExtensible
    {
        /// <summary>
        /// Neither string has an initializer, so both start null until set or read.
        /// </summary>
        private string _strMode1;
        private string _strMode2;

        private int _iIndexMode1 = default(int);

        private IExtension extensionObject;

        public RankNumbericalInfoForWeek() { }

        /// <summary>
        /// Strings use DataFormat.Default, which is UTF-8 behind a length prefix. Since the member
        /// is required, an empty string is still written as its tag plus a zero length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strMode1", DataFormat = DataFormat.Default)]
        public string strMode1
        {
            get { return _strMode1; }
            set { _strMode1 = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strMode2", DataFormat = DataFormat.Default)]
        public string strMode2
        {
            get { return _strMode2; }
            set { _strMode2 = value; }
        }

        /// <summary>
        /// This index is optional with a default of 0, so 0 is left off the wire and reads back as
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iIndexMode1", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iIndexMode1
        {
            get { return _iIndexMode1; }
            set { _iIndexMode1 = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// This message has no members of its own, so it serializes to zero bytes unless its extension
    /// holds unknown fields. Its bytes alone cannot tell it apart from any other empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_RANKNUMBERICAL_CS")]
    [Serializable]
    public class CMD_QUERY_RANKNUMBERICAL_CS : IExtensible
    {

        private IExtension extensionObject;

        public CMD_QUERY_RANKNUMBERICAL_CS() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Carries a result code plus a list of curRankNumbericalInfo entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_RANKNUMBERICAL_SC")]
    [Serializable]
    public class CMD_QUERY_RANKNUMBERICAL_SC : IExtensible
    {
        private int _iResult;
        /// <summary>
        /// The list is created at construction and exposed through a getter only, so it is never
        /// null. protobuf-net fills such a list by calling Add. Reading into an instance that
        /// already holds entries appends to them rather than replacing them.
        /// </summary>
        private readonly List<curRankNumbericalInfo> _lstRankType = new List<curRankNumbericalInfo>();

        private IExtension extensionObject;

        public CMD_QUERY_RANKNUMBERICAL_SC() { }

        /// <summary>
        /// The result is required, so a value of 0 is still written: the key byte 0x10 is not
        /// involved here, only tag 1's key 0x08 followed by 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// This repeated member is not packed. Each element goes out as a separate tag-2 record, in
        /// list order. An empty list writes nothing, and the list reads back empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"lstRankType", DataFormat = DataFormat.Default)]
        public List<curRankNumbericalInfo> lstRankType
        {
            get { return _lstRankType; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Holds one required iRankType at tag 1 and nothing else.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_RANKNUMBERICAL_REWARD_CS")]
    [Serializable]
    public class CMD_QUERY_RANKNUMBERICAL_REWARD_CS : IExtensible
    {

        private int _iRankType;

        private IExtension extensionObject;

        public CMD_QUERY_RANKNUMBERICAL_REWARD_CS() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRankType", DataFormat = DataFormat.TwosComplement)]
        public int iRankType
        {
            get { return _iRankType; }
            set { _iRankType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Carries iRankType and iResult, both required, so both are on the wire even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_RANKNUMBERICAL_REWARD_SC")]
    [Serializable]
    public class CMD_QUERY_RANKNUMBERICAL_REWARD_SC : IExtensible
    {
        private int _iRankType;
        private int _iResult;

        private IExtension extensionObject;

        public CMD_QUERY_RANKNUMBERICAL_REWARD_SC() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRankType", DataFormat = DataFormat.TwosComplement)]
        public int iRankType
        {
            get { return _iRankType; }
            set { _iRankType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// This layout is identical to CMD_QUERY_RANKNUMBERICAL_REWARD_CS: one required int at tag 1.
    /// Bytes written from either type therefore read into the other with the same value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_RECEIVE_RANKNUMBERICAL_REWARD_CS")]
    [Serializable]
    public class CMD_RECEIVE_RANKNUMBERICAL_REWARD_CS : IExtensible
    {

        private int _iRankType;

        private IExtension extensionObject;

        public CMD_RECEIVE_RANKNUMBERICAL_REWARD_CS() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRankType", DataFormat = DataFormat.TwosComplement)]
        public int iRankType
        {
            get { return _iRankType; }
            set { _iRankType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Same first two tags as CMD_QUERY_RANKNUMBERICAL_REWARD_SC, plus a list of AwardUnit at tag
    /// 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_RECEIVE_RANKNUMBERICAL_REWARD_SC")]
    [Serializable]
    public class CMD_RECEIVE_RANKNUMBERICAL_REWARD_SC : IExtensible
    {
        private int _iRankType;
        private int _iResult;
        /// <summary>
        /// This is a getter-only, never-null list, so reading into a reused instance appends awards
        /// to any already present.
        /// </summary>
        private readonly List<AwardUnit> _szAwardList = new List<AwardUnit>();

        private IExtension extensionObject;

        public CMD_RECEIVE_RANKNUMBERICAL_REWARD_SC() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRankType", DataFormat = DataFormat.TwosComplement)]
        public int iRankType
        {
            get { return _iRankType; }
            set { _iRankType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Each AwardUnit is written by its own contract as a separate tag-3 record. An empty list
        /// adds no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"szAwardList", DataFormat = DataFormat.Default)]
        public List<AwardUnit> szAwardList
        {
            get { return _szAwardList; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Holds three required ints at tags 1 to 3 and an optional iTimeToPick at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_PICKITEM_STATE_SC")]
    [Serializable]
    public class CMD_PICKITEM_STATE_SC : IExtensible
    {
        private int _iState;
        private int _iBaseID;
        private int _iBaseIDHandle;

        /// <summary>
        /// Starts at 0 to match the DefaultValue below.
        /// </summary>
        private int _iTimeToPick = default(int);

        private IExtension extensionObject;

        public CMD_PICKITEM_STATE_SC() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iState", DataFormat = DataFormat.TwosComplement)]
        public int iState
        {
            get { return _iState; }
            set { _iState = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iBaseID", DataFormat = DataFormat.TwosComplement)]
        public int iBaseID
        {
            get { return _iBaseID; }
            set { _iBaseID = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iBaseIDHandle", DataFormat = DataFormat.TwosComplement)]
        public int iBaseIDHandle
        {
            get { return _iBaseIDHandle; }
            set { _iBaseIDHandle = value; }
        }

        /// <summary>
        /// When 0, this field is omitted, and a message without tag 4 reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iTimeToPick", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTimeToPick
        {
            get { return _iTimeToPick; }
            set { _iTimeToPick = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Holds two required ints. For example, x = 3 and y = -2 encode as 0x08 0x03 for tag 1, then
    /// 0x10 followed by ten bytes for the sign-extended -2, thirteen bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"stTilePos")]
    [Serializable]
    public class stTilePos : IExtensible
    {
        private int _x;
        private int _y;

        private IExtension extensionObject;

        public stTilePos() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = DataFormat.TwosComplement)]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = DataFormat.TwosComplement)]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Holds one required bool and a list of stTilePos records.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_NOTIFY_BRICK_STATE_SC")]
    [Serializable]
    public class CMD_NOTIFY_BRICK_STATE_SC : IExtensible
    {
        /// <summary>
        /// Although the name starts with i, the field is a bool. It is written as a varint of 0 or
        /// 1, and because it is required, false is still sent.
        /// </summary>
        private bool _iDestroyOrCreate;
        /// <summary>
        /// This is a getter-only list created here, so it is never null. Reading into a reused
        /// instance appends to its contents.
        /// </summary>
        private readonly List<stTilePos> _tilePosList = new List<stTilePos>();

        private IExtension extensionObject;

        public CMD_NOTIFY_BRICK_STATE_SC() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iDestroyOrCreate", DataFormat = DataFormat.Default)]
        public bool iDestroyOrCreate
        {
            get { return _iDestroyOrCreate; }
            set { _iDestroyOrCreate = value; }
        }

        /// <summary>
        /// Each stTilePos is nested as its own length-delimited tag-2 record. Three positions
        /// therefore produce three tag-2 entries, read back in the same order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"tilePosList", DataFormat = DataFormat.Default)]
        public List<stTilePos> tilePosList
        {
            get { return _tilePosList; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Appears as the element type of both lstPlayerMap lists and as the single stPlayerMap in
    /// CMD_SAVE_PLAYER_DIY_MAP_CS. Its layout is the same in all three places.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"stPlayerDIYMap")]
    [Serializable]
    public class stPlayerDIYMap : IExtensible
    {
        private string _strMap;

        private int _iGameRule = default(int);

        private int _iCrystalID = default(int);

        private IExtension extensionObject;

        public stPlayerDIYMap() { }

        /// <summary>
        /// The map string is required, so it is written even when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strMap", DataFormat = DataFormat.Default)]
        public string strMap
        {
            get { return _strMap; }
            set { _strMap = value; }
        }

        /// <summary>
        /// Optional with a default of 0, so a rule of 0 is omitted and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iGameRule", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameRule
        {
            get { return _iGameRule; }
            set { _iGameRule = value; }
        }

        /// <summary>
        /// Optional in the same way. An absent tag 3 leaves iCrystalID at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iCrystalID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrystalID
        {
            get { return _iCrystalID; }
            set { _iCrystalID = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Element type of lstBlockCapacity in both storePlayerDIYMaps and CMD_QUERY_PLAYER_DIY_MAP_SC.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"stBlockCapacity")]
    [Serializable]
    public class stBlockCapacity : IExtensible
    {
        private int _iBlockID;
        private int _iMaxCount;

        /// <summary>
        /// Here iGameRule is optional, so 0 is dropped from the wire. In stUpgradeItem the same
        /// name is required at tag 2 and is always written.
        /// </summary>
        private int _iGameRule = default(int);

        private IExtension extensionObject;

        public stBlockCapacity() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iBlockID", DataFormat = DataFormat.TwosComplement)]
        public int iBlockID
        {
            get { return _iBlockID; }
            set { _iBlockID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iMaxCount", DataFormat = DataFormat.TwosComplement)]
        public int iMaxCount
        {
            get { return _iMaxCount; }
            set { _iMaxCount = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iGameRule", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameRule
        {
            get { return _iGameRule; }
            set { _iGameRule = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds two required ints followed by five optional ints at tags 3 to 7. If iBlockID is 7,
    /// iGameRule is 1 and the rest are 0, it serializes to just four bytes: 08 07 10 01.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"stUpgradeItem")]
    [Serializable]
    public class stUpgradeItem : IExtensible
    {
        private int _iBlockID;
        /// <summary>
        /// This field has no initializer but is required, so its value is always on the wire,
        /// including 0.
        /// </summary>
        private int _iGameRule;

        private int _posX = default(int);

        private int _posY = default(int);

        private int _iTotalTime = default(int);

        private int _iBeginTime = default(int);

        private int _iLeftTime = default(int);

        private IExtension extensionObject;

        public stUpgradeItem() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iBlockID", DataFormat = DataFormat.TwosComplement)]
        public int iBlockID
        {
            get { return _iBlockID; }
            set { _iBlockID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iGameRule", DataFormat = DataFormat.TwosComplement)]
        public int iGameRule
        {
            get { return _iGameRule; }
            set { _iGameRule = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"posX", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int posX
        {
            get { return _posX; }
            set { _posX = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"posY", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int posY
        {
            get { return _posY; }
            set { _posY = value; }
        }

        /// <summary>
        /// iTotalTime, iBeginTime and iLeftTime are stored independently. Nothing in this class
        /// derives one from another or keeps them consistent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iTotalTime", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTotalTime
        {
            get { return _iTotalTime; }
            set { _iTotalTime = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iBeginTime", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBeginTime
        {
            get { return _iBeginTime; }
            set { _iBeginTime = value; }
        }

        /// <summary>
        /// Like the other optional times, a left time of 0 is omitted and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iLeftTime", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iLeftTime
        {
            get { return _iLeftTime; }
            set { _iLeftTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds only an optional iGameRule. With a rule of 0 and no extensions, the whole message
    /// serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_PLAYER_DIY_MAP_CS")]
    [Serializable]
    public class CMD_QUERY_PLAYER_DIY_MAP_CS : IExtensible
    {

        private int _iGameRule = default(int);

        private IExtension extensionObject;

        public CMD_QUERY_PLAYER_DIY_MAP_CS() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iGameRule", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameRule
        {
            get { return _iGameRule; }
            set { _iGameRule = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Tags 1 to 3 match CMD_QUERY_PLAYER_DIY_MAP_SC, but from tag 4 on the two differ. Here tag 4
    /// is a repeated stUpgradeItem; there it is the int iGameRule, and a single upgradingItem sits
    /// at tag 5. Bytes of one type are therefore not interchangeable with the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"storePlayerDIYMaps")]
    [Serializable]
    public class storePlayerDIYMaps : IExtensible
    {
        /// <summary>
        /// This index is required. Nothing in this class checks it against the number of entries in
        /// lstPlayerMap.
        /// </summary>
        private int _iDefaultIndex;
        /// <summary>
        /// All three lists are readonly, getter-only and created at construction, so they are never
        /// null. Deserializing into a reused instance appends to each of them.
        /// </summary>
        private readonly List<stPlayerDIYMap> _lstPlayerMap = new List<stPlayerDIYMap>();
        private readonly List<stBlockCapacity> _lstBlockCapacity = new List<stBlockCapacity>();
        private readonly List<stUpgradeItem> _lstUpgradingItem = new List<stUpgradeItem>();

        /// <summary>
        /// Optional with a default of 0, so a version of 0 is never written and an absent tag 5
        /// reads as 0.
        /// </summary>
        private int _iVersion = default(int);
        private IExtension extensionObject;

        public storePlayerDIYMaps() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iDefaultIndex", DataFormat = DataFormat.TwosComplement)]
        public int iDefaultIndex
        {
            get { return _iDefaultIndex; }
            set { _iDefaultIndex = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name = @"lstPlayerMap", DataFormat = DataFormat.Default)]
        public List<stPlayerDIYMap> lstPlayerMap
        {
            get { return _lstPlayerMap; }
        }

        [global::ProtoBuf.ProtoMember(3, Name = @"lstBlockCapacity", DataFormat = DataFormat.Default)]
        public List<stBlockCapacity> lstBlockCapacity
        {
            get { return _lstBlockCapacity; }
        }

        /// <summary>
        /// Holds any number of upgrade items, whereas CMD_QUERY_PLAYER_DIY_MAP_SC carries at most
        /// one in upgradingItem.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"lstUpgradingItem", DataFormat = DataFormat.Default)]
        public List<stUpgradeItem> lstUpgradingItem
        {
            get { return _lstUpgradingItem; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iVersion", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iVersion
        {
            get { return _iVersion; }
            set { _iVersion = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Holds the required iDefaultIndex, two lists, and optional iGameRule, upgradingItem and
    /// iCrystalID.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_PLAYER_DIY_MAP_SC")]
    [Serializable]
    public class CMD_QUERY_PLAYER_DIY_MAP_SC : IExtensible
    {
        private int _iDefaultIndex;
        private readonly List<stPlayerDIYMap> _lstPlayerMap = new List<stPlayerDIYMap>();
        private readonly List<stBlockCapacity> _lstBlockCapacity = new List<stBlockCapacity>();

        private int _iGameRule = default(int);

        /// <summary>
        /// The null initializer matches DefaultValue(null). A null item omits tag 5, and a message
        /// without tag 5 leaves it null, so readers must check for null before use.
        /// </summary>
        private stUpgradeItem _upgradingItem = null;

        private int _iCrystalID = default(int);

        private IExtension extensionObject;

        public CMD_QUERY_PLAYER_DIY_MAP_SC() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iDefaultIndex", DataFormat = DataFormat.TwosComplement)]
        public int iDefaultIndex
        {
            get { return _iDefaultIndex; }
            set { _iDefaultIndex = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name = @"lstPlayerMap", DataFormat = DataFormat.Default)]
        public List<stPlayerDIYMap> lstPlayerMap
        {
            get { return _lstPlayerMap; }
        }

        [global::ProtoBuf.ProtoMember(3, Name = @"lstBlockCapacity", DataFormat = DataFormat.Default)]
        public List<stBlockCapacity> lstBlockCapacity
        {
            get { return _lstBlockCapacity; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iGameRule", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameRule
        {
            get { return _iGameRule; }
            set { _iGameRule = value; }
        }

        /// <summary>
        /// When set, the item is nested as one length-delimited record. Its own optional fields
        /// inside are still dropped when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"upgradingItem", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public stUpgradeItem upgradingItem
        {
            get { return _upgradingItem; }
            set { _upgradingItem = value; }
        }

        /// <summary>
        /// Optional with a default of 0, so a crystal ID of 0 is omitted and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iCrystalID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrystalID
        {
            get { return _iCrystalID; }
            set { _iCrystalID = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Holds a required index and a required nested stPlayerDIYMap.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_SAVE_PLAYER_DIY_MAP_CS")]
    [Serializable]
    public class CMD_SAVE_PLAYER_DIY_MAP_CS : IExtensible
    {
        private int _iIndex;
        /// <summary>
        /// Starts null. Nothing in this class creates a stPlayerDIYMap for it.
        /// </summary>
        private stPlayerDIYMap _stPlayerMap;

        private IExtension extensionObject;

        public CMD_SAVE_PLAYER_DIY_MAP_CS() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iIndex", DataFormat = DataFormat.TwosComplement)]
        public int iIndex
        {
            get { return _iIndex; }
            set { _iIndex = value; }
        }

        /// <summary>
        /// The whole map object is written under tag 2 as one length-delimited record. The map's
        /// required strMap is always present inside it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"stPlayerMap", DataFormat = DataFormat.Default)]
        public stPlayerDIYMap stPlayerMap
        {
            get { return _stPlayerMap; }
            set { _stPlayerMap = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Holds only iResult. Because it is required, a result of 0 still serializes to the two bytes
    /// 08 00 instead of an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_SAVE_PLAYER_DIY_MAP_SC")]
    [Serializable]
    public class CMD_SAVE_PLAYER_DIY_MAP_SC : IExtensible
    {
        private int _iResult;

        private IExtension extensionObject;

        public CMD_SAVE_PLAYER_DIY_MAP_SC() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Holds a required iActiveIndex at tag 1 and an optional iGameRule at tag 2, which is omitted
    /// when 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_ACTIVE_PLAYER_DIY_MAP_CS")]
    [Serializable]
    public class CMD_ACTIVE_PLAYER_DIY_MAP_CS : IExtensible
    {
        private int _iActiveIndex;

        private int _iGameRule = default(int);

        private IExtension extensionObject;

        public CMD_ACTIVE_PLAYER_DIY_MAP_CS() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iActiveIndex", DataFormat = DataFormat.TwosComplement)]
        public int iActiveIndex
        {
            get { return _iActiveIndex; }
            set { _iActiveIndex = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iGameRule", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameRule
        {
            get { return _iGameRule; }
            set { _iGameRule = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Here iActiveIndex sits at tag 2 and iResult at tag 1, while the request type puts
    /// iActiveIndex at tag 1. The same numbers map to different members in the two types.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CMD_ACTIVE_PLAYER_DIY_MAP_SC")]
    [Serializable]
    public class CMD_ACTIVE_PLAYER_DIY_MAP_SC : IExtensible
    {
        private int _iResult;
        private int _iActiveIndex;

        /// <summary>
        /// Optional with a default of 0, so a rule of 0 is absent from the wire and reads back as
        /// 0.
        /// </summary>
        private int _iGameRule = default(int);
        private IExtension extensionObject;

        public CMD_ACTIVE_PLAYER_DIY_MAP_SC() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iActiveIndex", DataFormat = DataFormat.TwosComplement)]
        public int iActiveIndex
        {
            get { return _iActiveIndex; }
            set { _iActiveIndex = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iGameRule", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameRule
        {
            get { return _iGameRule; }
            set { _iGameRule = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
