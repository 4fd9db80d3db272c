/*
 * Defines protobuf-net message contracts in GSProto for room chat, team rooms and invites, system
 * notices, team queues, honors, chat history and achievements. Each class is a plain data holder
 * whose tagged properties protobuf-net reads and writes. Some messages nest others: the room-list
 * response carries TeamRoomList entries, the honor response carries HonorList entries, and the
 * chat-history response carries TeamChatMessage entries, each as a repeated sub-message. Every
 * class keeps an extension slot, so fields with tags it does not declare survive a read followed
 * by a later write. The types share no state and need no call order beyond setting properties
 * before serializing.
 */
namespace GSProto
{
    /// <summary>
    /// All five fields are required, so protobuf-net writes each int even when it is 0. A default
    /// instance with iChatChannel 0 still emits the key byte 0x08 followed by 0x00. The string
    /// properties start as null because their backing fields have no initializer.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_ROOM_CHAT_NOTICE_SC")]
    public class CMD_ROOM_CHAT_NOTICE_SC : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor lets protobuf-net create an empty instance and then
        /// fill its properties from the stream.
        /// </summary>
        public CMD_ROOM_CHAT_NOTICE_SC() { }

        private int _iChatChannel;
        /// <summary>
        /// Tag 1 uses TwosComplement, which is a plain varint. The value 3 takes one byte and 300
        /// takes two (0xAC 0x02), but any negative channel takes ten bytes because it is
        /// sign-extended to 64 bits. Only the number travels on the wire, so renaming the property
        /// keeps peers compatible while changing the tag or format does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iChatChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iChatChannel
        {
            get { return _iChatChannel; }
            set { _iChatChannel = value; }
        }
        private string _strChatSend;
        /// <summary>
        /// Strings are written length-delimited as UTF-8 after the key 0x12 (tag 2, wire type 2).
        /// Because the field is required, an empty string still writes its key and a zero length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strChatSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strChatSend
        {
            get { return _strChatSend; }
            set { _strChatSend = value; }
        }
        /// <summary>
        /// The sender identifier travels as an opaque string; nothing here checks its format or
        /// length.
        /// </summary>
        private string _strSendUserUUID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"strSendUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSendUserUUID
        {
            get { return _strSendUserUUID; }
            set { _strSendUserUUID = value; }
        }
        /// <summary>
        /// A required int under tag 4, written as key 0x20 plus a varint even when it is 0.
        /// </summary>
        private int _iSendHeadID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iSendHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSendHeadID
        {
            get { return _iSendHeadID; }
            set { _iSendHeadID = value; }
        }
        /// <summary>
        /// The property type, not its prefix, decides the encoding: this is a string, sent
        /// length-delimited under tag 5.
        /// </summary>
        private string _iSendName;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"iSendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iSendName
        {
            get { return _iSendName; }
            set { _iSendName = value; }
        }
        /// <summary>
        /// Holds data for tags this class does not declare. protobuf-net fills it on read and
        /// writes it back on serialize, so extra fields from a peer are not dropped when this
        /// object is sent on.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. With createIfMissing false the helper returns the
        /// current slot, which stays null until unknown data arrives. With true it allocates the
        /// slot on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
namespace GSProto
{
    /// <summary>
    /// Tag numbers here are independent of CMD_TEAM_FIGHTTEAM_INVITE_NOTICE_SC. iChatChannel is tag
    /// 1 in both, but iRoomTypeText is tag 2 here and tag 9 there, so values must be copied
    /// property by property, not as raw bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_FIGHTTEAM_INVITE_CS")]
    public class CMD_TEAM_FIGHTTEAM_INVITE_CS : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_FIGHTTEAM_INVITE_CS() { }

