/*
 * Declares protobuf-net message contracts: plain classes whose properties map to numbered protobuf
 * fields, covering championship detail, invite and result data, an asset push, mail listing,
 * reading, deletion and attachment claims, notice flags, a countdown and a fight command. None of
 * the types has logic. protobuf-net reads the ProtoContract and ProtoMember attributes to encode
 * and decode instances, so the field numbers, not the property names, form the wire contract.
 * Types nest: MailUnit holds mailParam and AwardUnit lists, CMD_MAIL_LIST_SC holds MailUnit, and
 * CMD_MAIL_GET_ATTACHMENT_SC reuses AwardUnit. Each class keeps its own extension object, so
 * fields with numbers it doesn't declare survive a decode and re-encode.
 */
namespace GSProto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CHAMPIONSHIP_QUERY_DETAIL_SC")]
  public partial class CMD_CHAMPIONSHIP_QUERY_DETAIL_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required string with no initializer, so it starts null. When set, protobuf-net writes it on
    /// every serialize as a length-prefixed field with tag byte 10 ((1 &lt;&lt; 3) | 2), even if it
    /// is empty.
    /// </summary>
    private string _strMatchId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strMatchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strMatchId
    {
      get { return _strMatchId; }
      set { _strMatchId = value; }
    }
    /// <summary>
    /// TwosComplement encodes the int as a plain varint. A value of 5 takes one byte, but a
    /// negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    private int _iId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iId
    {
      get { return _iId; }
      set { _iId = value; }
    }
    /// <summary>
    /// iCurTeamCount, iCurPage and iTotalPage are independent ints on the wire. Nothing here ties
    /// iCurPage to iTotalPage or szList's length to iCurTeamCount, so any range check belongs to
    /// whoever reads them.
    /// </summary>
    private int _iCurTeamCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iCurTeamCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iCurTeamCount
    {
      get { return _iCurTeamCount; }
      set { _iCurTeamCount = value; }
    }
    private int _iCurPage;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iCurPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iCurPage
    {
      get { return _iCurPage; }
      set { _iCurPage = value; }
    }
    private int _iTotalPage;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iTotalPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iTotalPage
    {
      get { return _iTotalPage; }
      set { _iTotalPage = value; }
    }
    /// <summary>
    /// The list is readonly and getter-only, so protobuf-net appends each decoded field-6 element
    /// to this existing list in wire order. Decoding into an instance that already holds items
    /// therefore merges rather than replaces. An empty list writes nothing, and an absent field
    /// leaves the list empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChampionshipDetailUnit> _szList = new global::System.Collections.Generic.List<ChampionshipDetailUnit>();
    [global::ProtoBuf.ProtoMember(6, Name=@"szList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChampionshipDetailUnit> szList
    {
      get { return _szList; }
    }
  
    /// <summary>
    /// Nested message, encoded as a length-prefixed submessage under tag byte 58 ((7 &lt;&lt; 3) |
    /// 2). Its contents follow ChampionshipUnit's own contract.
    /// </summary>
    private ChampionshipUnit _csUnit;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"csUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ChampionshipUnit csUnit
    {
      get { return _csUnit; }
      set { _csUnit = value; }
    }
    private int _iQueryType;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"iQueryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iQueryType
    {
      get { return _iQueryType; }
      set { _iQueryType = value; }
    }
    /// <summary>
    /// Optional int whose DefaultValue matches its initial 0, so protobuf-net skips it when it is
    /// 0. For example, iRoomID = 0 writes nothing, while iRoomID = 3 writes the bytes 0x48 0x03
    /// (tag (9 &lt;&lt; 3) | 0 = 72). A receiver therefore cannot tell an explicit 0 from an absent
    /// field.
    /// </summary>
    private int _iRoomID = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoomID
    {
      get { return _iRoomID; }
      set { _iRoomID = value; }
    }
    /// <summary>
    /// Same omit-when-zero rule as iRoomID, under field number 10.
    /// </summary>
    private int _iType = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iType
    {
      get { return _iType; }
      set { _iType = value; }
    }
    /// <summary>
    /// Optional nested message that defaults to null. While it is null, field 11 is not written.
    /// After a decode it stays null unless field 11 arrived, so readers must check for null before
    /// use.
    /// </summary>
    private FightActor _createrInfo = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"createrInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
  
  
    [global::System.ComponentModel.DefaultValue(default(FightActor))]
    public FightActor createrInfo
    {
      get { return _createrInfo; }
      set { _createrInfo = value; }
    }
    /// <summary>
    /// Initialised to "" to match DefaultValue(""), so an empty description is skipped on the wire
    /// and an absent field decodes as "" rather than null. This differs from the required strings
    /// such as strMatchId, which start null.
    /// </summary>
    private string _strDescribe = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"strDescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strDescribe
    {
      get { return _strDescribe; }
      set { _strDescribe = value; }
    }
    /// <summary>
    /// Same empty-string default and omission rule as strDescribe, under field 13.
    /// </summary>
    private string _strName = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strName
    {
      get { return _strName; }
      set { _strName = value; }
    }
    /// <summary>
    /// strKey and bHaveKey are separate optional fields. Nothing here keeps them consistent with
    /// each other, so either may arrive without the other.
    /// </summary>
    private string _strKey = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"strKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strKey
    {
      get { return _strKey; }
      set { _strKey = value; }
    }
    /// <summary>
    /// An optional bool that is false is omitted, while true writes 0x78 0x01 (tag (15 &lt;&lt; 3)
    /// | 0 = 120). Field 15 is the last number with a one-byte tag, so any field added at 16 or
    /// above costs two tag bytes.
    /// </summary>
    private bool _bHaveKey = default(bool);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"bHaveKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bHaveKey
    {
      get { return _bHaveKey; }
      set { _bHaveKey = value; }
    }
    /// <summary>
    /// Starts null. protobuf-net keeps fields with undeclared numbers here, so re-serialising the
    /// object writes them back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference. With
    /// createIfMissing true, Extensible.GetExtensionObject allocates the store through the ref
    /// field. With false, it can hand back null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CHAMPIONSHIP_CLICK_START_CS")]
  public partial class CMD_CHAMPIONSHIP_CLICK_START_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields. A fresh instance encodes to zero bytes, and any field received for it is
    /// held only in the extension object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CHAMPIONSHIP_INVITE_CS")]
  public partial class CMD_CHAMPIONSHIP_INVITE_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Also fieldless, so its encoding is byte-for-byte the same as
    /// CMD_CHAMPIONSHIP_CLICK_START_CS. Whatever distinguishes the two lies outside the message
    /// bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CHAMPIONSHIP_INVITE_SC")]
  public partial class CMD_CHAMPIONSHIP_INVITE_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All four fields are required and are written on every serialize, including a zero iHeadId or
    /// iTeamSegment.
    /// </summary>
    private string _strMatchId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strMatchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strMatchId
    {
      get { return _strMatchId; }
      set { _strMatchId = value; }
    }
    private int _iHeadId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iHeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iHeadId
    {
      get { return _iHeadId; }
      set { _iHeadId = value; }
    }
    private string _strActorName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strActorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strActorName
    {
      get { return _strActorName; }
      set { _strActorName = value; }
    }
    /// <summary>
    /// Plain varint int. A negative segment value costs ten bytes, like any negative TwosComplement
    /// int.
    /// </summary>
    private int _iTeamSegment;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iTeamSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iTeamSegment
    {
      get { return _iTeamSegment; }
      set { _iTeamSegment = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CHAMPIONSHIP_RESULT_SC")]
  public partial class CMD_CHAMPIONSHIP_RESULT_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// iResult sits at field 1 here, as it does in CMD_PUSH_ASSERT_SC, CMD_MAIL_READ_SC and
    /// CMD_MAIL_LIST_SC. A required 0 still writes two bytes, 0x08 0x00.
    /// </summary>
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iCurScore;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iCurScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iCurScore
    {
      get { return _iCurScore; }
      set { _iCurScore = value; }
    }
    private int _iCurRank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iCurRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iCurRank
    {
      get { return _iCurRank; }
      set { _iCurRank = value; }
    }
    /// <summary>
    /// iId is field 4 here but field 2 in CMD_CHAMPIONSHIP_QUERY_DETAIL_SC. Field numbers are
    /// scoped to each message, so a shared property name does not mean a shared tag.
    /// </summary>
    private int _iId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iId
    {
      get { return _iId; }
      set { _iId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_PUSH_ASSERT_SC")]
  public partial class CMD_PUSH_ASSERT_SC : global::ProtoBuf.IExtensible
  {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Optional nested AccountAssets that defaults to null. It is written as a length-prefixed
    /// field 2 only when set, so a message carrying just iResult leaves it null after decoding.
    /// </summary>
    private AccountAssets _updateAssets = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updateAssets", DataFormat = global::ProtoBuf.DataFormat.Default)]
  
  
    [global::System.ComponentModel.DefaultValue(default(AccountAssets))]
    public AccountAssets updateAssets
    {
      get { return _updateAssets; }
      set { _updateAssets = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_MAIL_RED_NOTICE_CS")]
  public partial class CMD_MAIL_RED_NOTICE_CS : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_MAIL_RED_NOTICE_SC")]
  public partial class CMD_MAIL_RED_NOTICE_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required bool, so false is still sent as 0x08 0x00. Because of that, this message never
    /// encodes to zero bytes, unlike the fieldless request classes.
    /// </summary>
    private bool _bNeedNotice;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bNeedNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bNeedNotice
    {
      get { return _bNeedNotice; }
      set { _bNeedNotice = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardUnit")]
  public partial class AwardUnit : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shared element type for MailUnit.szAttachment and CMD_MAIL_GET_ATTACHMENT_SC.szAwardList.
    /// Changing a field number here changes the encoding in both places.
    /// </summary>
    private int _iType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iType
    {
      get { return _iType; }
      set { _iType = value; }
    }
    private int _iId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iId
    {
      get { return _iId; }
      set { _iId = value; }
    }
    private int _iVal;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iVal
    {
      get { return _iVal; }
      set { _iVal = value; }
    }
    /// <summary>
    /// iTransformType and iTransformID are optional and default to 0. When both are 0, an AwardUnit
    /// carries only its three required fields on the wire.
    /// </summary>
    private int _iTransformType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTransformType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTransformType
    {
      get { return _iTransformType; }
      set { _iTransformType = value; }
    }
    private int _iTransformID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iTransformID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTransformID
    {
      get { return _iTransformID; }
      set { _iTransformID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_MAIL_READ_CS")]
  public partial class CMD_MAIL_READ_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required string at field 1, the same number and type MailUnit and CMD_MAIL_GET_ATTACHMENT_CS
    /// use for strMailUUID.
    /// </summary>
    private string _strMailUUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strMailUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strMailUUID
    {
      get { return _strMailUUID; }
      set { _strMailUUID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_MAIL_READ_SC")]
  public partial class CMD_MAIL_READ_SC : global::ProtoBuf.IExtensible
  {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_LIVESTATE_CHG_SC")]
  public partial class CMD_LIVESTATE_CHG_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both ints are required and are written even when 0. A negative entityHandle encodes in ten
    /// bytes.
    /// </summary>
    private int _entityHandle;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"entityHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int entityHandle
    {
      get { return _entityHandle; }
      set { _entityHandle = value; }
    }
    private int _iLiveState;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iLiveState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iLiveState
    {
      get { return _iLiveState; }
      set { _iLiveState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_MAIL_LIST_CS")]
  public partial class CMD_MAIL_LIST_CS : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"mailParam")]
  public partial class mailParam : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Key-value pair held in a List rather than a dictionary, so duplicate iKey values survive
    /// decoding in their wire order. Lookup rules are left to the reader.
    /// </summary>
    private int _iKey;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iKey
    {
      get { return _iKey; }
      set { _iKey = value; }
    }
    private string _strVal;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strVal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strVal
    {
      get { return _strVal; }
      set { _strVal = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailUnit")]
  public partial class MailUnit : global::ProtoBuf.IExtensible
  {
    private string _strMailUUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strMailUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strMailUUID
    {
      get { return _strMailUUID; }
      set { _strMailUUID = value; }
    }
    private int _iMailId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iMailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iMailId
    {
      get { return _iMailId; }
      set { _iMailId = value; }
    }
    private bool _bHaveRead;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bHaveRead", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bHaveRead
    {
      get { return _bHaveRead; }
      set { _bHaveRead = value; }
    }
    /// <summary>
    /// A long encoded as a 64-bit varint: 7 payload bits per byte, so a value below 2^35 fits in
    /// five bytes. iRemaindSec, by contrast, is a 32-bit int.
    /// </summary>
    private long _iSendSec;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iSendSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long iSendSec
    {
      get { return _iSendSec; }
      set { _iSendSec = value; }
    }
    /// <summary>
    /// Repeated nested messages appended on decode in wire order. An empty list adds nothing to the
    /// encoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<mailParam> _paramList = new global::System.Collections.Generic.List<mailParam>();
    [global::ProtoBuf.ProtoMember(5, Name=@"paramList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<mailParam> paramList
    {
      get { return _paramList; }
    }
  
    /// <summary>
    /// Required int at field 6, placed between the two repeated fields. protobuf-net matches it by
    /// number, not by position in the class.
    /// </summary>
    private int _iRemaindSec;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iRemaindSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRemaindSec
    {
      get { return _iRemaindSec; }
      set { _iRemaindSec = value; }
    }
    /// <summary>
    /// Repeated AwardUnit entries under field 7. The list is never null, and it is empty when no
    /// attachment entries arrived.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AwardUnit> _szAttachment = new global::System.Collections.Generic.List<AwardUnit>();
    [global::ProtoBuf.ProtoMember(7, Name=@"szAttachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AwardUnit> szAttachment
    {
      get { return _szAttachment; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_MAIL_LIST_SC")]
  public partial class CMD_MAIL_LIST_SC : global::ProtoBuf.IExtensible
  {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Each MailUnit is written as its own length-prefixed field-2 entry. A CMD_MAIL_LIST_SC with
    /// no mail encodes only its required iResult.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MailUnit> _mailList = new global::System.Collections.Generic.List<MailUnit>();
    [global::ProtoBuf.ProtoMember(2, Name=@"mailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MailUnit> mailList
    {
      get { return _mailList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_MAIL_DELETE_CS")]
  public partial class CMD_MAIL_DELETE_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each string becomes a separate field-1 entry, duplicates included. An empty list makes the
    /// whole message encode to zero bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _mailList = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> mailList
    {
      get { return _mailList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_MAIL_DELETE_SC")]
  public partial class CMD_MAIL_DELETE_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same contract shape as CMD_MAIL_DELETE_CS, field 1 as repeated strings, so the two encode
    /// identically for the same list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _mailList = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> mailList
    {
      get { return _mailList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_MAIL_GET_ATTACHMENT_CS")]
  public partial class CMD_MAIL_GET_ATTACHMENT_CS : global::ProtoBuf.IExtensible
  {
    private string _strMailUUID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strMailUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strMailUUID
    {
      get { return _strMailUUID; }
      set { _strMailUUID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_MAIL_GET_ATTACHMENT_SC")]
  public partial class CMD_MAIL_GET_ATTACHMENT_SC : global::ProtoBuf.IExtensible
  {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Required string at field 2, unlike the request classes, where strMailUUID is field 1.
    /// </summary>
    private string _strMailUUID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strMailUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strMailUUID
    {
      get { return _strMailUUID; }
      set { _strMailUUID = value; }
    }
    /// <summary>
    /// Repeated AwardUnit entries under field 3, appended on decode. The list is empty, not null,
    /// when no entries were sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AwardUnit> _szAwardList = new global::System.Collections.Generic.List<AwardUnit>();
    [global::ProtoBuf.ProtoMember(3, Name=@"szAwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AwardUnit> szAwardList
    {
      get { return _szAwardList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_RED_NOTICE_SC")]
  public partial class CMD_RED_NOTICE_SC : global::ProtoBuf.IExtensible
  {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Required int at field 2, always written alongside iResult. The three optional flags that
    /// follow are sent only when true.
    /// </summary>
    private int _iUpdateType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iUpdateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iUpdateType
    {
      get { return _iUpdateType; }
      set { _iUpdateType = value; }
    }
    /// <summary>
    /// Optional bool, omitted when false. Receiving no field 3 and receiving false give the same
    /// value after decoding.
    /// </summary>
    private bool _bNoticeFollow = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bNoticeFollow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bNoticeFollow
    {
      get { return _bNoticeFollow; }
      set { _bNoticeFollow = value; }
    }
    private bool _bNoticeFollower = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bNoticeFollower", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bNoticeFollower
    {
      get { return _bNoticeFollower; }
      set { _bNoticeFollower = value; }
    }
    private bool _bNoticeRival = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bNoticeRival", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bNoticeRival
    {
      get { return _bNoticeRival; }
      set { _bNoticeRival = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAMGAME_COUNTDOWN_SC")]
  public partial class CMD_TEAMGAME_COUNTDOWN_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Single required int. A value of 0 still encodes as 0x08 0x00, and values up to 127 fit in
    /// one byte after the tag.
    /// </summary>
    private int _iLeftSecond;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iLeftSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iLeftSecond
    {
      get { return _iLeftSecond; }
      set { _iLeftSecond = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_FIGHT_COMMAND_CS")]
  public partial class CMD_FIGHT_COMMAND_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only declared field is number 2 (tag byte 0x10). Number 1 is not declared, so a field 1
    /// arriving for this message is kept only in the extension object.
    /// </summary>
    private int _iCommandId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iCommandId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iCommandId
    {
      get { return _iCommandId; }
      set { _iCommandId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

}
