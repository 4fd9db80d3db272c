/*
 * Declares the protobuf-net message contracts in this namespace, each a class whose private
 * backing fields sit behind properties tagged with wire field numbers. ProtoBuf serialization
 * reads and writes those numbered properties. Required scalars are written even when zero, and
 * optional ones are skipped when they equal their declared default. List properties have no
 * setter, so decoding fills the list created with the object. GoodInfo and StoreItem are nested
 * inside the shop and store-list replies, and three replies reuse AwardUnit lists. Each class
 * keeps an extension slot so that unrecognized fields can be carried through a decode and
 * re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GSProto
{
    [ProtoContract(Name = @"CMD_QUERY_SIGNIN_CS")]
    [Serializable]
    public partial class CMD_QUERY_SIGNIN_CS : IExtensible
    {
        /// <summary>
        /// Required, so protobuf-net writes it even when it holds 0; field 1 with varint wire type
        /// gives the key byte 0x08.
        /// </summary>
        private int _iFrom;
        /// <summary>
        /// TwosComplement is plain varint encoding: 5 takes one byte and 300 takes two, but a
        /// negative int is sign-extended to 64 bits, so -1 costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"iFrom", DataFormat = DataFormat.TwosComplement)]
        public int iFrom
        {
            // Plain pass-through accessors with no range check, so any int, negative included, is
            // accepted and sent.
            get { return _iFrom; }
            set { _iFrom = value; }
        }
        /// <summary>
        /// Holds fields whose numbers this contract does not declare, so a message decoded from a
        /// wider schema can be re-encoded without dropping them; it stays null until something asks
        /// for it.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Explicit interface implementation keeps this off the public surface. It passes the field
        /// by ref so the Extensible helper can allocate it lazily when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"CMD_ADD_EXP_SC")]
    [Serializable]
    public partial class CMD_ADD_EXP_SC : IExtensible
    {
        /// <summary>
        /// All five fields of this message are required, so a zero handle, zero experience or false
        /// flag still goes on the wire rather than being skipped.
        /// </summary>
        private int _entityHandle;
        [ProtoMember(1, IsRequired = true, Name = @"entityHandle", DataFormat = DataFormat.TwosComplement)]
        public int entityHandle
        {
            get { return _entityHandle; }
            set { _entityHandle = value; }
        }
        /// <summary>
        /// Nothing in this class relates iAddExp to iCurExp or iCurLevel; keeping the three
        /// consistent is left to whoever fills the message.
        /// </summary>
        private int _iAddExp;
        [ProtoMember(2, IsRequired = true, Name = @"iAddExp", DataFormat = DataFormat.TwosComplement)]
        public int iAddExp
        {
            get { return _iAddExp; }
            set { _iAddExp = value; }
        }
        private bool _bLevelChg;
        /// <summary>
        /// Bools in Default format travel as a one-byte varint 0 or 1 after the key 0x18 (field 3,
        /// wire type 0), two bytes in total.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"bLevelChg", DataFormat = DataFormat.Default)]
        public bool bLevelChg
        {
            get { return _bLevelChg; }
            set { _bLevelChg = value; }
        }
        /// <summary>
        /// Field 4 here, while CMD_DROP_LEVEL_SC uses 2 for its iCurLevel; protobuf matches by
        /// number, not name, so the two messages cannot be decoded as each other.
        /// </summary>
        private int _iCurLevel;
        [ProtoMember(4, IsRequired = true, Name = @"iCurLevel", DataFormat = DataFormat.TwosComplement)]
        public int iCurLevel
        {
            get { return _iCurLevel; }
            set { _iCurLevel = value; }
        }
        private int _iCurExp;
        [ProtoMember(5, IsRequired = true, Name = @"iCurExp", DataFormat = DataFormat.TwosComplement)]
        public int iCurExp
        {
            get { return _iCurExp; }
            set { _iCurExp = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"CMD_DROP_LEVEL_SC")]
    [Serializable]
    public partial class CMD_DROP_LEVEL_SC : IExtensible
    {
        /// <summary>
        /// Same field names as in CMD_ADD_EXP_SC but renumbered 1 to 3, without the gain and
        /// level-change flag.
        /// </summary>
        private int _entityHandle;
        [ProtoMember(1, IsRequired = true, Name = @"entityHandle", DataFormat = DataFormat.TwosComplement)]
        public int entityHandle
        {
            get { return _entityHandle; }
            set { _entityHandle = value; }
        }
        private int _iCurLevel;
        [ProtoMember(2, IsRequired = true, Name = @"iCurLevel", DataFormat = DataFormat.TwosComplement)]
        public int iCurLevel
        {
            get { return _iCurLevel; }
            set { _iCurLevel = value; }
        }
        private int _iCurExp;
        [ProtoMember(3, IsRequired = true, Name = @"iCurExp", DataFormat = DataFormat.TwosComplement)]
        public int iCurExp
        {
            get { return _iCurExp; }
            set { _iCurExp = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"CMD_CDKEY_COVERT_CS")]
    [Serializable]
    public partial class CMD_CDKEY_COVERT_CS : IExtensible
    {
        /// <summary>
        /// Required string, written length-delimited as UTF-8 with key 0x0A; for example "AB12"
        /// encodes as 0A 04 41 42 31 32.
        /// </summary>
        private string _strCDKey;
        [ProtoMember(1, IsRequired = true, Name = @"strCDKey", DataFormat = DataFormat.Default)]
        public string strCDKey
        {
            get { return _strCDKey; }
            set { _strCDKey = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_CDKEY_COVERT_SC")]
    [Serializable]
    public partial class CMD_CDKEY_COVERT_SC : IExtensible
    {
        /// <summary>
        /// Readonly with a getter-only property, so protobuf-net adds decoded entries into this
        /// instance; decoding into an object that already holds entries appends rather than
        /// replaces.
        /// </summary>
        private readonly List<AwardUnit> _szAwardList = new List<AwardUnit>();
        /// <summary>
        /// Repeated and not packed: each element is written as its own length-delimited nested
        /// message under key 0x0A, and an empty list writes no bytes at all.
        /// </summary>
        [ProtoMember(1, Name = @"szAwardList", DataFormat = DataFormat.Default)]
        public List<AwardUnit> szAwardList
        {
            // Returns the same list every call; callers fill it in place before serializing.
            get { return _szAwardList; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"GoodInfo")]
    [Serializable]
    public partial class GoodInfo : IExtensible
    {
        /// <summary>
        /// Required field 1; with bIsNew it is always present, while the two later fields of this
        /// message are optional.
        /// </summary>
        private int _iId;
        [ProtoMember(1, IsRequired = true, Name = @"iId", DataFormat = DataFormat.TwosComplement)]
        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }
        private bool _bIsNew;
        [ProtoMember(2, IsRequired = true, Name = @"bIsNew", DataFormat = DataFormat.Default)]
        public bool bIsNew
        {
            get { return _bIsNew; }
            set { _bIsNew = value; }
        }
        /// <summary>
        /// Optional with a default of 0: a 0 discount is omitted on write and an absent field
        /// decodes back to 0, so a sent 0 and an unset value look the same.
        /// </summary>
        private float _discount = default(float);
        /// <summary>
        /// FixedSize for a float is the 4-byte little-endian fixed32 encoding; the key is (3
        /// &lt;&lt; 3) | 5 = 0x1D, so the field costs five bytes whenever it is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"discount", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
        public float discount
        {
            get { return _discount; }
            set { _discount = value; }
        }
        /// <summary>
        /// Optional int with default 0, so a 0 is never sent and the initializer supplies 0 when
        /// the field is missing.
        /// </summary>
        private int _iRemaindSec = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iRemaindSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRemaindSec
        {
            get { return _iRemaindSec; }
            set { _iRemaindSec = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_QUERY_SHOP_SC")]
    [Serializable]
    public partial class CMD_QUERY_SHOP_SC : IExtensible
    {
        /// <summary>
        /// Field 1 in both this reply and CMD_QUERY_SHOP_CS, which carries nothing else.
        /// </summary>
        private int _iType;
        [ProtoMember(1, IsRequired = true, Name = @"iType", DataFormat = DataFormat.TwosComplement)]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        /// <summary>
        /// Field 2 gives key 0x12 per element; each GoodInfo is encoded as its own length-prefixed
        /// nested message.
        /// </summary>
        private readonly List<GoodInfo> _szGoodList = new List<GoodInfo>();
        [ProtoMember(2, Name = @"szGoodList", DataFormat = DataFormat.Default)]
        public List<GoodInfo> szGoodList
        {
            get { return _szGoodList; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_QUERY_SHOP_CS")]
    [Serializable]
    public partial class CMD_QUERY_SHOP_CS : IExtensible
    {
        /// <summary>
        /// The only field of this request; being required, a 0 value is still written.
        /// </summary>
        private int _iType;
        [ProtoMember(1, IsRequired = true, Name = @"iType", DataFormat = DataFormat.TwosComplement)]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"StoreItem")]
    [Serializable]
    public partial class StoreItem : IExtensible
    {
        /// <summary>
        /// Required string field 1 of each store entry.
        /// </summary>
        private string _strProductID;
        [ProtoMember(1, IsRequired = true, Name = @"strProductID", DataFormat = DataFormat.Default)]
        public string strProductID
        {
            get { return _strProductID; }
            set { _strProductID = value; }
        }
        /// <summary>
        /// price, currentPrice and discount are all required floats, so each costs five bytes (key
        /// plus fixed32) even at 0. This differs from GoodInfo.discount, which is optional and
        /// omitted at 0.
        /// </summary>
        private float _price;
        [ProtoMember(2, IsRequired = true, Name = @"price", DataFormat = DataFormat.FixedSize)]
        public float price
        {
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// No code here derives currentPrice from price and discount; the three values are carried
        /// exactly as set.
        /// </summary>
        private float _currentPrice;
        [ProtoMember(3, IsRequired = true, Name = @"currentPrice", DataFormat = DataFormat.FixedSize)]
        public float currentPrice
        {
            get { return _currentPrice; }
            set { _currentPrice = value; }
        }
        private float _discount;
        [ProtoMember(4, IsRequired = true, Name = @"discount", DataFormat = DataFormat.FixedSize)]
        public float discount
        {
            get { return _discount; }
            set { _discount = value; }
        }
        /// <summary>
        /// Optional from field 5 on: iType and iRemaindSec are skipped when 0 and decode as 0 when
        /// absent.
        /// </summary>
        private int _iType = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        private int _iRemaindSec = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iRemaindSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRemaindSec
        {
            get { return _iRemaindSec; }
            set { _iRemaindSec = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_QUERY_STORELIST_SC")]
    [Serializable]
    public partial class CMD_QUERY_STORELIST_SC : IExtensible
    {
        /// <summary>
        /// Repeated StoreItem entries under key 0x0A; an empty list encodes as zero bytes, and
        /// decoding into an existing instance appends.
        /// </summary>
        private readonly List<StoreItem> _szStoreList = new List<StoreItem>();
        [ProtoMember(1, Name = @"szStoreList", DataFormat = DataFormat.Default)]
        public List<StoreItem> szStoreList
        {
            get { return _szStoreList; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_QUERY_SIGNIN_SC")]
    [Serializable]
    public partial class CMD_QUERY_SIGNIN_SC : IExtensible
    {
        /// <summary>
        /// The three leading fields are required and written even when zero or false.
        /// </summary>
        private int _iCurMonth;
        [ProtoMember(1, IsRequired = true, Name = @"iCurMonth", DataFormat = DataFormat.TwosComplement)]
        public int iCurMonth
        {
            get { return _iCurMonth; }
            set { _iCurMonth = value; }
        }
        private int _iAccSignIn;
        [ProtoMember(2, IsRequired = true, Name = @"iAccSignIn", DataFormat = DataFormat.TwosComplement)]
        public int iAccSignIn
        {
            get { return _iAccSignIn; }
            set { _iAccSignIn = value; }
        }
        private bool _bCanGetAward;
        [ProtoMember(3, IsRequired = true, Name = @"bCanGetAward", DataFormat = DataFormat.Default)]
        public bool bCanGetAward
        {
            get { return _bCanGetAward; }
            set { _bCanGetAward = value; }
        }
        /// <summary>
        /// iFrom is optional field 4 here, but required field 1 in CMD_QUERY_SIGNIN_CS; a 0 is
        /// dropped in this message and sent in the other.
        /// </summary>
        private int _iFrom = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iFrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iFrom
        {
            get { return _iFrom; }
            set { _iFrom = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_SIGNIN_GETAWARD_SC")]
    [Serializable]
    public partial class CMD_SIGNIN_GETAWARD_SC : IExtensible
    {
        /// <summary>
        /// The backing field and the Name in the attribute carry the same spelling; Name sets the
        /// schema name, while encoding uses only the number 1.
        /// </summary>
        private readonly List<AwardUnit> _szAwadList = new List<AwardUnit>();
        [ProtoMember(1, Name = @"szAwadList", DataFormat = DataFormat.Default)]
        public List<AwardUnit> szAwadList
        {
            get { return _szAwadList; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_SET_PLAYERCOUNTRY_SC")]
    [Serializable]
    public partial class CMD_SET_PLAYERCOUNTRY_SC : IExtensible
    {
        /// <summary>
        /// Required field 1; the country string that follows is required too.
        /// </summary>
        private int _iEntityHandle;
        [ProtoMember(1, IsRequired = true, Name = @"iEntityHandle", DataFormat = DataFormat.TwosComplement)]
        public int iEntityHandle
        {
            get { return _iEntityHandle; }
            set { _iEntityHandle = value; }
        }
        private string _strCountry;
        [ProtoMember(2, IsRequired = true, Name = @"strCountry", DataFormat = DataFormat.Default)]
        public string strCountry
        {
            get { return _strCountry; }
            set { _strCountry = value; }
        }
        /// <summary>
        /// The initializer matches DefaultValue(""), so an empty region is omitted on write and a
        /// missing region decodes as an empty string, not null. If the two disagreed, a value
        /// skipped as default would come back as the initializer.
        /// </summary>
        private string _strRegion = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strRegion", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string strRegion
        {
            get { return _strRegion; }
            set { _strRegion = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }



    [ProtoContract(Name = @"CMD_BECURE_SC")]
    [Serializable]
    public partial class CMD_BECURE_SC : IExtensible
    {
        /// <summary>
        /// Three required ints; as with every TwosComplement int in this namespace, a negative
        /// value costs ten bytes on the wire.
        /// </summary>
        private int _hBeCureEntity;
        [ProtoMember(1, IsRequired = true, Name = @"hBeCureEntity", DataFormat = DataFormat.TwosComplement)]
        public int hBeCureEntity
        {
            get { return _hBeCureEntity; }
            set { _hBeCureEntity = value; }
        }
        private int _iBeCureHpVal;
        [ProtoMember(2, IsRequired = true, Name = @"iBeCureHpVal", DataFormat = DataFormat.TwosComplement)]
        public int iBeCureHpVal
        {
            get { return _iBeCureHpVal; }
            set { _iBeCureHpVal = value; }
        }
        /// <summary>
        /// Carried independently of iBeCureHpVal; nothing in this class checks that the two agree.
        /// </summary>
        private int _iCurHp;
        [ProtoMember(3, IsRequired = true, Name = @"iCurHp", DataFormat = DataFormat.TwosComplement)]
        public int iCurHp
        {
            get { return _iCurHp; }
            set { _iCurHp = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_GUIDE_STEP_CS")]
    [Serializable]
    public partial class CMD_GUIDE_STEP_CS : IExtensible
    {
        /// <summary>
        /// Required step number, written even when 0.
        /// </summary>
        private int _iStep;
        [ProtoMember(1, IsRequired = true, Name = @"iStep", DataFormat = DataFormat.TwosComplement)]
        public int iStep
        {
            get { return _iStep; }
            set { _iStep = value; }
        }
        /// <summary>
        /// pointList (field 2) and moveTargetList (field 3) are separate repeated fields; nothing
        /// pairs their entries, and their counts may differ.
        /// </summary>
        private readonly List<PBVector3> _pointList = new List<PBVector3>();
        [ProtoMember(2, Name = @"pointList", DataFormat = DataFormat.Default)]
        public List<PBVector3> pointList
        {
            get { return _pointList; }
        }
        /// <summary>
        /// Getter-only like pointList, so decoding appends into this list and callers add entries
        /// to it directly.
        /// </summary>
        private readonly List<PBVector3> _moveTargetList = new List<PBVector3>();
        [ProtoMember(3, Name = @"moveTargetList", DataFormat = DataFormat.Default)]
        public List<PBVector3> moveTargetList
        {
            get { return _moveTargetList; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_FINISH_NEW_GUIDE_SC")]
    [Serializable]
    public partial class CMD_FINISH_NEW_GUIDE_SC : IExtensible
    {
        /// <summary>
        /// Required single-field message: a 0 value still yields a two-byte body (key 0x08 then
        /// 0x00).
        /// </summary>
        private int _iGameLeftTime;
        [ProtoMember(1, IsRequired = true, Name = @"iGameLeftTime", DataFormat = DataFormat.TwosComplement)]
        public int iGameLeftTime
        {
            get { return _iGameLeftTime; }
            set { _iGameLeftTime = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_QUERY_SEVEN_DAYAWARD_CS")]
    [Serializable]
    public partial class CMD_QUERY_SEVEN_DAYAWARD_CS : IExtensible
    {
        /// <summary>
        /// Required bool, so false is sent as 0 instead of being skipped.
        /// </summary>
        private bool _bIsClickQuery;
        [ProtoMember(1, IsRequired = true, Name = @"bIsClickQuery", DataFormat = DataFormat.Default)]
        public bool bIsClickQuery
        {
            get { return _bIsClickQuery; }
            set { _bIsClickQuery = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_QUERY_SEVEN_DAYAWARD_SC")]
    [Serializable]
    public partial class CMD_QUERY_SEVEN_DAYAWARD_SC : IExtensible
    {
        /// <summary>
        /// Same number and type as the request's field 1, so its value can be copied straight
        /// across.
        /// </summary>
        private bool _bIsClickQuery;
        [ProtoMember(1, IsRequired = true, Name = @"bIsClickQuery", DataFormat = DataFormat.Default)]
        public bool bIsClickQuery
        {
            get { return _bIsClickQuery; }
            set { _bIsClickQuery = value; }
        }
        /// <summary>
        /// Optional with default false: false is omitted, and a missing field decodes as false.
        /// </summary>
        private bool _bHaveBtn = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bHaveBtn", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bHaveBtn
        {
            get { return _bHaveBtn; }
            set { _bHaveBtn = value; }
        }
        /// <summary>
        /// Optional int; 0 is never written.
        /// </summary>
        private int _iHaveLoginDays = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iHaveLoginDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iHaveLoginDays
        {
            get { return _iHaveLoginDays; }
            set { _iHaveLoginDays = value; }
        }
        /// <summary>
        /// Repeated ints, not packed: each element is written as key 0x20 followed by its varint,
        /// so the list [1, 2, 3] encodes as 20 01 20 02 20 03, six bytes.
        /// </summary>
        private readonly List<int> _szHaveGetAwardList = new List<int>();
        [ProtoMember(4, Name = @"szHaveGetAwardList", DataFormat = DataFormat.TwosComplement)]
        public List<int> szHaveGetAwardList
        {
            get { return _szHaveGetAwardList; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_SEVEN_DAYAWARD_GETAWARD_CS")]
    [Serializable]
    public partial class CMD_SEVEN_DAYAWARD_GETAWARD_CS : IExtensible
    {
        /// <summary>
        /// Required int; this class puts no range on the value it carries.
        /// </summary>
        private int _iGetAwardDay;
        [ProtoMember(1, IsRequired = true, Name = @"iGetAwardDay", DataFormat = DataFormat.TwosComplement)]
        public int iGetAwardDay
        {
            get { return _iGetAwardDay; }
            set { _iGetAwardDay = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_SEVEN_DAYAWARD_GETAWARD_SC")]
    [Serializable]
    public partial class CMD_SEVEN_DAYAWARD_GETAWARD_SC : IExtensible
    {
        /// <summary>
        /// Same shape and field number as the AwardUnit list in CMD_CDKEY_COVERT_SC.
        /// </summary>
        private readonly List<AwardUnit> _szAwardList = new List<AwardUnit>();
        [ProtoMember(1, Name = @"szAwardList", DataFormat = DataFormat.Default)]
        public List<AwardUnit> szAwardList
        {
            get { return _szAwardList; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_CREATE_CUSTOMER_CHAMPIONSHIP_CS")]
    [Serializable]
    public partial class CMD_CREATE_CUSTOMER_CHAMPIONSHIP_CS : IExtensible
    {
        /// <summary>
        /// All four fields are required, so each string needs a value when the message is written.
        /// </summary>
        private string _strName;
        [ProtoMember(1, IsRequired = true, Name = @"strName", DataFormat = DataFormat.Default)]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        private string _strDescribe;
        [ProtoMember(2, IsRequired = true, Name = @"strDescribe", DataFormat = DataFormat.Default)]
        public string strDescribe
        {
            get { return _strDescribe; }
            set { _strDescribe = value; }
        }
        /// <summary>
        /// strKey is field 3 here but field 5 in the reply, so the two messages share a name and
        /// not a wire position.
        /// </summary>
        private string _strKey;
        [ProtoMember(3, IsRequired = true, Name = @"strKey", DataFormat = DataFormat.Default)]
        public string strKey
        {
            get { return _strKey; }
            set { _strKey = value; }
        }
        private int _iId;
        [ProtoMember(4, IsRequired = true, Name = @"iId", DataFormat = DataFormat.TwosComplement)]
        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_CREATE_CUSTOMER_CHAMPIONSHIP_SC")]
    [Serializable]
    public partial class CMD_CREATE_CUSTOMER_CHAMPIONSHIP_SC : IExtensible
    {
        /// <summary>
        /// All five reply fields are required; iResult and the rest are written even when zero.
        /// </summary>
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private string _strName;
        [ProtoMember(2, IsRequired = true, Name = @"strName", DataFormat = DataFormat.Default)]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        /// <summary>
        /// iScale and iRoomId have no counterpart in the request; they exist only in this reply.
        /// </summary>
        private int _iScale;
        [ProtoMember(3, IsRequired = true, Name = @"iScale", DataFormat = DataFormat.TwosComplement)]
        public int iScale
        {
            get { return _iScale; }
            set { _iScale = value; }
        }
        private int _iRoomId;
        [ProtoMember(4, IsRequired = true, Name = @"iRoomId", DataFormat = DataFormat.TwosComplement)]
        public int iRoomId
        {
            get { return _iRoomId; }
            set { _iRoomId = value; }
        }
        private string _strKey;
        [ProtoMember(5, IsRequired = true, Name = @"strKey", DataFormat = DataFormat.Default)]
        public string strKey
        {
            get { return _strKey; }
            set { _strKey = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [ProtoContract(Name = @"CMD_QUERY_MONEY_SC")]
    [Serializable]
    public partial class CMD_QUERY_MONEY_SC : IExtensible
    {
        /// <summary>
        /// The only required field; the three balances after it are optional.
        /// </summary>
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// iGold, iDiamond and iKekeDou are each omitted when 0 and read back as 0 when absent, so
        /// an empty reply still decodes to a full set of zero balances.
        /// </summary>
        private int _iGold = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iGold
        {
            get { return _iGold; }
            set { _iGold = value; }
        }
        private int _iDiamond = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iDiamond
        {
            get { return _iDiamond; }
            set { _iDiamond = value; }
        }
        private int _iKekeDou = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iKekeDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iKekeDou
        {
            get { return _iKekeDou; }
            set { _iKekeDou = value; }
        }
        /// <summary>
        /// As in every class here, this slot keeps undeclared fields for re-encoding.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