        private int _iChatChannel;
        /// <summary>
        /// The only required field of this message; it is always written, even as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iChatChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iChatChannel
        {
            get { return _iChatChannel; }
            set { _iChatChannel = value; }
        }
        /// <summary>
        /// The field starts at 0, which matches its DefaultValue. A message that omits tag 2
        /// therefore reads back the same as one that set it to 0.
        /// </summary>
        private int _iRoomTypeText = default(int);
        /// <summary>
        /// Optional with DefaultValue 0, so protobuf-net skips the field when it is 0. A receiver
        /// cannot tell an explicit 0 from an absent value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iRoomTypeText", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoomTypeText
        {
            get { return _iRoomTypeText; }
            set { _iRoomTypeText = value; }
        }
        /// <summary>
        /// Same extension slot as the other contracts; it keeps unknown tags for round trips.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Entry type repeated inside CMD_TEAM_FIGHTTEAM_ROOMLIST_SC. Tags 1 to 6 are required and tags
    /// 7 and 8 are optional with default 0. Its eight fields match fields 2, 4, 5, 6, 7, 8, 10 and
    /// 11 of CMD_TEAM_FIGHTTEAM_INVITE_NOTICE_SC by name and type, but under different tag numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TeamRoomList")]
    public class TeamRoomList : global::ProtoBuf.IExtensible
    {
        public TeamRoomList() { }

