// 打包网络协议文件，方便 三方sdk升级

namespace GSProto
{
     /*房间相关*/

    //队长创建房间
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_CREATE_ROOM_SC")]
    public class CMD_CREATE_ROOM_SC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The reply to room creation has exactly one required field, iResult. The other eleven
        /// fields are optional and are left off the wire when they hold their default. A receiver
        /// therefore reads 0, an empty string or null for anything the sender did not set.
        /// </summary>
        private int _iResult;
        private int _iRoomID;
        private int _iPassWD;
        /// <summary>
        /// Starts as string.Empty so that it matches DefaultValue(""). An unset name is not
        /// written, and reading a message without field 4 still leaves an empty string here, not
        /// null.
        /// </summary>
        private string _strRoomName = string.Empty;
        private int _iRule;
        /// <summary>
        /// This nested message defaults to null and is then omitted from the wire. Code that reads
        /// a CMD_CREATE_ROOM_SC must check ownerData for null before using any of its members.
        /// </summary>
        private RoomMember _ownerData;
        private int _iLeftSecond;
        private bool _bRequirePassWD;
        private int _iMapID;
        private int _iRoomType;
        /// <summary>
        /// The explicit default(int) is the same zero the field would get anyway. It keeps the
        /// starting value equal to the declared DefaultValue, so an untouched field is not
        /// serialized.
        /// </summary>
        private int _iGameSecondType = default(int);
        private int _iGameThirdType = default(int);
        /// <summary>
        /// IsRequired makes field 1 be written even when iResult is 0. Without it, a zero result
        /// would be dropped the same way the optional fields below are.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A small non-negative value such as 5
        /// takes one byte after the key. A negative value such as -1 is sign-extended to 64 bits
        /// and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoomID
        {
            get { return _iRoomID; }
            set { _iRoomID = value; }
        }
        /// <summary>
        /// Optional like iRoomID. A value of 0 is not written, so on the receiving side a 0 looks
        /// the same as a field that was never sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iPassWD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iPassWD
        {
            get { return _iPassWD; }
            set { _iPassWD = value; }
        }
        /// <summary>
        /// DataFormat.Default on a string means length-prefixed UTF-8. Only a non-empty name costs
        /// bytes: the key, a length varint and the text.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strRoomName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string strRoomName
        {
            get { return _strRoomName; }
            set { _strRoomName = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRule
        {
            get { return _iRule; }
            set { _iRule = value; }
        }
        /// <summary>
        /// Field 6 holds a length-delimited RoomMember. Whenever ownerData is present, the required
        /// fields declared in RoomMember apply inside it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ownerData", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public RoomMember ownerData
        {
            get { return _ownerData; }
            set { _ownerData = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iLeftSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iLeftSecond
        {
            get { return _iLeftSecond; }
            set { _iLeftSecond = value; }
        }
        /// <summary>
        /// A bool with DataFormat.Default is written as a varint 0 or 1. Because false equals the
        /// default, false is omitted and only true reaches the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"bRequirePassWD", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bRequirePassWD
        {
            get { return _bRequirePassWD; }
            set { _bRequirePassWD = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iMapID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iMapID
        {
            get { return _iMapID; }
            set { _iMapID = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iRoomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoomType
        {
            get { return _iRoomType; }
            set { _iRoomType = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"iGameSecondType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameSecondType
        {
            get { return _iGameSecondType; }
            set { _iGameSecondType = value; }
        }
        /// <summary>
        /// Fields are identified on the wire by tag number, not by property name, so renumbering
        /// any member breaks existing peers. The key for field 12 as a varint is (12 &lt;&lt; 3) |
        /// 0 = 96, which fits in one byte; tags from 16 up need a two-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"iGameThirdType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameThirdType
        {
            get { return _iGameThirdType; }
            set { _iGameThirdType = value; }
        }
        /// <summary>
        /// Holds any fields read from the wire that have no matching member in this class. They are
        /// kept across a read and rewrite of the message instead of being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net's Extensible helper. When createIfMissing is false it may
        /// return null if nothing unknown was stored. When it is true, it creates the holder in
        /// extensionObject on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //玩家申请加入某个房间
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_JOIN_ROOM_CS")]
    public class CMD_JOIN_ROOM_CS : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The join request always carries iRoomID, because field 1 is required. iPassWD is
        /// optional and is left out when it is 0.
        /// </summary>
        private int _iRoomID;
        private int _iPassWD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iRoomID
        {
            get { return _iRoomID; }
            set { _iRoomID = value; }
        }
        /// <summary>
        /// Because 0 is the declared default, sending 0 and sending nothing arrive as the same
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iPassWD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iPassWD
        {
            get { return _iPassWD; }
            set { _iPassWD = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //! ---------------------- 房主主动查询状态
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_ROOM_CS")]
    public class CMD_QUERY_ROOM_CS : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only field is required, so even a room id of 0 gives a two-byte body: key 0x08
        /// (field 1, varint) followed by the varint 0.
        /// </summary>
        private int _iRoomID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iRoomID
        {
            get { return _iRoomID; }
            set { _iRoomID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_MOBILE_AD_EVENT_CS")]
    public class CMD_MOBILE_AD_EVENT_CS : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The single required int is written on every serialization. Extra fields a peer adds
        /// under new tags land in the extension holder below.
        /// </summary>
        private int _iEventId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iEventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iEventId
        {
            get { return _iEventId; }
            set { _iEventId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    //房间成员的信息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoomMember")]
    public class RoomMember : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// RoomMember is nested inside several messages in this namespace. Fields 1 to 4 are
        /// required and written every time. Fields 5 to 12 are optional ints that are omitted when
        /// they are 0.
        /// </summary>
        private int _iMemberID;
        /// <summary>
        /// This field is required but starts as null rather than string.Empty, so a new RoomMember
        /// has no name until one is assigned.
        /// </summary>
        private string _strName;
        /// <summary>
        /// A required nested message, written length-delimited under tag 3 each time a RoomMember
        /// is serialized.
        /// </summary>
        private AccountSegment _segmentInfo;
        private bool _bOwner;
        /// <summary>
        /// This field and the seven after it start at zero to match their DefaultValue, so any that
        /// are never assigned add nothing to the encoded member.
        /// </summary>
        private int _iSide = default(int);
        private int _iTankID = default(int);
        private int _iTankSkinID = default(int);
        private int _iTankShellID = default(int);
        private int _iCups = default(int);
        private int _iHealthLv = default(int);
        private int _iCommonAttackLv = default(int);
        private int _iSuperSkillLv = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iMemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iMemberID
        {
            get { return _iMemberID; }
            set { _iMemberID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"segmentInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AccountSegment segmentInfo
        {
            get { return _segmentInfo; }
            set { _segmentInfo = value; }
        }
        /// <summary>
        /// Because bOwner is required, false is still written as a key plus a zero byte. By
        /// contrast, the optional bRequirePassWD in CMD_CREATE_ROOM_SC is dropped when false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"bOwner", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bOwner
        {
            get { return _bOwner; }
            set { _bOwner = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iSide
        {
            get { return _iSide; }
            set { _iSide = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iTankSkinID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iTankSkinID
        {
            get { return _iTankSkinID; }
            set { _iTankSkinID = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iTankShellID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iTankShellID
        {
            get { return _iTankShellID; }
            set { _iTankShellID = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iCups", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iCups
        {
            get { return _iCups; }
            set { _iCups = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iHealthLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iHealthLv
        {
            get { return _iHealthLv; }
            set { _iHealthLv = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"iCommonAttackLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iCommonAttackLv
        {
            get { return _iCommonAttackLv; }
            set { _iCommonAttackLv = value; }
        }
        /// <summary>
        /// Tags run 1 through 12 with no gaps. A new member needs an unused tag, so existing
        /// numbers keep their meaning for older peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"iSuperSkillLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iSuperSkillLv
        {
            get { return _iSuperSkillLv; }
            set { _iSuperSkillLv = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //! 同步房间信息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_JOIN_ROOM_SC")]
    public class CMD_JOIN_ROOM_SC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// iResult is required. Every other field in this message is optional or repeated, so a
        /// reply may carry only the result.
        /// </summary>
        private int _iResult;
        /// <summary>
        /// The list is created up front and is readonly. protobuf-net fills it through the getter
        /// by adding each element it reads, so the property has no setter and is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoomMember> _szMemberList = new global::System.Collections.Generic.List<RoomMember>();
        private RoomListItem _roomInfo;
        private int _iMemberID;
        private int _iGameThirdType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// This repeated field uses tag 3; tag 2 has no member in this class, so a field 2 read
        /// from the wire goes to the extension object. Each element is written as its own field-3
        /// entry, and an empty list writes nothing. Reading into an existing instance appends to
        /// the list rather than replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"szMemberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoomMember> szMemberList
        {
            get { return _szMemberList; }
        }
        /// <summary>
        /// A nested RoomListItem that is null when absent. Readers must check it before use, just
        /// as with ownerData in CMD_CREATE_ROOM_SC.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"roomInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public RoomListItem roomInfo
        {
            get { return _roomInfo; }
            set { _roomInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iMemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iMemberID
        {
            get { return _iMemberID; }
            set { _iMemberID = value; }
        }
        /// <summary>
        /// Same tag type and default as iGameThirdType in CMD_CREATE_ROOM_SC, but here it is field
        /// 6, not 12. Tags are numbered separately in each message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iGameThirdType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameThirdType
        {
            get { return _iGameThirdType; }
            set { _iGameThirdType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //! 其他人加入房间
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_ROOM_OTHERJOIN_SC")]
    public class CMD_ROOM_OTHERJOIN_SC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required nested message: newMember is written on every serialization, and its own
        /// required fields apply inside it.
        /// </summary>
        private RoomMember _newMember;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"newMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RoomMember newMember
        {
            get { return _newMember; }
            set { _newMember = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //! 房主开始游戏
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_ROOM_OPEN_SC")]
    public class CMD_ROOM_OPEN_SC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Fields are declared in a different order from their tags. Wire order follows the tag
        /// numbers, so szMemberList goes out first as field 1.
        /// </summary>
        private RoomListItem _roomInfo;
        private int _iSelfMemberID;
        /// <summary>
        /// Filled the same way as the list in CMD_JOIN_ROOM_SC, by appending through the getter.
        /// The instance is created once and cannot be swapped out.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoomMember> _szMemberList = new global::System.Collections.Generic.List<RoomMember>();
        private int _iPassWD;
        private int _iGameThirdType = default(int);
        /// <summary>
        /// Here the same list of RoomMember uses tag 1, whereas CMD_JOIN_ROOM_SC puts it at tag 3.
        /// Each message class must be decoded with its own contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"szMemberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoomMember> szMemberList
        {
            get { return _szMemberList; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"roomInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public RoomListItem roomInfo
        {
            get { return _roomInfo; }
            set { _roomInfo = value; }
        }
        /// <summary>
        /// Optional and 0 by default, so a member id of 0 is never written and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iSelfMemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iSelfMemberID
        {
            get { return _iSelfMemberID; }
            set { _iSelfMemberID = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iPassWD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iPassWD
        {
            get { return _iPassWD; }
            set { _iPassWD = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iGameThirdType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameThirdType
        {
            get { return _iGameThirdType; }
            set { _iGameThirdType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    //!------------------ 错误信息




    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_ERROR_MSG_SC")]
    public class CMD_ERROR_MSG_SC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The text is required and starts as null. iErrorCode is optional, so the text is the only
        /// field sure to be present on the wire.
        /// </summary>
        private string _strErrorMsg;
        private int _iErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strErrorMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strErrorMsg
        {
            get { return _strErrorMsg; }
            set { _strErrorMsg = value; }
        }
        /// <summary>
        /// An iErrorCode of 0 is not written, so the receiver cannot tell a code of 0 from a
        /// message that carried only text.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iErrorCode
        {
            get { return _iErrorCode; }
            set { _iErrorCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountMsSDK")]
    public class AccountMsSDK : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// strOpenID is a required string that starts as null. strAccessToken is optional and
        /// starts empty to match its DefaultValue.
        /// </summary>
        private string _strOpenID;
        /// <summary>
        /// Starting as string.Empty matches DefaultValue(""), so an empty token is omitted and
        /// reads back as empty, not null.
        /// </summary>
        private string _strAccessToken = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strOpenID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strOpenID
        {
            get { return _strOpenID; }
            set { _strOpenID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strAccessToken", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string strAccessToken
        {
            get { return _strAccessToken; }
            set { _strAccessToken = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountGoogle")]
    public class AccountGoogle : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout as AccountMsSDK: a required identifier string at field 1 and an optional
        /// string at field 2 that is omitted when empty.
        /// </summary>
        private string _strID;
        /// <summary>
        /// An empty value is not written; any non-empty value is sent length-prefixed under tag 2.
        /// </summary>
        private string _strIDToken = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strID
        {
            get { return _strID; }
            set { _strID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strIDToken", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string strIDToken
        {
            get { return _strIDToken; }
            set { _strIDToken = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountGameCenter")]
    public class AccountGameCenter : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout again: required field 1 and optional field 2 with an empty-string default.
        /// </summary>
        private string _strPlayerID;
        private string _strAccessToken = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strPlayerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strPlayerID
        {
            get { return _strPlayerID; }
            set { _strPlayerID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strAccessToken", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string strAccessToken
        {
            get { return _strAccessToken; }
            set { _strAccessToken = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountYouJiu")]
    public class AccountYouJiu : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields are optional and start empty, matching their defaults. A freshly made
        /// AccountYouJiu therefore serializes to zero bytes until a value is set.
        /// </summary>
        private string _strToken = string.Empty;
        private string _strUDID = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strToken", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string strToken
        {
            get { return _strToken; }
            set { _strToken = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strUDID", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string strUDID
        {
            get { return _strUDID; }
            set { _strUDID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountUC")]
    public class AccountUC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A single required string that starts as null and is always written under tag 1.
        /// </summary>
        private string _sid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountMI")]
    public class AccountMI : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both strings are required and start as null, so each is written under its tag on every
        /// serialization.
        /// </summary>
        private string _strUUID;
        private string _strSession;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUUID
        {
            get { return _strUUID; }
            set { _strUUID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strSession", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSession
        {
            get { return _strSession; }
            set { _strSession = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountOppo")]
    public class AccountOppo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Two required strings with no initializers: both start as null and are written under tags
        /// 1 and 2.
        /// </summary>
        private string _ssoid;
        private string _strToken;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ssoid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ssoid
        {
            get { return _ssoid; }
            set { _ssoid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strToken
        {
            get { return _strToken; }
            set { _strToken = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountCustom")]
    public class AccountCustom : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Three required strings with no initializers, written under tags 1 to 3 in tag order
        /// whenever the message is serialized.
        /// </summary>
        private string _channelKey;
        private string _userSid;
        private string _userToken;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"channelKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string channelKey
        {
            get { return _channelKey; }
            set { _channelKey = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"userSid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userSid
        {
            get { return _userSid; }
            set { _userSid = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"userToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userToken
        {
            get { return _userToken; }
            set { _userToken = value; }
        }
        /// <summary>
        /// The same unknown-field holder as in the other messages. It keeps fields beyond tag 3
        /// that a peer may send, so they survive a read and rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
