/*
 * Defines the message classes that protobuf-net turns into protocol buffer bytes and back. Each
 * class is a plain property bag. The ProtoMember tag numbers fix each field's identity on the
 * wire. Fields marked IsRequired are written whatever their value, while optional fields carrying
 * DefaultValue are left out when they hold that default. Outer messages nest inner ones:
 * CMD_QUERY_FOLLOW_SC holds lists of NavUnit and RelationUnit, and CMD_QUERY_PLAYERINFO_SC holds
 * an ActorBaseInfo, so serializing an outer message walks into each inner one. Every class keeps
 * an IExtensible buffer so that fields it does not declare survive a read and a later rewrite.
 */
namespace GSProto
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// Element type of CMD_QUERY_FOLLOW_SC.szList. Tags 1 to 4, 7 and 9 are required, so the int
    /// ones among them are written even when 0. Tags 5, 6, 8 and 10 are optional with a default of
    /// 0, so a 0 there is not written and a reader gets 0 back. For those four fields, "absent" and
    /// "zero" cannot be told apart after a round trip.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RelationUnit")]
    public class RelationUnit : global::ProtoBuf.IExtensible
    {
        private int _iHeadId;

        /// <summary>
        /// TwosComplement writes the int as a varint of its two's-complement form. The key byte for
        /// tag 1 varint is (1&lt;&lt;3)|0 = 0x08. Values 0 to 127 then take one byte and 300 takes
        /// two. Any negative value takes ten bytes, because it is sign-extended to 64 bits before
        /// encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iHeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iHeadId
        {
            get { return this._iHeadId; }
            set { this._iHeadId = value; }
        }
        private string _strName;

        /// <summary>
        /// A string is a length-delimited field. The key for tag 2 is (2&lt;&lt;3)|2 = 0x12,
        /// followed by the UTF-8 byte count as a varint, then the bytes. For example, "abc" costs 1
        /// + 1 + 3 = 5 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strName
        {
            get { return this._strName; }
            set { this._strName = value; }
        }
        private int _iSex;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSex
        {
            get { return this._iSex; }
            set { this._iSex = value; }
        }
        private AccountSegment _accountSegmentInfo;

        /// <summary>
        /// The AccountSegment is written as a nested, length-prefixed message inside this one's
        /// body under tag 4. Its own field rules apply inside that nested body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"accountSegmentInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AccountSegment accountSegmentInfo
        {
            get { return this._accountSegmentInfo; }
            set { this._accountSegmentInfo = value; }
        }
        private int _iKill;

        /// <summary>
        /// Optional with DefaultValue(0). The serializer skips this field while it holds 0, and a
        /// reader that sees no tag 5 leaves the backing field at its initial 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iKill
        {
            get { return this._iKill; }
            set { this._iKill = value; }
        }
        private int _iDeath;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iDeath", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDeath
        {
            get { return this._iDeath; }
            set { this._iDeath = value; }
        }
        private int _iState;

        /// <summary>
        /// Required, unlike the optional ints around it, so tag 7 appears in every serialized
        /// RelationUnit even when iState is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iState
        {
            get { return this._iState; }
            set { this._iState = value; }
        }
        private int _iFollowCount;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iFollowCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFollowCount
        {
            get { return this._iFollowCount; }
            set { this._iFollowCount = value; }
        }
        private string _strUUID;

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUUID
        {
            get { return this._strUUID; }
            set { this._strUUID = value; }
        }
        private int _iRule;

        /// <summary>
        /// Tag 10 is the highest tag in this class. Every tag up to 15 still fits its key in a
        /// single byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRule
        {
            get { return this._iRule; }
            set { this._iRule = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. It stays null
        /// until the serializer asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this through IExtensible when it meets an unknown tag while reading,
        /// passing createIfMissing true so Extensible.GetExtensionObject allocates into the ref
        /// field. Called with false, it returns the existing buffer or null. Because the
        /// implementation is explicit, it is reachable only through an IExtensible reference.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Element type of CMD_QUERY_FOLLOW_SC.szNavList, made of two required ints. With iType 1 and
    /// iNum 5, the body is four bytes: 08 01 10 05.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NavUnit")]
    public class NavUnit : global::ProtoBuf.IExtensible
    {
        private int _iType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iType
        {
            get { return this._iType; }
            set { this._iType = value; }
        }
        private int _iNum;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iNum
        {
            get { return this._iNum; }
            set { this._iNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both fields are required, so a 0 is never dropped. With iType 0 and iPage 0, the body is 08
    /// 00 10 00, four bytes rather than an empty message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_FOLLOW_CS")]
    public class CMD_QUERY_FOLLOW_CS : global::ProtoBuf.IExtensible
    {
        private int _iType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iType
        {
            get { return this._iType; }
            set { this._iType = value; }
        }
        private int _iPage;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iPage
        {
            get { return this._iPage; }
            set { this._iPage = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares the CMD_QUERY_FOLLOW prefix with the class above, but iType sits at tag 2 here and
    /// tag 1 there. Bytes of one cannot be read as the other field for field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_FOLLOW_SC")]
    public class CMD_QUERY_FOLLOW_SC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The readonly list is created by its initializer, so szNavList is never null and there is
        /// no setter to replace it. Callers fill it with Add. protobuf-net deserializes by
        /// appending to this existing list, so merging into an instance that already holds items
        /// keeps the old items ahead of the new ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NavUnit> _szNavList = new global::System.Collections.Generic.List<NavUnit>();
        /// <summary>
        /// This is a repeated, unpacked field. Each NavUnit is its own tag-1 entry: key 0x0A, then
        /// a length, then the unit's body. Three units produce three entries, in list order. An
        /// empty list writes nothing and reads back empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"szNavList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NavUnit> szNavList
        {
            get { return _szNavList; }
        }

        private int _iType;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iType
        {
            get { return this._iType; }
            set { this._iType = value; }
        }
        private readonly global::System.Collections.Generic.List<RelationUnit> _szList = new global::System.Collections.Generic.List<RelationUnit>();
        /// <summary>
        /// Same list rules at tag 3 (key 0x1A). Because RelationUnit has required fields, every
        /// element writes at least those tags, even when all of its values are zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"szList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RelationUnit> szList
        {
            get { return _szList; }
        }

        private int _iCurBeginPage;

        /// <summary>
        /// iCurBeginPage and iTotalPage are both required, so each is written even when 0, and a
        /// reader always finds them on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iCurBeginPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iCurBeginPage
        {
            get { return this._iCurBeginPage; }
            set { this._iCurBeginPage = value; }
        }
        private int _iTotalPage;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"iTotalPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTotalPage
        {
            get { return this._iTotalPage; }
            set { this._iTotalPage = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Nested in CMD_QUERY_PLAYERINFO_SC.actorBaseInfo. The declaration order does not define the
    /// wire layout; the tags do. vecNationalFlag is declared before tags 12 and 13 but uses tag 14,
    /// and no member uses tag 11. A tag-11 field from another peer therefore lands in the extension
    /// buffer instead of a property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActorBaseInfo")]
    public class ActorBaseInfo : global::ProtoBuf.IExtensible
    {
        private string _strUUID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUUID
        {
            get { return this._strUUID; }
            set { this._strUUID = value; }
        }
        private string _strActorName;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strActorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strActorName
        {
            get { return this._strActorName; }
            set { this._strActorName = value; }
        }
        private int _iSex;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSex
        {
            get { return this._iSex; }
            set { this._iSex = value; }
        }
        private int _iAge;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iAge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iAge
        {
            get { return this._iAge; }
            set { this._iAge = value; }
        }
        private string _strSignature;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"strSignature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSignature
        {
            get { return this._strSignature; }
            set { this._strSignature = value; }
        }
        private int _iTeamLike;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"iTeamLike", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTeamLike
        {
            get { return this._iTeamLike; }
            set { this._iTeamLike = value; }
        }
        private int _iAudienceLike;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"iAudienceLike", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iAudienceLike
        {
            get { return this._iAudienceLike; }
            set { this._iAudienceLike = value; }
        }
        private int _iFollow;

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"iFollow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iFollow
        {
            get { return this._iFollow; }
            set { this._iFollow = value; }
        }
        private int _iFollower;

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"iFollower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iFollower
        {
            get { return this._iFollower; }
            set { this._iFollower = value; }
        }
        private int _iHeadId;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"iHeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iHeadId
        {
            get { return this._iHeadId; }
            set { this._iHeadId = value; }
        }
        /// <summary>
        /// A readonly List&lt;string&gt; that is never null and is filled by Add or by appending on
        /// read. Each string is a separate entry with key (14&lt;&lt;3)|2 = 114, still one byte.
        /// Two flags produce two entries, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _vecNationalFlag = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(14, Name = @"vecNationalFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> vecNationalFlag
        {
            get { return _vecNationalFlag; }
        }

        private int _iGuildName;

        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"iGuildName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iGuildName
        {
            get { return this._iGuildName; }
            set { this._iGuildName = value; }
        }
        private int _iLastLoginSec;

        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"iLastLoginSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iLastLoginSec
        {
            get { return this._iLastLoginSec; }
            set { this._iLastLoginSec = value; }
        }
        /// <summary>
        /// The initializer string.Empty matches DefaultValue(""), so a fresh instance already
        /// equals the default and the serializer omits tag 15. A reader that gets no tag 15 keeps
        /// the empty string rather than null.
        /// </summary>
        private string _strCountry = string.Empty;

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"strCountry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strCountry
        {
            get { return this._strCountry; }
            set { this._strCountry = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Only iResult is required. The two nested messages default to null and are left out while
    /// null, so a reply can consist of iResult alone. Readers must test accountSegmentInfo and
    /// actorBaseInfo for null before touching their members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_PLAYERINFO_SC")]
    public class CMD_QUERY_PLAYERINFO_SC : global::ProtoBuf.IExtensible
    {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return this._iResult; }
            set { this._iResult = value; }
        }
        private AccountSegment _accountSegmentInfo;

        /// <summary>
        /// DefaultValue(null) means a null value is not written. When tag 2 is missing on read, the
        /// property stays null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"accountSegmentInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AccountSegment accountSegmentInfo
        {
            get { return this._accountSegmentInfo; }
            set { this._accountSegmentInfo = value; }
        }
        /// <summary>
        /// Same null rule at tag 3 for the nested ActorBaseInfo. When it is present, all of its
        /// required fields travel inside this message's body.
        /// </summary>
        private ActorBaseInfo _actorBaseInfo;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"actorBaseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActorBaseInfo actorBaseInfo
        {
            get { return this._actorBaseInfo; }
            set { this._actorBaseInfo = value; }
        }
        private bool _bIsFollow;

        /// <summary>
        /// A bool is written as a varint 0 or 1 under key 0x20. Because the default is false, false
        /// is never written, so false and "absent" read back identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"bIsFollow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bIsFollow
        {
            get { return this._bIsFollow; }
            set { this._bIsFollow = value; }
        }
        private readonly global::System.Collections.Generic.List<TankInfo> _szTankList = new global::System.Collections.Generic.List<TankInfo>();
        /// <summary>
        /// A repeated TankInfo list at tag 5. It follows the same rules as the other lists: never
        /// null, appended on read, and nothing written when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"szTankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TankInfo> szTankList
        {
            get { return _szTankList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single required string at tag 1 (key 0x0A). Its class name shares the CMD_QUERY_PLAYERINFO
    /// prefix with the class above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_PLAYERINFO_CS")]
    public class CMD_QUERY_PLAYERINFO_CS : global::ProtoBuf.IExtensible
    {
        private string _strUUID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUUID
        {
            get { return this._strUUID; }
            set { this._strUUID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This class, CMD_PROFILE_TEST_SC, CMD_ONEPKONE_RESUMESTATE_CS, CMD_ONEPKONE_RESUMESTATE_SC,
    /// CMD_ONEPKONE_QUITQUEUE_SC and CMD_ONEPKONE_QUEUE_SC share one layout: a single required int
    /// at tag 1. Protocol buffers carry no type name, so the bytes of any of them deserialize as
    /// any other. The receiving code must pick the class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_PROFILE_RS_SC")]
    public class CMD_PROFILE_RS_SC : global::ProtoBuf.IExtensible
    {
        private int _iMsgID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iMsgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iMsgID
        {
            get { return this._iMsgID; }
            set { this._iMsgID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_PROFILE_TEST_SC")]
    public class CMD_PROFILE_TEST_SC : global::ProtoBuf.IExtensible
    {
        private int _iMsgID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iMsgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iMsgID
        {
            get { return this._iMsgID; }
            set { this._iMsgID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tag 1 matches CMD_PROFILE_TEST_SC, and tag 2 adds a required string. Bytes of this class
    /// read as CMD_PROFILE_TEST_SC fill iMsgID and leave the tag-2 string in that object's
    /// extension buffer.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_PROFILE_TEST_CS")]
    public class CMD_PROFILE_TEST_CS : global::ProtoBuf.IExtensible
    {
        private int _iMsgID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iMsgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iMsgID
        {
            get { return this._iMsgID; }
            set { this._iMsgID = value; }
        }
        private string _strGameObjectAddress;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strGameObjectAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strGameObjectAddress
        {
            get { return this._strGameObjectAddress; }
            set { this._strGameObjectAddress = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// pos is a required nested PBVector3 at tag 1, followed by two fixed-width floats. At least
    /// ten bytes of the body come from the floats alone.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_RESUME_PLAYCONTROL_SC")]
    public class CMD_RESUME_PLAYCONTROL_SC : global::ProtoBuf.IExtensible
    {
        private PBVector3 _pos;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PBVector3 pos
        {
            get { return this._pos; }
            set { this._pos = value; }
        }
        private float _rotation;

        /// <summary>
        /// FixedSize float uses wire type 5: a key of (2&lt;&lt;3)|5 = 0x15, then exactly four
        /// little-endian IEEE 754 bytes. rotation therefore costs five bytes for any value, 0
        /// included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float rotation
        {
            get { return this._rotation; }
            set { this._rotation = value; }
        }
        private float _shootRotation;

        /// <summary>
        /// Same encoding under key (3&lt;&lt;3)|5 = 0x1D. Being required, it is written even when
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"shootRotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float shootRotation
        {
            get { return this._shootRotation; }
            set { this._shootRotation = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// iPlayerState is a plain int. Its values are not constrained by this class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_ONEPKONE_RESUMESTATE_CS")]
    public class CMD_ONEPKONE_RESUMESTATE_CS : global::ProtoBuf.IExtensible
    {
        private int _iPlayerState;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iPlayerState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iPlayerState
        {
            get { return this._iPlayerState; }
            set { this._iPlayerState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The reply counterpart by prefix. Its only field, iResult, shares tag 1 with iPlayerState in
    /// the class above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_ONEPKONE_RESUMESTATE_SC")]
    public class CMD_ONEPKONE_RESUMESTATE_SC : global::ProtoBuf.IExtensible
    {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return this._iResult; }
            set { this._iResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_ONEPKONE_QUITQUEUE_SC")]
    public class CMD_ONEPKONE_QUITQUEUE_SC : global::ProtoBuf.IExtensible
    {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return this._iResult; }
            set { this._iResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single required int at tag 1. A waited value of 0 is still written (08 00) because the
    /// field is required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_ONEPKONE_QUEUE_SC")]
    public class CMD_ONEPKONE_QUEUE_SC : global::ProtoBuf.IExtensible
    {
        private int _iWaitedSecond;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iWaitedSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iWaitedSecond
        {
            get { return this._iWaitedSecond; }
            set { this._iWaitedSecond = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// iReqID is required and always written. iCommand and iGameRule are optional and vanish from
    /// the wire when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_EXCHANGE_SOMETHING_CS")]
    public class CMD_EXCHANGE_SOMETHING_CS : global::ProtoBuf.IExtensible
    {
        private int _iReqID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iReqID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iReqID
        {
            get { return this._iReqID; }
            set { this._iReqID = value; }
        }
        private int _iCommand;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iCommand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCommand
        {
            get { return this._iCommand; }
            set { this._iCommand = value; }
        }
        private int _iGameRule;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iGameRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameRule
        {
            get { return this._iGameRule; }
            set { this._iGameRule = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The reply shares the CMD_EXCHANGE_SOMETHING prefix but not its tag layout: iReqID moves from
    /// tag 1 to tag 3, and iGameRule from tag 3 to tag 4. Values must be copied between the two
    /// property by property. For example, bytes of the request with iReqID 7 and iGameRule 0, read
    /// as this class, give iResult 7 and iReqID 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_EXCHANGE_SOMETHING_SC")]
    public class CMD_EXCHANGE_SOMETHING_SC : global::ProtoBuf.IExtensible
    {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return this._iResult; }
            set { this._iResult = value; }
        }
        private int _iCommand;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iCommand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCommand
        {
            get { return this._iCommand; }
            set { this._iCommand = value; }
        }
        private int _iReqID;

        /// <summary>
        /// Here iReqID is optional with a default of 0. An echoed value of 0 is not written, and a
        /// reader cannot tell it from a missing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iReqID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iReqID
        {
            get { return this._iReqID; }
            set { this._iReqID = value; }
        }
        private int _iGameRule;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iGameRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameRule
        {
            get { return this._iGameRule; }
            set { this._iGameRule = value; }
        }
        private AccountAssets _assets;

        /// <summary>
        /// An optional nested AccountAssets. It is null on a fresh instance, omitted while null,
        /// and remains null after reading a message that has no tag 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"assets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AccountAssets assets
        {
            get { return this._assets; }
            set { this._assets = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All three fields are required. The two strings are length-prefixed UTF-8, so a receipt of
    /// 200 bytes carries a two-byte length varint after its key 0x1A, because 200 is not below 128.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_BUY_RECEIPT_CS")]
    public class CMD_BUY_RECEIPT_CS : global::ProtoBuf.IExtensible
    {
        private int _iPlatformID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iPlatformID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iPlatformID
        {
            get { return this._iPlatformID; }
            set { this._iPlatformID = value; }
        }
        private string _strProductID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strProductID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strProductID
        {
            get { return this._strProductID; }
            set { this._strProductID = value; }
        }
        private string _strReceipt;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"strReceipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strReceipt
        {
            get { return this._strReceipt; }
            set { this._strReceipt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only iResult is required. assets follows the optional null rule, and strProductID sits at
    /// tag 3 here, while the request carries it at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_BUY_RECEIPT_SC")]
    public class CMD_BUY_RECEIPT_SC : global::ProtoBuf.IExtensible
    {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return this._iResult; }
            set { this._iResult = value; }
        }
        private AccountAssets _assets;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"assets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AccountAssets assets
        {
            get { return this._assets; }
            set { this._assets = value; }
        }
        /// <summary>
        /// string.Empty paired with DefaultValue("") means an unset product id is not written. A
        /// reply without tag 3 reads back as the empty string, not null.
        /// </summary>
        private string _strProductID = string.Empty;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strProductID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strProductID
        {
            get { return this._strProductID; }
            set { this._strProductID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