        private string _strSendUserUUID;
        /// <summary>
        /// Tag 1 here, while the same-named property is tag 2 in the invite notice and tag 3 in the
        /// room chat notice.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strSendUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSendUserUUID
        {
            get { return _strSendUserUUID; }
            set { _strSendUserUUID = value; }
        }
        private string _iSendName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iSendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iSendName
        {
            get { return _iSendName; }
            set { _iSendName = value; }
        }
        /// <summary>
        /// A required varint, written even when it is 0. For example, 4 encodes as key 0x18
        /// followed by 0x04.
        /// </summary>
        private int _iNowMember;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iNowMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iNowMember
        {
            get { return _iNowMember; }
            set { _iNowMember = value; }
        }
        /// <summary>
        /// A required int under tag 4. A negative id would cost ten bytes under TwosComplement.
        /// </summary>
        private int _iRoomID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iRoomID
        {
            get { return _iRoomID; }
            set { _iRoomID = value; }
        }
        /// <summary>
        /// Owner identity travels as two required strings, this UUID under tag 5 and the name under
        /// tag 6. Each is written even when empty.
        /// </summary>
        private string _strRoomOwnerUUID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"strRoomOwnerUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strRoomOwnerUUID
        {
            get { return _strRoomOwnerUUID; }
            set { _strRoomOwnerUUID = value; }
        }
        private string _strRoomOwnerName;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"strRoomOwnerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strRoomOwnerName
        {
            get { return _strRoomOwnerName; }
            set { _strRoomOwnerName = value; }
        }
        /// <summary>
        /// Optional with default 0, so a value of 0 is not written at all. A value of 2 writes key
        /// 0x38 and then 0x02.
        /// </summary>
        private int _iRoomType = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iRoomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoomType
        {
            get { return _iRoomType; }
            set { _iRoomType = value; }
        }
        /// <summary>
        /// Follows the same omit-on-zero rule as iRoomType. A value of 5 writes key 0x40 and then
        /// 0x05, and 0 writes nothing.
        /// </summary>
        private int _iRule = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRule
        {
            get { return _iRule; }
            set { _iRule = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields. A new instance serializes to zero bytes; only extension data read into
    /// it earlier would be written back.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_FIGHTTEAM_ROOMLIST_CS")]
    public class CMD_TEAM_FIGHTTEAM_ROOMLIST_CS : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_FIGHTTEAM_ROOMLIST_CS() { }

        /// <summary>
        /// The extension slot is this type's only state, so it is the only thing a round trip can
        /// preserve.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A response that pairs a required result code with any number of TeamRoomList entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_FIGHTTEAM_ROOMLIST_SC")]
    public class CMD_TEAM_FIGHTTEAM_ROOMLIST_SC : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_FIGHTTEAM_ROOMLIST_SC() { }

        /// <summary>
        /// Required, so the result is written even when it is 0.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Readonly and created up front, so the property is never null and has no setter.
        /// protobuf-net adds each decoded TeamRoomList to this existing list, so deserializing into
        /// an instance that already holds entries appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GSProto.TeamRoomList> _szTeamRoomList = new global::System.Collections.Generic.List<GSProto.TeamRoomList>();
        /// <summary>
        /// A repeated sub-message under tag 2 with no IsRequired. Each entry is written as its own
        /// key 0x12, length and body. An empty list writes nothing, so an empty list and an absent
        /// field read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"szTeamRoomList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GSProto.TeamRoomList> szTeamRoomList
        {
            get { return _szTeamRoomList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries eleven fields: tags 1 to 8 are required and tags 9 to 11 are optional with default
    /// 0. Fields 2, 4 to 8, 10 and 11 line up with TeamRoomList by name and type, but under shifted
    /// tag numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_FIGHTTEAM_INVITE_NOTICE_SC")]
    public class CMD_TEAM_FIGHTTEAM_INVITE_NOTICE_SC : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_FIGHTTEAM_INVITE_NOTICE_SC() { }

        private int _iChatChannel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iChatChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iChatChannel
        {
            get { return _iChatChannel; }
            set { _iChatChannel = value; }
        }
        private string _strSendUserUUID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strSendUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSendUserUUID
        {
            get { return _strSendUserUUID; }
            set { _strSendUserUUID = value; }
        }
        /// <summary>
        /// A required head id; it is written under key 0x18 even when it is 0.
        /// </summary>
        private int _iSendHeadID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iSendHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSendHeadID
        {
            get { return _iSendHeadID; }
            set { _iSendHeadID = value; }
        }
        /// <summary>
        /// A string under tag 4 despite its prefix, encoded as length-delimited UTF-8.
        /// </summary>
        private string _iSendName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iSendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iSendName
        {
            get { return _iSendName; }
            set { _iSendName = value; }
        }
        /// <summary>
        /// A required count, written even when it is 0. It sits under tag 5 here and tag 3 in
        /// TeamRoomList.
        /// </summary>
        private int _iNowMember;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"iNowMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iNowMember
        {
            get { return _iNowMember; }
            set { _iNowMember = value; }
        }
        private int _iRoomID;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iRoomID
        {
            get { return _iRoomID; }
            set { _iRoomID = value; }
        }
        /// <summary>
        /// The owner UUID and name are required strings under tags 7 and 8, so both are written
        /// even when empty.
        /// </summary>
        private string _strRoomOwnerUUID;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"strRoomOwnerUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strRoomOwnerUUID
        {
            get { return _strRoomOwnerUUID; }
            set { _strRoomOwnerUUID = value; }
        }
        private string _strRoomOwnerName;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"strRoomOwnerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strRoomOwnerName
        {
            get { return _strRoomOwnerName; }
            set { _strRoomOwnerName = value; }
        }
        /// <summary>
        /// Optional tag 9. A value of 1 writes key 0x48 and then 0x01, and 0 is omitted.
        /// </summary>
        private int _iRoomTypeText = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iRoomTypeText", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoomTypeText
        {
            get { return _iRoomTypeText; }
            set { _iRoomTypeText = value; }
        }
        /// <summary>
        /// Tags 10 and 11 follow the same skip-when-zero rule, so a notice for a room whose type
        /// and rule are both 0 ends after tag 9 or earlier.
        /// </summary>
        private int _iRoomType = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iRoomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoomType
        {
            get { return _iRoomType; }
            set { _iRoomType = value; }
        }
        private int _iRule = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"iRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRule
        {
            get { return _iRule; }
            set { _iRule = value; }
        }
        /// <summary>
        /// Unknown tags from a peer land in this slot and are re-emitted on serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
namespace GSProto
{
    /// <summary>
    /// Only SystemMessageType is required. The two strings and iSysMsgData are optional, so the
    /// smallest message is just key 0x08 and the type varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_SYSTEMMESSAGE_NOTICE_SC")]
    public class CMD_SYSTEMMESSAGE_NOTICE_SC : global::ProtoBuf.IExtensible
    {
        public CMD_SYSTEMMESSAGE_NOTICE_SC() { }

        /// <summary>
        /// A required int under tag 1, written even when it is 0.
        /// </summary>
        private int _SystemMessageType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SystemMessageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SystemMessageType
        {
            get { return _SystemMessageType; }
            set { _SystemMessageType = value; }
        }
        /// <summary>
        /// Starts as string.Empty and is marked DefaultValue(""), so an empty value is skipped on
        /// write. A message without tag 2 reads back as "" rather than null.
        /// </summary>
        private string _strUserUUID = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUserUUID
        {
            get { return _strUserUUID; }
            set { _strUserUUID = value; }
        }
        /// <summary>
        /// Uses the same empty-string default as strUserUUID: only a non-empty name adds bytes to
        /// the message.
        /// </summary>
        private string _strUserName = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUserName
        {
            get { return _strUserName; }
            set { _strUserName = value; }
        }
        /// <summary>
        /// Optional int with default 0. A value of 7 writes key 0x20 and then 0x07, while 0 writes
        /// nothing.
        /// </summary>
        private int _iSysMsgData = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iSysMsgData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iSysMsgData
        {
            get { return _iSysMsgData; }
            set { _iSysMsgData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
namespace GSProto
{
    /// <summary>
    /// Both fields are required, so even a default instance writes tag 1 with its string and tag 2
    /// with 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_QUEUE_UUID_CS")]
    public class CMD_TEAM_QUEUE_UUID_CS : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_QUEUE_UUID_CS() { }

        private string _strPlayerUUID;
        /// <summary>
        /// The backing field has no initializer, so this string is null until the caller assigns
        /// it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strPlayerUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strPlayerUUID
        {
            get { return _strPlayerUUID; }
            set { _strPlayerUUID = value; }
        }
        /// <summary>
        /// Required here, while the same-named field in CMD_TEAM_QUEUE_UUID_SC is optional under
        /// tag 5.
        /// </summary>
        private int _iOperaID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iOperaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iOperaID
        {
            get { return _iOperaID; }
            set { _iOperaID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only iResult is required. The three strings default to "" and iOperaID defaults to 0, so a
    /// bare result writes just key 0x08 and one varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_QUEUE_UUID_SC")]
    public class CMD_TEAM_QUEUE_UUID_SC : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_QUEUE_UUID_SC() { }

        private int _iResult;
        /// <summary>
        /// A required result code under tag 1, written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Initialized to string.Empty to match DefaultValue(""). An empty team UUID is not sent
        /// and reads back as "", not null.
        /// </summary>
        private string _strFightTeamUUID = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strFightTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strFightTeamUUID
        {
            get { return _strFightTeamUUID; }
            set { _strFightTeamUUID = value; }
        }
        /// <summary>
        /// Follows the same empty-string default: only a non-empty name adds a length-delimited
        /// field under tag 3.
        /// </summary>
        private string _strFightTeamName = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strFightTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strFightTeamName
        {
            get { return _strFightTeamName; }
            set { _strFightTeamName = value; }
        }
        /// <summary>
        /// Also defaults to "" and is omitted when empty, under tag 4.
        /// </summary>
        private string _strReqUUID = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strReqUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strReqUUID
        {
            get { return _strReqUUID; }
            set { _strReqUUID = value; }
        }
        /// <summary>
        /// Has no initializer, but an int field starts at 0 anyway, which matches
        /// DefaultValue(default(int)). A value of 0 is not written, and a value of 3 writes key
        /// 0x28 and then 0x03.
        /// </summary>
        private int _iOperaID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iOperaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iOperaID
        {
            get { return _iOperaID; }
            set { _iOperaID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
namespace GSProto
{
    /// <summary>
    /// Mixes required and optional fields: tag 4 is optional while tags 3 and 5 around it are
    /// required. The writer emits fields in tag order regardless of which are required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_MSG_NOTICE_SC")]
    public class CMD_TEAM_MSG_NOTICE_SC : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_MSG_NOTICE_SC() { }

        /// <summary>
        /// A required int under tag 1, written even when it is 0.
        /// </summary>
        private int _iType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        /// <summary>
        /// The player UUID and name are required strings under tags 2 and 3, so both are written
        /// even when empty.
        /// </summary>
        private string _strPlayerUUID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strPlayerUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strPlayerUUID
        {
            get { return _strPlayerUUID; }
            set { _strPlayerUUID = value; }
        }
        private string _strPlayerName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"strPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strPlayerName
        {
            get { return _strPlayerName; }
            set { _strPlayerName = value; }
        }
        /// <summary>
        /// Optional with default 0, so 0 is not written. A reader gets 0 both when the field was
        /// absent and when it was 0.
        /// </summary>
        private int _iNewRight = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iNewRight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iNewRight
        {
            get { return _iNewRight; }
            set { _iNewRight = value; }
        }
        /// <summary>
        /// Required, so the head id is written under key 0x28 even when it is 0.
        /// </summary>
        private int _iPlayerHead;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"iPlayerHead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iPlayerHead
        {
            get { return _iPlayerHead; }
            set { _iPlayerHead = value; }
        }
        /// <summary>
        /// An optional bool with default false. false is omitted, and true writes key 0x30 and then
        /// 0x01.
        /// </summary>
        private bool _bDirector = default(bool);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"bDirector", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bDirector
        {
            get { return _bDirector; }
            set { _bDirector = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Entry type repeated inside CMD_TEAM_HONOR_QUEUE_SC. Both ints are required, so each entry
    /// body is at least four bytes: two keys and two varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HonorList")]
    public class HonorList : global::ProtoBuf.IExtensible
    {
        public HonorList() { }

        /// <summary>
        /// A required int under tag 1; negative values would take ten bytes under TwosComplement.
        /// </summary>
        private int _iSeasonID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iSeasonID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSeasonID
        {
            get { return _iSeasonID; }
            set { _iSeasonID = value; }
        }
        private int _iHonorLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iHonorLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iHonorLevel
        {
            get { return _iHonorLevel; }
            set { _iHonorLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so a fresh instance serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_HONOR_QUEUE_CS")]
    public class CMD_TEAM_HONOR_QUEUE_CS : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_HONOR_QUEUE_CS() { }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A response that pairs a required result with any number of HonorList entries under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_HONOR_QUEUE_SC")]
    public class CMD_TEAM_HONOR_QUEUE_SC : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_HONOR_QUEUE_SC() { }

        /// <summary>
        /// Required, so the result is written even when it is 0.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Readonly, never null and filled in place. Reading into an instance that already holds
        /// entries appends the new ones, and an empty list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GSProto.HonorList> _szHonorList = new global::System.Collections.Generic.List<GSProto.HonorList>();
        [global::ProtoBuf.ProtoMember(2, Name = @"szHonorList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GSProto.HonorList> szHonorList
        {
            get { return _szHonorList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so an instance holds nothing beyond extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_CHATHISTORY_QUEUE_CS")]
    public class CMD_TEAM_CHATHISTORY_QUEUE_CS : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_CHATHISTORY_QUEUE_CS() { }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A response that pairs a required result with repeated TeamChatMessage entries under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_TEAM_CHATHISTORY_QUEUE_SC")]
    public class CMD_TEAM_CHATHISTORY_QUEUE_SC : global::ProtoBuf.IExtensible
    {
        public CMD_TEAM_CHATHISTORY_QUEUE_SC() { }

        /// <summary>
        /// Required, so the result is written even when it is 0.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Created once and exposed without a setter. Deserialization adds decoded TeamChatMessage
        /// items to this list, and each item travels as its own key 0x12 and length-prefixed body.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GSProto.TeamChatMessage> _szChatHistoryList = new global::System.Collections.Generic.List<GSProto.TeamChatMessage>();
        [global::ProtoBuf.ProtoMember(2, Name = @"szChatHistoryList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GSProto.TeamChatMessage> szChatHistoryList
        {
            get { return _szChatHistoryList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
namespace GSProto
{
    /// <summary>
    /// All three fields are required, so even bAutoGetReward false is written as key 0x18 and then
    /// 0x00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AchievementChildItem")]
    public class AchievementChildItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net constructs the item through this constructor before setting its tagged
        /// properties.
        /// </summary>
        public AchievementChildItem() { }

        private int _iAchievementID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iAchievementID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iAchievementID
        {
            get { return _iAchievementID; }
            set { _iAchievementID = value; }
        }
        /// <summary>
        /// A required int under tag 2, written even when it is 0.
        /// </summary>
        private int _iState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iState
        {
            get { return _iState; }
            set { _iState = value; }
        }
        /// <summary>
        /// Required here at tag 3, while AchievementItem declares a bAutoGetReward that is optional
        /// under tag 8.
        /// </summary>
        private bool _bAutoGetReward;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bAutoGetReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bAutoGetReward
        {
            get { return _bAutoGetReward; }
            set { _bAutoGetReward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 1 to 3 are required and tags 4 to 8 are optional with zero or false defaults. An item
    /// with only id, progress and reward flag set encodes just those three fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AchievementItem")]
    public class AchievementItem : global::ProtoBuf.IExtensible
    {
        public AchievementItem() { }

        private int _iAchievementID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iAchievementID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iAchievementID
        {
            get { return _iAchievementID; }
            set { _iAchievementID = value; }
        }
        /// <summary>
        /// A required varint; progress of 0 still emits key 0x10 and then 0x00.
        /// </summary>
        private int _iCurProgress;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iCurProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iCurProgress
        {
            get { return _iCurProgress; }
            set { _iCurProgress = value; }
        }
        /// <summary>
        /// A required bool under tag 3, so false is still written.
        /// </summary>
        private bool _bGetReward;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bGetReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bGetReward
        {
            get { return _bGetReward; }
            set { _bGetReward = value; }
        }
        /// <summary>
        /// Optional ints with default 0 under tags 4 and 5; each is left out of the stream when it
        /// is 0.
        /// </summary>
        private int _iMaxSegment = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iMaxSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iMaxSegment
        {
            get { return _iMaxSegment; }
            set { _iMaxSegment = value; }
        }
        private int _iMaxTeamSegment = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iMaxTeamSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iMaxTeamSegment
        {
            get { return _iMaxTeamSegment; }
            set { _iMaxTeamSegment = value; }
        }
        /// <summary>
        /// Shares its name and type with tag 2 of CMD_PLAYERINFO_ACHIEVEMENT_CS. It is omitted here
        /// when 0.
        /// </summary>
        private int _iAchievementItemType = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iAchievementItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iAchievementItemType
        {
            get { return _iAchievementItemType; }
            set { _iAchievementItemType = value; }
        }
        /// <summary>
        /// Optional with default 0. A count of 12 writes key 0x38 and then 0x0C.
        /// </summary>
        private int _iGetRewardCount = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iGetRewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iGetRewardCount
        {
            get { return _iGetRewardCount; }
            set { _iGetRewardCount = value; }
        }
        /// <summary>
        /// Optional under tag 8, so false is omitted and true writes key 0x40 and then 0x01.
        /// </summary>
        private bool _bAutoGetReward = default(bool);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"bAutoGetReward", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bAutoGetReward
        {
            get { return _bAutoGetReward; }
            set { _bAutoGetReward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only strPlayerUUID is required. A message with iAchievementItemType 0 carries just tag 1:
    /// key 0x0A, a length, then the UUID bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_PLAYERINFO_ACHIEVEMENT_CS")]
    public class CMD_PLAYERINFO_ACHIEVEMENT_CS : global::ProtoBuf.IExtensible
    {
        public CMD_PLAYERINFO_ACHIEVEMENT_CS() { }

        /// <summary>
        /// This string starts as null because its backing field has no initializer, so the caller
        /// must assign it.
        /// </summary>
        private string _strPlayerUUID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strPlayerUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strPlayerUUID
        {
            get { return _strPlayerUUID; }
            set { _strPlayerUUID = value; }
        }
        /// <summary>
        /// Optional with default 0. Setting 0 and leaving it unset produce identical bytes.
        /// </summary>
        private int _iAchievementItemType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iAchievementItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iAchievementItemType
        {
            get { return _iAchievementItemType; }
            set { _iAchievementItemType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
