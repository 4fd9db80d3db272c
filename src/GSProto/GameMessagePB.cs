/*
 * Declares protobuf-net message contracts for fight commands, a UDP channel handshake, muting,
 * voice relay, spectator counts, danmu chat lists, watch and follow requests, and player profile
 * edits. Each class is a plain set of properties. The ProtoMember numbers fix the wire layout, and
 * ProtoBuf.Serializer reads and writes the classes. Apart from the extension hook, no class holds
 * logic. Most classes ending in _CS have a same-named _SC class. The two list-bearing replies nest
 * DanmuMsgItem and WatchSuggestPlayer as repeated sub-messages. Every class keeps an extension
 * slot, so field numbers it does not declare survive a read followed by a rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GSProto
{
    /// <summary>
    /// Both fields are required varints. For example, entityHandle 5 and iCommandId 300 encode as
    /// 08 05 10 AC 02. Here 08 and 10 are the tags for fields 1 and 2, and AC 02 is 300 split into
    /// 7-bit groups with the low group first.
    /// </summary>
    [ProtoContract(Name = @"CMD_FIGHT_COMMAND_SC")]
    [global::System.Serializable]
    public class CMD_FIGHT_COMMAND_SC : IExtensible
    {
        private int _entityHandle;
        /// <summary>
        /// Field numbers, not property names, identify values on the wire. Renaming this property
        /// keeps old payloads readable, but changing the 1 does not. IsRequired makes protobuf-net
        /// write the field even when it holds 0. TwosComplement is the plain int32 varint, so a
        /// negative handle such as -1 takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"entityHandle", DataFormat = DataFormat.TwosComplement)]
        public int entityHandle
        {
            get { return _entityHandle; }
            set { _entityHandle = value; }
        }
        private int _iCommandId;
        [ProtoMember(2, IsRequired = true, Name = @"iCommandId", DataFormat = DataFormat.TwosComplement)]
        public int iCommandId
        {
            get { return _iCommandId; }
            set { _iCommandId = value; }
        }
        /// <summary>
        /// Starts null. Extensible.GetExtensionObject creates the store on demand when
        /// createIfMissing is true. protobuf-net keeps unknown fields from a payload there and
        /// writes them back on the next serialize.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps this hook off the public surface of the
        /// message, and protobuf-net reaches it through IExtensible.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Shares field numbers, types and requiredness with CMD_NOTIFY_UDPCHANNEL_SC, so bytes written
    /// from either class deserialize into the other. Changing one without the other breaks that
    /// match.
    /// </summary>
    [ProtoContract(Name = @"CMD_UDP_CHANNEL_CS")]
    [global::System.Serializable]
    public class CMD_UDP_CHANNEL_CS : IExtensible
    {
        private string _strChannelToken;
        /// <summary>
        /// A string is length-delimited UTF-8, so a four-character ASCII token goes out as tag 0A,
        /// the length 04, and then four bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"strChannelToken", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strChannelToken
        {
            get { return _strChannelToken; }
            set { _strChannelToken = value; }
        }
        private long _tcp;
        /// <summary>
        /// A long under TwosComplement is an int64 varint. Values from 0 to 127 take one byte, and
        /// any negative value takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"tcp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long tcp
        {
            get { return _tcp; }
            set { _tcp = value; }
        }
        /// <summary>
        /// This field is optional with a DefaultValue of "". An empty string is therefore not
        /// written, and a payload without field 3 leaves the initializer's empty string rather than
        /// null. An explicit empty value cannot be told apart from an absent one.
        /// </summary>
        private string _strTcp = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"strTcp", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string strTcp
        {
            get { return _strTcp; }
            set { _strTcp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same three fields in the same order as CMD_UDP_CHANNEL_CS. Field 3 again reads back as ""
    /// when it is absent.
    /// </summary>
    [ProtoContract(Name = @"CMD_NOTIFY_UDPCHANNEL_SC")]
    [global::System.Serializable]
    public class CMD_NOTIFY_UDPCHANNEL_SC : IExtensible
    {
        private string _strChannelToken;
        [ProtoMember(1, IsRequired = true, Name = @"strChannelToken", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strChannelToken
        {
            get { return _strChannelToken; }
            set { _strChannelToken = value; }
        }
        private long _tcp;
        [ProtoMember(2, IsRequired = true, Name = @"tcp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long tcp
        {
            get { return _tcp; }
            set { _tcp = value; }
        }
        private string _strTcp = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"strTcp", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string strTcp
        {
            get { return _strTcp; }
            set { _strTcp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// The fully qualified global::ProtoBuf names behave the same as the using-based form in the
    /// other classes. They still resolve if a type or namespace named ProtoBuf is declared nearer
    /// in scope.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_BAN_DANMU_CS")]
    public class CMD_BAN_DANMU_CS : global::ProtoBuf.IExtensible
    {
        private string _strUserUUID;
        /// <summary>
        /// Required, so a non-null UUID is always written under tag 0A, even when it is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUserUUID
        {
            get { return _strUserUUID; }
            set { _strUserUUID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// iResult is always sent. strUserUUID is dropped when empty, so a reply that carries "" reads
    /// back the same as one that omitted the field.
    /// </summary>
    [ProtoContract(Name = @"CMD_BAN_DANMU_SC")]
    [global::System.Serializable]
    public class CMD_BAN_DANMU_SC : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private string _strUserUUID = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"strUserUUID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strUserUUID
        {
            get { return _strUserUUID; }
            set { _strUserUUID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// bool with DataFormat.Default is a varint 0 or 1. Because bBan is required, false is still
    /// written, as 10 00 after the handle.
    /// </summary>
    [ProtoContract(Name = @"CMD_BAN_VOICE_CS")]
    [global::System.Serializable]
    public class CMD_BAN_VOICE_CS : IExtensible
    {
        private int _iEntityHandle;
        [ProtoMember(1, IsRequired = true, Name = @"iEntityHandle", DataFormat = DataFormat.TwosComplement)]
        public int iEntityHandle
        {
            get { return _iEntityHandle; }
            set { _iEntityHandle = value; }
        }
        private bool _bBan;
        [ProtoMember(2, IsRequired = true, Name = @"bBan", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool bBan
        {
            get { return _bBan; }
            set { _bBan = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Only iResult is required. With iResult 0, iEntityHandle 0 and bBan false, the message
    /// serializes to just 08 00, because both optional fields equal their DefaultValue and are
    /// skipped. A reader then gets 0 and false from the field initializers.
    /// </summary>
    [ProtoContract(Name = @"CMD_BAN_VOICE_SC")]
    [global::System.Serializable]
    public class CMD_BAN_VOICE_SC : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue must agree. If the initializer were 5 and the attribute
        /// 0, a value of 0 would be dropped on write and read back as 5.
        /// </summary>
        private int _iEntityHandle = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"iEntityHandle", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iEntityHandle
        {
            get { return _iEntityHandle; }
            set { _iEntityHandle = value; }
        }
        private bool _bBan = default(bool);
        [ProtoMember(3, IsRequired = false, Name = @"bBan", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool bBan
        {
            get { return _bBan; }
            set { _bBan = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// byte[] is a length-delimited bytes field. For example, 300 bytes of voice data go out as tag
    /// 0A, the length varint AC 02, and then the raw bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_VOICE_MSG_CS")]
    public class CMD_VOICE_MSG_CS : global::ProtoBuf.IExtensible
    {
        private byte[] _voiceData;
        /// <summary>
        /// The setter stores the array reference itself, so changing its contents after assignment
        /// changes what is later serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"voiceData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] voiceData
        {
            get { return _voiceData; }
            set { _voiceData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// speakerHandle is field 1 and the payload is field 2. The bytes tag here is therefore 12
    /// rather than the 0A used by CMD_VOICE_MSG_CS.
    /// </summary>
    [ProtoContract(Name = @"CMD_VOICE_MSG_SC")]
    [global::System.Serializable]
    public class CMD_VOICE_MSG_SC : IExtensible
    {
        private int _speakerHandle;
        [ProtoMember(1, IsRequired = true, Name = @"speakerHandle", DataFormat = DataFormat.TwosComplement)]
        public int speakerHandle
        {
            get { return _speakerHandle; }
            set { _speakerHandle = value; }
        }
        private byte[] _voiceData;
        [ProtoMember(2, IsRequired = true, Name = @"voiceData", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] voiceData
        {
            get { return _voiceData; }
            set { _voiceData = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// speakerHandle is always written. iHoldTime is omitted when it is 0, and an absent field
    /// reads back as 0.
    /// </summary>
    [ProtoContract(Name = @"CMD_REQUEST_MIC_SC")]
    [global::System.Serializable]
    public class CMD_REQUEST_MIC_SC : IExtensible
    {
        private int _speakerHandle;
        [ProtoMember(1, IsRequired = true, Name = @"speakerHandle", DataFormat = DataFormat.TwosComplement)]
        public int speakerHandle
        {
            get { return _speakerHandle; }
            set { _speakerHandle = value; }
        }

        private int _iHoldTime = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"iHoldTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iHoldTime
        {
            get { return _iHoldTime; }
            set { _iHoldTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// iPlayerWatchCount is always written, while iGameWatchCount is dropped at 0. A payload of 08
    /// 07 decodes to 7 and 0.
    /// </summary>
    [ProtoContract(Name = @"CMD_UPDATE_SPECTATOR_COUNT_SC")]
    [global::System.Serializable]
    public class CMD_UPDATE_SPECTATOR_COUNT_SC : IExtensible
    {
        private int _iPlayerWatchCount;
        [ProtoMember(1, IsRequired = true, Name = @"iPlayerWatchCount", DataFormat = DataFormat.TwosComplement)]
        public int iPlayerWatchCount
        {
            get { return _iPlayerWatchCount; }
            set { _iPlayerWatchCount = value; }
        }
        private int _iGameWatchCount = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"iGameWatchCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iGameWatchCount
        {
            get { return _iGameWatchCount; }
            set { _iGameWatchCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// In this file it is the element type of CMD_DANMU_UPDATE_SC.szMsgList, where each item is
    /// nested as a length-delimited sub-message.
    /// </summary>
    [ProtoContract(Name = @"DanmuMsgItem")]
    [global::System.Serializable]
    public class DanmuMsgItem : IExtensible
    {
        private string _strUUID;
        /// <summary>
        /// The three strings are required, while iSex is optional and defaults to 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"strUUID", DataFormat = DataFormat.Default)]
        public string strUUID
        {
            get { return _strUUID; }
            set { _strUUID = value; }
        }
        private string _strNickName;
        [ProtoMember(2, IsRequired = true, Name = @"strNickName", DataFormat = DataFormat.Default)]
        public string strNickName
        {
            get { return _strNickName; }
            set { _strNickName = value; }
        }
        private string _strMessage;
        [ProtoMember(3, IsRequired = true, Name = @"strMessage", DataFormat = DataFormat.Default)]
        public string strMessage
        {
            get { return _strMessage; }
            set { _strMessage = value; }
        }
        /// <summary>
        /// A value of 0 is not written and an absent field reads back as 0, so the two cases look
        /// the same to a reader.
        /// </summary>
        private int _iSex = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"iSex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iSex
        {
            get { return _iSex; }
            set { _iSex = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Repeated field 1 writes each DanmuMsgItem in list order as tag 0A, its byte length and its
    /// body. An empty list writes nothing, so the whole message is then zero bytes.
    /// </summary>
    [ProtoContract(Name = @"CMD_DANMU_UPDATE_SC")]
    [global::System.Serializable]
    public class CMD_DANMU_UPDATE_SC : IExtensible
    {
        /// <summary>
        /// The list is readonly and the property has no setter, so protobuf-net fills this instance
        /// in place. Merging into an object that already holds items appends to them rather than
        /// replacing them. Callers add items instead of assigning a new list.
        /// </summary>
        private readonly List<DanmuMsgItem> _szMsgList = new List<DanmuMsgItem>();
        /// <summary>
        /// There is no IsRequired because a repeated member has no required form. The initializer
        /// keeps the list from ever being null.
        /// </summary>
        [ProtoMember(1, Name = @"szMsgList", DataFormat = DataFormat.Default)]
        public List<DanmuMsgItem> szMsgList
        {
            get { return _szMsgList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// The single required string field goes out under tag 0A with its UTF-8 byte length.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_SEND_DANMU_CS")]
    public class CMD_SEND_DANMU_CS : global::ProtoBuf.IExtensible
    {
        private string _strMsg;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strMsg
        {
            get { return _strMsg; }
            set { _strMsg = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// iResult is required, so even a 0 result is written, as the two bytes 08 00.
    /// </summary>
    [ProtoContract(Name = @"CMD_SEND_DANMU_SC")]
    [global::System.Serializable]
    public class CMD_SEND_DANMU_SC : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// A single required result code. A result of 0 is still written, as 08 00.
    /// </summary>
    [ProtoContract(Name = @"CMD_ENABLE_LIVE_SC")]
    [global::System.Serializable]
    public class CMD_ENABLE_LIVE_SC : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same layout as the other result-only replies: field 1 is a required int32 varint.
    /// </summary>
    [ProtoContract(Name = @"CMD_QUIT_WATCH_SC")]
    [global::System.Serializable]
    public class CMD_QUIT_WATCH_SC : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// The target UUID is required and encoded as length-delimited UTF-8 under field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_WATCH_PLAYER_CS")]
    public class CMD_WATCH_PLAYER_CS : global::ProtoBuf.IExtensible
    {
        private string _strTargetUUID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strTargetUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTargetUUID
        {
            get { return _strTargetUUID; }
            set { _strTargetUUID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A required int32 result in field 1, written even when zero.
    /// </summary>
    [ProtoContract(Name = @"CMD_WATCH_PLAYER_SC")]
    [global::System.Serializable]
    public class CMD_WATCH_PLAYER_SC : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// iSuggestType is a required int32 varint. A negative value would take ten bytes under
    /// TwosComplement.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_SUGGEST_PLAYER_CS")]
    public class CMD_SUGGEST_PLAYER_CS : global::ProtoBuf.IExtensible
    {
        private int _iSuggestType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iSuggestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSuggestType
        {
            get { return _iSuggestType; }
            set { _iSuggestType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Fields 1 to 5 are always written. Only strNickName is optional, and it is dropped when
    /// empty.
    /// </summary>
    [ProtoContract(Name = @"WatchSuggestPlayer")]
    [global::System.Serializable]
    public class WatchSuggestPlayer : IExtensible
    {
        private string _strUUID;
        [ProtoMember(1, IsRequired = true, Name = @"strUUID", DataFormat = DataFormat.Default)]
        public string strUUID
        {
            get { return _strUUID; }
            set { _strUUID = value; }
        }
        private int _iSex;
        [ProtoMember(2, IsRequired = true, Name = @"iSex", DataFormat = DataFormat.TwosComplement)]
        public int iSex
        {
            get { return _iSex; }
            set { _iSex = value; }
        }
        /// <summary>
        /// Required, so a 0 icon value is still sent, as 18 00, because tag 18 is field 3 as a
        /// varint.
        /// </summary>
        private int _iHeadICon;
        [ProtoMember(3, IsRequired = true, Name = @"iHeadICon", DataFormat = DataFormat.TwosComplement)]
        public int iHeadICon
        {
            get { return _iHeadICon; }
            set { _iHeadICon = value; }
        }
        private int _iGameRule;
        [ProtoMember(4, IsRequired = true, Name = @"iGameRule", DataFormat = DataFormat.TwosComplement)]
        public int iGameRule
        {
            get { return _iGameRule; }
            set { _iGameRule = value; }
        }
        private int _iSpectatorCount;
        [ProtoMember(5, IsRequired = true, Name = @"iSpectatorCount", DataFormat = DataFormat.TwosComplement)]
        public int iSpectatorCount
        {
            get { return _iSpectatorCount; }
            set { _iSpectatorCount = value; }
        }
        private string _strNickName = string.Empty;
        /// <summary>
        /// Optional with default "". An empty or absent nickname reads back as "", not null.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"strNickName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strNickName
        {
            get { return _strNickName; }
            set { _strNickName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Repeated sub-messages under field 1, one per WatchSuggestPlayer in list order. An empty list
    /// serializes to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"CMD_SUGGEST_PLAYER_SC")]
    [global::System.Serializable]
    public class CMD_SUGGEST_PLAYER_SC : IExtensible
    {
        /// <summary>
        /// Readonly with a getter only, so deserialization and merges append into this list. Clear
        /// it before reuse if stale entries must not remain.
        /// </summary>
        private readonly List<WatchSuggestPlayer> _szPlayerList = new List<WatchSuggestPlayer>();
        [ProtoMember(1, Name = @"szPlayerList", DataFormat = DataFormat.Default)]
        public List<WatchSuggestPlayer> szPlayerList
        {
            get { return _szPlayerList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Both fields are required. bIsFollow false still goes out as 08 00, and strUUID follows under
    /// tag 12.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_FOLLOW_CS")]
    public class CMD_FOLLOW_CS : global::ProtoBuf.IExtensible
    {
        private bool _bIsFollow;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bIsFollow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bIsFollow
        {
            get { return _bIsFollow; }
            set { _bIsFollow = value; }
        }
        private string _strUUID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUUID
        {
            get { return _strUUID; }
            set { _strUUID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A single required int32 result, so a 0 result is still written as 08 00.
    /// </summary>
    [ProtoContract(Name = @"CMD_FOLLOW_SC")]
    [global::System.Serializable]
    public class CMD_FOLLOW_SC : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// All five fields are required, so the three int fields are written on every send, including
    /// zeros. The two strings use length-delimited tags 12 and 2A.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_CHG_PLAYERINFO_CS")]
    public class CMD_CHG_PLAYERINFO_CS : global::ProtoBuf.IExtensible
    {
        private int _iHeadId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iHeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iHeadId
        {
            get { return _iHeadId; }
            set { _iHeadId = value; }
        }
        private string _strName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        private int _iAge;
        /// <summary>
        /// Plain int32 varint. Ages up to 127 take one byte, for example 30 is written as 18 1E.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iAge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iAge
        {
            get { return _iAge; }
            set { _iAge = value; }
        }
        private int _iSex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSex
        {
            get { return _iSex; }
            set { _iSex = value; }
        }
        private string _strSignature;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"strSignature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSignature
        {
            get { return _strSignature; }
            set { _strSignature = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A single required result in field 1, written even when zero.
    /// </summary>
    [ProtoContract(Name = @"CMD_CHG_PLAYERINFO_SC")]
    [global::System.Serializable]
    public class CMD_CHG_PLAYERINFO_SC : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
