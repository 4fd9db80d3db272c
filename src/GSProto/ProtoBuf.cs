#pragma warning disable 1591, 0612, 3021
namespace GSProto {
    /// <summary>
    /// Holds one attribute change. iPropID and iType are required and always written, while
    /// iIntValue and floatValue are optional. A record can therefore carry an int value, a float
    /// value or both, and on read an absent optional member keeps its initializer value of 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttData")]
    public class AttData : global::ProtoBuf.IExtensible
    {
        private int _iPropID;
        /// <summary>
        /// TwosComplement is a plain varint, so small non-negative IDs are short: 5 takes one byte
        /// and 300 takes two. Any negative value is sign-extended and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iPropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iPropID
        {
            get { return _iPropID; }
            set { _iPropID = value; }
        }
        /// <summary>
        /// Because iType is also required, it is written even when 0, so only tags 3 and 4 of this
        /// record can be left off the wire.
        /// </summary>
        private int _iType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        /// <summary>
        /// DefaultValue(0) with IsRequired = false lets protobuf-net skip this member when it is 0.
        /// The initializer must stay equal to the DefaultValue, or a skipped field and a written
        /// one would decode to different values.
        /// </summary>
        private int _iIntValue = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iIntValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iIntValue
        {
            get { return _iIntValue; }
            set { _iIntValue = value; }
        }
        private float _floatValue = default(float);
        /// <summary>
        /// FixedSize writes the float as a four-byte fixed32 after its tag, so 1.5f and 1000000f
        /// both cost the key byte plus four bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"floatValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float floatValue
        {
            get { return _floatValue; }
            set { _floatValue = value; }
        }
        /// <summary>
        /// Stores fields read from the wire that match no declared member. It stays null until
        /// protobuf-net asks for it through GetExtensionObject with createIfMissing set, so an
        /// ordinary message never allocates it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This explicit interface implementation is reachable only through an IExtensible
        /// reference. Passing the field by ref lets the helper store a newly created extension
        /// object back into this instance; each class below repeats the same pattern.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Carries any number of AttData records together with a single required iHandle. When
    /// szChangeList is empty, the handle is the only tag on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_ATT_CHANGE_SC")]
    public class CMD_ATT_CHANGE_SC : global::ProtoBuf.IExtensible
    {
        private int _iHandle;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iHandle
        {
            get { return _iHandle; }
            set { _iHandle = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net fills it by adding to the
        /// existing instance. Merging into an object that already holds entries appends to them
        /// rather than replacing them. Each AttData is written as its own length-delimited tag-2
        /// entry, in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AttData> _szChangeList = new global::System.Collections.Generic.List<AttData>();
        [global::ProtoBuf.ProtoMember(2, Name=@"szChangeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AttData> szChangeList
        {
            get { return _szChangeList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Names one activity by the required iID. iWelFareIndex is optional and omitted when 0, so a
    /// sent index of 0 and an absent index read back the same.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_GET_ACTIVITY_CS")]
    public class CMD_GET_ACTIVITY_CS : global::ProtoBuf.IExtensible
    {
        private int _iID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iID
        {
            get { return _iID; }
            set { _iID = value; }
        }
        private int _iWelFareIndex = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWelFareIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWelFareIndex
        {
            get { return _iWelFareIndex; }
            set { _iWelFareIndex = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A reply with a required iResult and two optional nested messages. Each nested reference
    /// starts null, is written only when non-null, and stays null on read unless its tag arrives,
    /// so readers must null-check updateAssets and activityInfo.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_GET_ACTIVITY_SC")]
    public class CMD_GET_ACTIVITY_SC : global::ProtoBuf.IExtensible
    {
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private AccountAssets _updateAssets = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updateAssets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AccountAssets updateAssets
        {
            get { return _updateAssets; }
            set { _updateAssets = value; }
        }
        /// <summary>
        /// Nests a single ClientActivityInfo, the same record type that the query reply lists, as
        /// one optional length-delimited field under tag 3.
        /// </summary>
        private ClientActivityInfo _activityInfo = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"activityInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ClientActivityInfo activityInfo
        {
            get { return _activityInfo; }
            set { _activityInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries only the required iTimeZone. Because it uses TwosComplement, a negative offset such
    /// as -5 is written as a ten-byte varint rather than one byte.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_QUERY_ACTIVITY_CS")]
    public class CMD_QUERY_ACTIVITY_CS : global::ProtoBuf.IExtensible
    {
        private int _iTimeZone;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iTimeZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTimeZone
        {
            get { return _iTimeZone; }
            set { _iTimeZone = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A record for one activity, used both by CMD_GET_ACTIVITY_SC and by the two lists of
    /// CMD_QUERY_ACTIVITY_SC. iID and iState are always written, while iCDTime is left out when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientActivityInfo")]
    public class ClientActivityInfo : global::ProtoBuf.IExtensible
    {
        private int _iID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iID
        {
            get { return _iID; }
            set { _iID = value; }
        }
        private int _iState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iState
        {
            get { return _iState; }
            set { _iState = value; }
        }
        private int _iCDTime = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCDTime
        {
            get { return _iCDTime; }
            set { _iCDTime = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds two independent lists of the same record type under tags 1 and 2. Which list a record
    /// belongs to is carried only by the tag it was written under, and either list may be empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_QUERY_ACTIVITY_SC")]
    public class CMD_QUERY_ACTIVITY_SC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag-1 entries are appended here in wire order. A record written under tag 2 never lands
        /// in this list, even though it has the same type.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ClientActivityInfo> _szLoginList = new global::System.Collections.Generic.List<ClientActivityInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"szLoginList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ClientActivityInfo> szLoginList
        {
            get { return _szLoginList; }
        }

        private readonly global::System.Collections.Generic.List<ClientActivityInfo> _szWelfareList = new global::System.Collections.Generic.List<ClientActivityInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"szWelfareList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ClientActivityInfo> szWelfareList
        {
            get { return _szWelfareList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reports iCurCount for one required iTankID. iCurCount is omitted when 0, so a reader that
    /// finds no tag 2 gets 0 from the initializer.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_NOTIFY_BUYBULLET_SC")]
    public class CMD_NOTIFY_BUYBULLET_SC : global::ProtoBuf.IExtensible
    {
        private int _iTankID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        private int _iCurCount = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCurCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCurCount
        {
            get { return _iCurCount; }
            set { _iCurCount = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Unlike most records here, all three members are required, so iCount and iCDTime are written
    /// even when 0 and every SkillInfo on the wire carries exactly three tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillInfo")]
    public class SkillInfo : global::ProtoBuf.IExtensible
    {
        private int _iSkillID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSkillID
        {
            get { return _iSkillID; }
            set { _iSkillID = value; }
        }
        private int _iCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }
        private int _iCDTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iCDTime
        {
            get { return _iCDTime; }
            set { _iCDTime = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps only a list of SkillInfo. With an empty list and no extension data, the message
    /// serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_SKILLCOUNT_CHG_SC")]
    public class CMD_SKILLCOUNT_CHG_SC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each SkillInfo becomes one length-delimited tag-1 entry, and its body always holds three
        /// tags.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SkillInfo> _szSkillList = new global::System.Collections.Generic.List<SkillInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"szSkillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillInfo> szSkillList
        {
            get { return _szSkillList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A request with a required iSkillID plus an optional pos and shootRotation. pos is skipped
    /// when null and shootRotation when it is exactly 0f, so a rotation of 0 cannot be told apart
    /// from no rotation.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_USE_SKILL_CS")]
    public class CMD_USE_SKILL_CS : global::ProtoBuf.IExtensible
    {
        private int _iSkillID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSkillID
        {
            get { return _iSkillID; }
            set { _iSkillID = value; }
        }
        /// <summary>
        /// The nested PBVector3 is written as a length-delimited tag-2 field only when it is not
        /// null. Its inner layout comes from PBVector3's own contract.
        /// </summary>
        private PBVector3 _pos = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBVector3 pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// FixedSize again gives a four-byte float. The omit-on-0f rule compares exact values, so
        /// -0f or a tiny non-zero value is still written.
        /// </summary>
        private float _shootRotation = default(float);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shootRotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float shootRotation
        {
            get { return _shootRotation; }
            set { _shootRotation = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// iResult is the only required member. Tags 2 to 7 are all optional with a 0 or null default,
    /// so a reply with iResult 0 and nothing else set serializes to two bytes: key 0x08 (tag 1
    /// shifted left by three, wire type 0) followed by 0x00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_USE_SKILL_SC")]
    public class CMD_USE_SKILL_SC : global::ProtoBuf.IExtensible
    {
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// iHandle, iSkillID and iCDTime each default to 0 and are skipped when 0, so a reader
        /// cannot tell a sent 0 from an absent field.
        /// </summary>
        private int _iHandle = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHandle
        {
            get { return _iHandle; }
            set { _iHandle = value; }
        }
        private int _iSkillID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSkillID
        {
            get { return _iSkillID; }
            set { _iSkillID = value; }
        }
        private int _iCDTime = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCDTime
        {
            get { return _iCDTime; }
            set { _iCDTime = value; }
        }
        private PBVector3 _pos = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBVector3 pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private float _shootRotation = default(float);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"shootRotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float shootRotation
        {
            get { return _shootRotation; }
            set { _shootRotation = value; }
        }
        /// <summary>
        /// iEnergy, the highest tag in this message, follows the same omit-on-0 rule. Any member
        /// added later needs an unused tag number, so that older readers put it into the extension
        /// object instead of misreading it.
        /// </summary>
        private int _iEnergy = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iEnergy
        {
            get { return _iEnergy; }
            set { _iEnergy = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries removals in two forms: bare ints in delEntityList under tag 1, and full
    /// SceneEntityBase records in delList under tag 2. Both lists start empty, and either one may
    /// be sent empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_SCENEENTITY_DISAPPEAR_SC")]
    public class CMD_SCENEENTITY_DISAPPEAR_SC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Without IsPacked, each int is written with its own tag-1 key. For example, entries 3, 7
        /// and 9 cost six bytes: one key byte and one value byte each.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _delEntityList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"delEntityList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> delEntityList
        {
            get { return _delEntityList; }
        }

        /// <summary>
        /// Each item here is a full record carrying its own iHandle. Nothing in this class ties
        /// these items to the ints in delEntityList.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SceneEntityBase> _delList = new global::System.Collections.Generic.List<SceneEntityBase>();
        [global::ProtoBuf.ProtoMember(2, Name=@"delList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SceneEntityBase> delList
        {
            get { return _delList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Sends full SceneNpcBase records as repeated tag-1 entries, and on read they are added to
    /// szNpcList in the order they arrive.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_NPC_APPEAR_SC")]
    public class CMD_NPC_APPEAR_SC : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<SceneNpcBase> _szNpcList = new global::System.Collections.Generic.List<SceneNpcBase>();
        [global::ProtoBuf.ProtoMember(1, Name=@"szNpcList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SceneNpcBase> szNpcList
        {
            get { return _szNpcList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The only member uses tag 2, and tag 1 is not declared. A tag-1 field arriving from a peer
    /// therefore has no member to land in and is kept by the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_NPC_DISAPPEAR_SC")]
    public class CMD_NPC_DISAPPEAR_SC : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _szNpcDelList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"szNpcDelList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> szNpcDelList
        {
            get { return _szNpcDelList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags 1 to 5 match SceneEntityBase member for member, and tags 6 to 13 add more data. The two
    /// classes share no inheritance, so the match exists only in the tag numbers. Bytes of this
    /// record can still be read as a SceneEntityBase, with tags 6 to 13 going into that object's
    /// extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SceneNpcBase")]
    public class SceneNpcBase : global::ProtoBuf.IExtensible
    {
        private int _iBaseID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iBaseID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iBaseID
        {
            get { return _iBaseID; }
            set { _iBaseID = value; }
        }
        private int _iHandle;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iHandle
        {
            get { return _iHandle; }
            set { _iHandle = value; }
        }
        /// <summary>
        /// pos is required but has no initializer, so it is null on a new instance until it is
        /// assigned or read from a tag-3 field.
        /// </summary>
        private PBVector3 _pos;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PBVector3 pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private float _rotation;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }
        private int _iMasterHandle;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iMasterHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iMasterHandle
        {
            get { return _iMasterHandle; }
            set { _iMasterHandle = value; }
        }
        /// <summary>
        /// iMaxHP and iHP are separate required ints. The class stores whatever values are
        /// assigned, and no code here relates one to the other.
        /// </summary>
        private int _iMaxHP;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iMaxHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iMaxHP
        {
            get { return _iMaxHP; }
            set { _iMaxHP = value; }
        }
        private int _iHP;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"iHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iHP
        {
            get { return _iHP; }
            set { _iHP = value; }
        }
        /// <summary>
        /// From tag 8 on, the members are optional. shootRotation is skipped when exactly 0f,
        /// unlike the required rotation at tag 4, which is always written.
        /// </summary>
        private float _shootRotation = default(float);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shootRotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float shootRotation
        {
            get { return _shootRotation; }
            set { _shootRotation = value; }
        }
        private int _iSide = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSide
        {
            get { return _iSide; }
            set { _iSide = value; }
        }
        /// <summary>
        /// iReliveTime is left out when 0, so a reader that finds no tag 10 sees 0.
        /// </summary>
        private int _iReliveTime = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iReliveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iReliveTime
        {
            get { return _iReliveTime; }
            set { _iReliveTime = value; }
        }
        /// <summary>
        /// This is the only member that starts at -1 and the only one encoded as ZigZag. ZigZag
        /// maps -2 to 3 and 5 to 10, keeping small negative numbers to one byte where
        /// TwosComplement would need ten. Since -1 is the DefaultValue, it is not written and a
        /// missing tag 11 reads back as -1, whereas 0 is written as key byte 88 followed by 0x00.
        /// </summary>
        private int _iFortressID = (int)-1;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iFortressID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue((int)-1)]
        public int iFortressID
        {
            get { return _iFortressID; }
            set { _iFortressID = value; }
        }
        /// <summary>
        /// The bool is encoded as a varint 0 or 1. false is the default and is omitted, so only
        /// true puts tag 12 on the wire.
        /// </summary>
        private bool _bCanMoveInClient = default(bool);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"bCanMoveInClient", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bCanMoveInClient
        {
            get { return _bCanMoveInClient; }
            set { _bCanMoveInClient = value; }
        }
        /// <summary>
        /// iTankPropLevel is the last member at tag 13. Keys for tags up to 15 fit in one byte,
        /// because tag shifted left by three plus the wire type stays below 128; tags from 16 up
        /// would need two-byte keys.
        /// </summary>
        private int _iTankPropLevel = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"iTankPropLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTankPropLevel
        {
            get { return _iTankPropLevel; }
            set { _iTankPropLevel = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A base scene record with five required members, used by both the appear and disappear
    /// messages. pos has no initializer, so it starts null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SceneEntityBase")]
    public class SceneEntityBase : global::ProtoBuf.IExtensible
    {
        private int _iBaseID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iBaseID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iBaseID
        {
            get { return _iBaseID; }
            set { _iBaseID = value; }
        }
        private int _iHandle;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iHandle
        {
            get { return _iHandle; }
            set { _iHandle = value; }
        }
        private PBVector3 _pos;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PBVector3 pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// rotation is a required float, so it is always written as a tag-4 key plus four bytes,
        /// even when 0f.
        /// </summary>
        private float _rotation;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }
        private int _iMasterHandle;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iMasterHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iMasterHandle
        {
            get { return _iMasterHandle; }
            set { _iMasterHandle = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Lists SceneEntityBase records under tag 1. This is the same record type that
    /// CMD_SCENEENTITY_DISAPPEAR_SC carries under its tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_SCENEENTITY_APPEAR_SC")]
    public class CMD_SCENEENTITY_APPEAR_SC : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<SceneEntityBase> _szSceneEntityList = new global::System.Collections.Generic.List<SceneEntityBase>();
        [global::ProtoBuf.ProtoMember(1, Name=@"szSceneEntityList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SceneEntityBase> szSceneEntityList
        {
            get { return _szSceneEntityList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Identifies a buff by iBuffID on the entity in iEntityHandle. Both members are required, so a
    /// buff ID of 0 is still sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DEL_BUFF_SC")]
    public class CMD_DEL_BUFF_SC : global::ProtoBuf.IExtensible
    {
        private int _iEntityHandle;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iEntityHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iEntityHandle
        {
            get { return _iEntityHandle; }
            set { _iEntityHandle = value; }
        }
        private int _iBuffID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iBuffID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iBuffID
        {
            get { return _iBuffID; }
            set { _iBuffID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// iBuffID and iLeftTime are always written, while iOverlap is omitted when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuffInfo")]
    public class BuffInfo : global::ProtoBuf.IExtensible
    {
        private int _iBuffID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iBuffID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iBuffID
        {
            get { return _iBuffID; }
            set { _iBuffID = value; }
        }
        private int _iLeftTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iLeftTime
        {
            get { return _iLeftTime; }
            set { _iLeftTime = value; }
        }
        private int _iOverlap = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iOverlap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iOverlap
        {
            get { return _iOverlap; }
            set { _iOverlap = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs an entity handle with one nested BuffInfo under tag 2. buffInfo is required but has no
    /// initializer, so it is null on a new instance until it is assigned or read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_UPDATE_BUFF_SC")]
    public class CMD_UPDATE_BUFF_SC : global::ProtoBuf.IExtensible
    {
        private int _iEntityHandle;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iEntityHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iEntityHandle
        {
            get { return _iEntityHandle; }
            set { _iEntityHandle = value; }
        }
        private BuffInfo _buffInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buffInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BuffInfo buffInfo
        {
            get { return _buffInfo; }
            set { _buffInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore 1591, 0612, 3021
