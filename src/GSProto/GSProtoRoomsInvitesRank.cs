/*
 * Declares the protobuf-net message contracts for room tank selection, forced leave, season end,
 * friend invites and rank queries. Each class holds plain data: private backing fields exposed
 * through properties, with ProtoMember attributes that give protobuf-net each field's number, wire
 * name and encoding. protobuf-net reads these attributes by reflection when it serializes or
 * deserializes. Fields marked required are written even when they hold 0. Optional ints carry
 * DefaultValue(0), so a zero is left off the wire and reads back as 0 when absent. Every class
 * also keeps an extension store, so field numbers it does not declare survive a read-then-write
 * round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace GSProto
{
    /// <summary>
    /// Carries one required int. For example, iTankID = 3 encodes as the two bytes 0x08 0x03: the
    /// tag for field 1 as a varint, then the value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CMD_ROOM_SELECT_TANK_CS")]
	[Serializable]
	public class CMD_ROOM_SELECT_TANK_CS : global::ProtoBuf.IExtensible
	{
		private int _iTankID;
		/// <summary>
		/// IsRequired = true makes protobuf-net write this field even when it is 0, so a zero id
		/// still appears on the wire instead of being dropped as a default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTankID
		{
			get { return _iTankID; }
			set { _iTankID = value; }
		}
		/// <summary>
		/// Starts null. protobuf-net fills it through GetExtensionObject only when it reads field
		/// numbers this class does not declare, and writes those bytes back on serialize, so
		/// unknown fields pass through unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference. With createIfMissing false it returns whatever is stored, which stays null if
		/// no unknown fields were ever read.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Only iResult is required here; fields 2–8 are optional. A message carrying just a result
    /// deserializes with every other property left at 0. Fields 3–8 use the same numbers, names and
    /// encoding as in CMD_ROOM_OTHER_SELECT_TANK_SC, so both types decode those bytes the same way.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CMD_ROOM_SELECT_TANK_SC")]
	[Serializable]
	public class CMD_ROOM_SELECT_TANK_SC : global::ProtoBuf.IExtensible
	{
		private int _iResult;
		/// <summary>
		/// Required, so a result of 0 is still written explicitly as 0x08 0x00 rather than omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iTankID;
		/// <summary>
		/// IsRequired = false together with DefaultValue(0) makes the serializer skip the field
		/// when it is 0, and the reader then leaves it at 0. This means "sent as 0" and "not sent"
		/// look the same. For example, iTankID = 7 encodes as 0x10 0x07, while iTankID = 0 adds no
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iTankID
		{
			get { return _iTankID; }
			set { _iTankID = value; }
		}
		private int _iTankSkinID;
		/// <summary>
		/// Same optional-zero rule as iTankID. Field numbers, not property names, decide the wire
		/// layout, so renaming the property is harmless but renumbering breaks compatibility.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTankSkinID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iTankSkinID
		{
			get { return _iTankSkinID; }
			set { _iTankSkinID = value; }
		}
		private int _iTankShellID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTankShellID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iTankShellID
		{
			get { return _iTankShellID; }
			set { _iTankShellID = value; }
		}
		private int _iCups;
		/// <summary>
		/// TwosComplement is plain varint encoding. Values 0 to 127 take one byte after the tag,
		/// but a negative count such as -1 is sign-extended and takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iCups", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iCups
		{
			get { return _iCups; }
			set { _iCups = value; }
		}
		private int _iHealthLv;
		/// <summary>
		/// Fields 6–8 follow the same optional pattern. A reply that carries a tank id but no
		/// levels reads each level back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iHealthLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iHealthLv
		{
			get { return _iHealthLv; }
			set { _iHealthLv = value; }
		}
		private int _iCommonAttackLv;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iCommonAttackLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iCommonAttackLv
		{
			get { return _iCommonAttackLv; }
			set { _iCommonAttackLv = value; }
		}
		private int _iSuperSkillLv;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iSuperSkillLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iSuperSkillLv
		{
			get { return _iSuperSkillLv; }
			set { _iSuperSkillLv = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Mirrors CMD_ROOM_SELECT_TANK_SC from field 3 on. Field 1 is iMemberID instead of a result,
    /// and iTankID is required here rather than optional.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CMD_ROOM_OTHER_SELECT_TANK_SC")]
	[Serializable]
	public class CMD_ROOM_OTHER_SELECT_TANK_SC : global::ProtoBuf.IExtensible
	{
		private int _iMemberID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iMemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iMemberID
		{
			get { return _iMemberID; }
			set { _iMemberID = value; }
		}
		private int _iTankID;
		/// <summary>
		/// Required, unlike the optional iTankID of CMD_ROOM_SELECT_TANK_SC, so this tank id is
		/// written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTankID
		{
			get { return _iTankID; }
			set { _iTankID = value; }
		}
		private int _iTankSkinID;
		/// <summary>
		/// Optional from here to field 8, with the same numbering as the matching fields of
		/// CMD_ROOM_SELECT_TANK_SC.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTankSkinID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iTankSkinID
		{
			get { return _iTankSkinID; }
			set { _iTankSkinID = value; }
		}
		private int _iTankShellID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTankShellID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iTankShellID
		{
			get { return _iTankShellID; }
			set { _iTankShellID = value; }
		}
		private int _iCups;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iCups", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iCups
		{
			get { return _iCups; }
			set { _iCups = value; }
		}
		private int _iHealthLv;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iHealthLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iHealthLv
		{
			get { return _iHealthLv; }
			set { _iHealthLv = value; }
		}
		private int _iCommonAttackLv;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iCommonAttackLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iCommonAttackLv
		{
			get { return _iCommonAttackLv; }
			set { _iCommonAttackLv = value; }
		}
		private int _iSuperSkillLv;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iSuperSkillLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iSuperSkillLv
		{
			get { return _iSuperSkillLv; }
			set { _iSuperSkillLv = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single required member id, written as field 1 even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CMD_ROOM_FORCELEAVE_CS")]
	[Serializable]
	public class CMD_ROOM_FORCELEAVE_CS : global::ProtoBuf.IExtensible
	{
		private int _iMemberID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iMemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iMemberID
		{
			get { return _iMemberID; }
			set { _iMemberID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a required result with an optional member id. If the member id is missing or 0, the
    /// property reads back 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CMD_ROOM_FORCELEAVE_SC")]
	[Serializable]
	public class CMD_ROOM_FORCELEAVE_SC : global::ProtoBuf.IExtensible
	{
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iMemberID;
		/// <summary>
		/// DefaultValue(0) means a member id of 0 is never put on the wire. Encoding iResult = 0
		/// with iMemberID = 0 produces just 0x08 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iMemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iMemberID
		{
			get { return _iMemberID; }
			set { _iMemberID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Fields 1–5 are required ints, field 6 is a repeated list, and fields 7–8 are optional ints.
    /// The required ints are always written even when they are 0. The list writes one entry per
    /// element, and the optional ints drop out when they are 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CMD_SEASON_FINISH_SC")]
	[Serializable]
	public class CMD_SEASON_FINISH_SC : global::ProtoBuf.IExtensible
	{
		private int _iCurSeason;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iCurSeason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iCurSeason
		{
			get { return _iCurSeason; }
			set { _iCurSeason = value; }
		}
		private int _iTeamSegment;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iTeamSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamSegment
		{
			get { return _iTeamSegment; }
			set { _iTeamSegment = value; }
		}
		private int _iSegment;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iSegment
		{
			get { return _iSegment; }
			set { _iSegment = value; }
		}
		private int _iStar;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iStar
		{
			get { return _iStar; }
			set { _iStar = value; }
		}
		private int _iGold;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iGold
		{
			get { return _iGold; }
			set { _iGold = value; }
		}
		/// <summary>
		/// The list is readonly, created with the instance and exposed only through a getter.
		/// protobuf-net adds deserialized elements to this existing list instead of assigning a new
		/// one, so deserializing into an already filled instance appends to what it held. An empty
		/// list writes nothing for field 6.
		/// </summary>
		private readonly global::System.Collections.Generic.List<AwardUnit> _awardList = new global::System.Collections.Generic.List<AwardUnit>();
		/// <summary>
		/// Has no IsRequired setting. As a repeated member, each element is written as its own
		/// field-6 entry, and the reader adds entries in the order they arrive.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"awardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<AwardUnit> awardList
		{
			get { return _awardList; }
		}
		private int _iCup;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iCup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iCup
		{
			get { return _iCup; }
			set { _iCup = value; }
		}
		private int _iCupBeforeSeason;
		/// <summary>
		/// Optional like iCup, so when a message omits either value that property reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iCupBeforeSeason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iCupBeforeSeason
		{
			get { return _iCupBeforeSeason; }
			set { _iCupBeforeSeason = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same contract rules as the other classes, with an int at field 1 and a string at
    /// field 2, both required.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CMD_INVITE_FRIEND_CS")]
	[Serializable]
    public class CMD_INVITE_FRIEND_CS : global::ProtoBuf.IExtensible
    {
        private int _iRoomID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iRoomID
        {
            get { return _iRoomID; }
            set { _iRoomID = value; }
        }

	    /// <summary>
	    /// Has no initializer, so the string is null until assigned. The optional string fields in
	    /// RankPlayerInfo start as string.Empty instead.
	    /// </summary>
	    private string _strUUID;
	    /// <summary>
	    /// DataFormat.Default on a string means length-prefixed UTF-8. The tag for field 2 is 0x12,
	    /// followed by the byte length and then the bytes.
	    /// </summary>
	    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
	    public string strUUID
	    {
		    get { return _strUUID; }
		    set {  _strUUID = value; }
	    }

	    private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Fields 1–4 (one int, three strings) are required, and fields 5–11 are optional ints. A
    /// sender that fills only the four required fields produces a message whose map, rule, type,
    /// segment and head values all read back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CMD_NOTIFY_FRIEND_INVIATE_SC")]
	[Serializable]
	public class CMD_NOTIFY_FRIEND_INVIATE_SC : global::ProtoBuf.IExtensible
	{
		private int _iRoomID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iRoomID
		{
			get { return _iRoomID; }
			set { _iRoomID = value; }
		}
		/// <summary>
		/// Required string with no initializer, so it stays null until set, like the other required
		/// strings in this class.
		/// </summary>
		private string _strInviteFriendUID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strInviteFriendUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strInviteFriendUID
		{
			get { return _strInviteFriendUID; }
			set { _strInviteFriendUID = value; }
		}
		private string _strInviteFriendName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strInviteFriendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strInviteFriendName
		{
			get { return _strInviteFriendName; }
			set { _strInviteFriendName = value; }
		}
		/// <summary>
		/// Shares its name with field 3 of CMD_ANSWER_FRIEND_INVIATE_CS but is numbered 4 here.
		/// Bytes from one message therefore cannot be decoded as the other.
		/// </summary>
		private string _strRoomOwnerUUID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"strRoomOwnerUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strRoomOwnerUUID
		{
			get { return _strRoomOwnerUUID; }
			set { _strRoomOwnerUUID = value; }
		}
		private int _iRoomMapID;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRoomMapID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iRoomMapID
		{
			get { return _iRoomMapID; }
			set { _iRoomMapID = value; }
		}
		private int _iRoomRule;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iRoomRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iRoomRule
		{
			get { return _iRoomRule; }
			set { _iRoomRule = value; }
		}
		private int _iRoomType;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iRoomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iRoomType
		{
			get { return _iRoomType; }
			set { _iRoomType = value; }
		}
        /// <summary>
        /// Fields 8–11 use the same optional rule. When a value is 0 it is dropped, and the reader
        /// keeps the default 0.
        /// </summary>
        private int _iSegment;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iSegment
        {
            get { return _iSegment; }
            set { _iSegment = value; }
        }
        private int _iSegmentStar;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iSegmentStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iSegmentStar
        {
            get { return _iSegmentStar; }
            set { _iSegmentStar = value; }
        }
        private int _iTeamSegment;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iTeamSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iTeamSegment
        {
            get { return _iTeamSegment; }
            set { _iTeamSegment = value; }
        }
        private int _iHeadID;
        /// <summary>
        /// iHeadID is field 11 here but field 4 in RankPlayerInfo. Field numbers are scoped to each
        /// message, so the two do not clash.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"iHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iHeadID
        {
            get { return _iHeadID; }
            set { _iHeadID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries three required fields: an int room id at 1 and two strings at 2 and 3. Both strings
    /// start null and are not initialized to empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CMD_ANSWER_FRIEND_INVIATE_CS")]
	[Serializable]
	public class CMD_ANSWER_FRIEND_INVIATE_CS : global::ProtoBuf.IExtensible
	{
		private int _iRoomID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iRoomID
		{
			get { return _iRoomID; }
			set { _iRoomID = value; }
		}
		private string _strInviteFriendUID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strInviteFriendUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strInviteFriendUID
		{
			get { return _strInviteFriendUID; }
			set { _strInviteFriendUID = value; }
		}
		private string _strRoomOwnerUUID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strRoomOwnerUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strRoomOwnerUUID
		{
			get { return _strRoomOwnerUUID; }
			set { _strRoomOwnerUUID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// iRankType and iHeroId are required and always written. iRankStatPeriod is optional, so a
    /// request with period 0 encodes only fields 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CMD_RANK_CS")]
	[Serializable]
	public class CMD_RANK_CS : global::ProtoBuf.IExtensible
	{
		private int _iRankType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iRankType
		{
			get { return _iRankType; }
			set { _iRankType = value; }
		}
		private int _iHeroId;
		/// <summary>
		/// Required field 2 here, while RankPlayerInfo declares an optional iHeroId at field 15.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iHeroId
		{
			get { return _iHeroId; }
			set { _iHeroId = value; }
		}
		private int _iRankStatPeriod;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRankStatPeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iRankStatPeriod
		{
			get { return _iRankStatPeriod; }
			set { _iRankStatPeriod = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Every one of the 16 fields is optional, with defaults of 0 or "". A freshly created instance
    /// with nothing set therefore serializes to zero bytes, and any field the sender omits reads
    /// back as its default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RankPlayerInfo")]
	[Serializable]
	public class RankPlayerInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Initialized to string.Empty to match DefaultValue(""). An empty name is left off the
		/// wire, and an instance deserialized without this field holds "" rather than null.
		/// </summary>
		private string _strUUID = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
		public string strUUID
		{
			get { return _strUUID; }
			set { _strUUID = value; }
		}
		private string _strName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}
		private int _iRankPos;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRankPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iRankPos
		{
			get { return _iRankPos; }
			set { _iRankPos = value; }
		}
		private int _iHeadID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iHeadID
		{
			get { return _iHeadID; }
			set { _iHeadID = value; }
		}
		private int _iSex;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iSex
		{
			get { return _iSex; }
			set { _iSex = value; }
		}
		private int _iCupNum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iCupNum
		{
			get { return _iCupNum; }
			set { _iCupNum = value; }
		}
		/// <summary>
		/// Fields 7, 13 and 14 are three independent optional ints. Each one reads as 0 when
		/// absent, regardless of the others.
		/// </summary>
		private int _iRankData;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iRankData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iRankData
		{
			get { return _iRankData; }
			set { _iRankData = value; }
		}
		private int _iTeamFlagID;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iTeamFlagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iTeamFlagID
		{
			get { return _iTeamFlagID; }
			set { _iTeamFlagID = value; }
		}
		/// <summary>
		/// Same empty-string default as strUUID, so team fields read as "" for an entry sent
		/// without them.
		/// </summary>
		private string _sTeamName = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
		public string sTeamName
		{
			get { return _sTeamName; }
			set { _sTeamName = value; }
		}
		private int _iNowMemberNum;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iNowMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iNowMemberNum
		{
			get { return _iNowMemberNum; }
			set { _iNowMemberNum = value; }
		}
		private int _iMaxMemberNum;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iMaxMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iMaxMemberNum
		{
			get { return _iMaxMemberNum; }
			set { _iMaxMemberNum = value; }
		}
		/// <summary>
		/// Optional string at field 12, initialized to empty to match its DefaultValue("").
		/// </summary>
		private string _sFightTeamUUID = string.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"sFightTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
		public string sFightTeamUUID
		{
			get { return _sFightTeamUUID; }
			set { _sFightTeamUUID = value; }
		}
		private int _iSecondRankData;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"iSecondRankData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iSecondRankData
		{
			get { return _iSecondRankData; }
			set { _iSecondRankData = value; }
		}
		private int _iThirdRankData;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"iThirdRankData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iThirdRankData
		{
			get { return _iThirdRankData; }
			set { _iThirdRankData = value; }
		}
		private int _iHeroId;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iHeroId
		{
			get { return _iHeroId; }
			set { _iHeroId = value; }
		}
		private int _iValiant;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"iValiant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int iValiant
		{
			get { return _iValiant; }
			set { _iValiant = value; }
		}
		/// <summary>
		/// Holds any fields numbered outside 1–16 that arrive in a RankPlayerInfo, so they are
		/// re-emitted when the object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
}
