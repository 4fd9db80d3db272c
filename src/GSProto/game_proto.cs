/*
 * Defines protobuf-net message contracts for rankings, the paged team list, team creation and full
 * team details. Each property is bound to a fixed numeric tag, and on the binary wire that tag
 * alone identifies the field. Nested types build up the larger messages. CMD_RANK_SC holds two
 * lists of RankPlayerInfo, and CMD_GET_TEAMLIST_SC holds TeamListInfo rows. TeamInfo holds
 * TeamGroup and TeamMember lists, and each TeamGroup holds TeamGroupMember entries. None of the
 * classes has logic of its own: protobuf-net reads and writes them through the attributes, and
 * each class keeps an extension slot so unknown fields survive a read-then-write round trip.
 */
using System.Collections.Generic;

namespace GSProto
{
	
	/// <summary>
	/// Ranking reply made of a required result code, optional scalars and two repeated
	/// RankPlayerInfo lists. An optional scalar marked DefaultValue(0) is left off the wire when it
	/// holds 0, and an absent tag decodes back to the 0 initializer, so a reader cannot tell an
	/// explicit 0 from a missing field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_RANK_SC")]
	public class CMD_RANK_SC : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is readonly, created with the instance and has no setter, so protobuf-net fills
		/// it by adding to this same list rather than assigning a new one. Deserializing into an
		/// instance that already holds entries appends to them.
		/// </summary>
		private readonly List<RankPlayerInfo> _szRankList = new List<RankPlayerInfo>();
		/// <summary>
		/// Kept apart from the tag 8 list so both sets can travel in one message; it is filled by
		/// appending in the same way.
		/// </summary>
		private readonly List<RankPlayerInfo> _szRankListLast = new List<RankPlayerInfo>();
		private int _iResult;
		private int _iRankType = default(int);
		private int _iRankStatPeriod = default(int);
		private int _iRankStatPeriodRemainHours = default(int);
		private int _iRankStatPeriodTag = default(int);
		private int _iSelfRank = default(int);
		private int _iSelfRankLast = default(int);
		private int _iHeroId = default(int);
		private int _iSelfRankValue = default(int);
		/// <summary>
		/// Holder for fields read off the wire that have no matching tag on this class. It stays
		/// null until GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		public CMD_RANK_SC () {}

		/// <summary>
		/// Required, so it is written even when it is 0. TwosComplement is a plain varint: 5 takes
		/// one byte, but -1 takes ten bytes because the value is sign-extended to 64 bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		/// <summary>
		/// Optional with DefaultValue(0). Writing skips it at 0, and reading without tag 2 leaves
		/// the initializer, which is also 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRankType
		{
			get { return _iRankType; }
			set { _iRankType = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRankStatPeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRankStatPeriod
		{
			get { return _iRankStatPeriod; }
			set { _iRankStatPeriod = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRankStatPeriodRemainHours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRankStatPeriodRemainHours
		{
			get { return _iRankStatPeriodRemainHours; }
			set { _iRankStatPeriodRemainHours = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRankStatPeriodTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRankStatPeriodTag
		{
			get { return _iRankStatPeriodTag; }
			set { _iRankStatPeriodTag = value; }
		}

		/// <summary>
		/// Optional like the fields above, so a self rank of 0 is never sent and the receiver sees
		/// 0 whether or not the sender set it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iSelfRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iSelfRank
		{
			get { return _iSelfRank; }
			set { _iSelfRank = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iSelfRankLast", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iSelfRankLast
		{
			get { return _iSelfRankLast; }
			set { _iSelfRankLast = value; }
		}

		/// <summary>
		/// Each element goes out as its own length-delimited sub-message under tag 8, not packed.
		/// An empty list writes nothing, and the getter never returns null because the field is
		/// initialized.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, Name=@"szRankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RankPlayerInfo> szRankList
		{
			get { return _szRankList; }
		}

		[global::ProtoBuf.ProtoMember(9, Name=@"szRankListLast", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RankPlayerInfo> szRankListLast
		{
			get { return _szRankListLast; }
		}

		/// <summary>
		/// Tags 10 and 11 follow the list tags. Tag numbers, not declaration order, fix the wire
		/// layout, so a new field needs an unused number and existing numbers must not move.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iHeroId
		{
			get { return _iHeroId; }
			set { _iHeroId = value; }
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iSelfRankValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iSelfRankValue
		{
			get { return _iSelfRankValue; }
			set { _iSelfRankValue = value; }
		}
		/// <summary>
		/// Explicit IExtensible member that protobuf-net calls to store or fetch unknown fields.
		/// The backing field is passed by ref so the helper can create the holder on first need and
		/// store it back here.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One required string under tag 1, written as a length-prefixed UTF-8 string.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_GAME_FINISH_VOTE_CS")]
	public class CMD_GAME_FINISH_VOTE_CS : global::ProtoBuf.IExtensible
	{
		private string _strUUID;
		private global::ProtoBuf.IExtension extensionObject;

		public CMD_GAME_FINISH_VOTE_CS() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strUUID
		{
			get { return _strUUID; }
			set { _strUUID = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Only field is a required page index, so page 0 is still sent explicitly rather than omitted.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_GET_TEAMLIST_CS")]
	public class CMD_GET_TEAMLIST_CS : global::ProtoBuf.IExtensible
	{
		private int _iPageIndex;
		private global::ProtoBuf.IExtension extensionObject;
		public CMD_GET_TEAMLIST_CS() { }
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iPageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iPageIndex
		{
			get { return _iPageIndex; }
			set { _iPageIndex = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One team row as carried in CMD_GET_TEAMLIST_SC.szTeamList. Tags 1 to 6 are required and
	/// written on every serialization, including zero ints. Tags 7 to 9 are optional and dropped
	/// when they are 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamListInfo")]
	public class TeamListInfo : global::ProtoBuf.IExtensible
	{
		private string _strTeamUUID;
		private string _strTeamName;
		private int _iSeasonCupNum;
		private int _iTeamMemberCount;
		private int _iTeamFlagID;
		private int _iTeamMaxMemberCount;
		/// <summary>
		/// These optional fields start at default(int) to match their DefaultValue attributes, so a
		/// new instance writes none of tags 7 to 9 until they are given nonzero values.
		/// </summary>
		private int _iApplyTime = default(int);
		private int _iTeamType = default(int);
		private int _iTeamCupNumMin = default(int);
		private global::ProtoBuf.IExtension extensionObject;

		public TeamListInfo() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamName
		{
			get { return _strTeamName; }
			set { _strTeamName = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iSeasonCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iSeasonCupNum
		{
			get { return _iSeasonCupNum; }
			set { _iSeasonCupNum = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iTeamMemberCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamMemberCount
		{
			get { return _iTeamMemberCount; }
			set { _iTeamMemberCount = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iTeamFlagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamFlagID
		{
			get { return _iTeamFlagID; }
			set { _iTeamFlagID = value; }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iTeamMaxMemberCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamMaxMemberCount
		{
			get { return _iTeamMaxMemberCount; }
			set { _iTeamMaxMemberCount = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iApplyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iApplyTime
		{
			get { return _iApplyTime; }
			set { _iApplyTime = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iTeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamType
		{
			get { return _iTeamType; }
			set { _iTeamType = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iTeamCupNumMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamCupNumMin
		{
			get { return _iTeamCupNumMin; }
			set { _iTeamCupNumMin = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Paged team list reply in which only iResult is required. For page 0 with a total of 0, the
	/// message holds just tag 1 plus any tag 3 rows, and the reader still sees both page fields as
	/// 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_GET_TEAMLIST_SC")]
	public class CMD_GET_TEAMLIST_SC : global::ProtoBuf.IExtensible
	{
		private readonly List<TeamListInfo> _szTeamList = new List<TeamListInfo>();
		private int _iResult;
		/// <summary>
		/// Optional, so page 0 is never on the wire; the receiver gets 0 from the initializer.
		/// </summary>
		private int _iPageIndex = default(int);
		private int _iTotalPageNum = default(int);
		private global::ProtoBuf.IExtension extensionObject;

		public CMD_GET_TEAMLIST_SC () {}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iPageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iPageIndex
		{
			get { return _iPageIndex; }
			set { _iPageIndex = value; }
		}
		/// <summary>
		/// Each TeamListInfo is a nested message under tag 3. A reader that meets tag 3 several
		/// times appends the rows to this list in arrival order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"szTeamList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TeamListInfo> szTeamList
		{
			get { return _szTeamList; }
		}
		/// <summary>
		/// Optional and omitted at 0, like iPageIndex.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTotalPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTotalPageNum
		{
			get { return _iTotalPageNum; }
			set { _iTotalPageNum = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Team creation request with a required name, flag and notice, and an optional type and
	/// minimum cup number. Tags for matching names differ from TeamInfo: iTeamType is tag 4 here
	/// and tag 12 there. Values must therefore be moved between the two classes by property, never
	/// by tag.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CREATE_TEAM_CS")]
	public class CMD_CREATE_TEAM_CS : global::ProtoBuf.IExtensible
	{
		private string _strTeamName;
		private int _iTeamFlagID;
		private string _strTeamNotice;
		/// <summary>
		/// Optional pair that is left off when 0, so a request that sets neither carries only tags
		/// 1 to 3.
		/// </summary>
		private int _iTeamType = default(int);
		private int _iTeamCupNumMin = default(int);
		private global::ProtoBuf.IExtension extensionObject;

		public CMD_CREATE_TEAM_CS() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamName
		{
			get { return _strTeamName; }
			set { _strTeamName = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iTeamFlagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamFlagID
		{
			get { return _iTeamFlagID; }
			set { _iTeamFlagID = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strTeamNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamNotice
		{
			get { return _strTeamNotice; }
			set { _strTeamNotice = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamType
		{
			get { return _iTeamType; }
			set { _iTeamType = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iTeamCupNumMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamCupNumMin
		{
			get { return _iTeamCupNumMin; }
			set { _iTeamCupNumMin = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Member entry inside a TeamGroup with four required fields. All four are written on every
	/// serialization, ints included when they are 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamGroupMember")]
	public class TeamGroupMember : global::ProtoBuf.IExtensible
	{
		private string _strUUID;
		private string _strName;
		private int _iHeadID;
		private int _iState;
		private global::ProtoBuf.IExtension extensionObject;

		public TeamGroupMember() {}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strUUID
		{
			get { return _strUUID; }
			set { _strUUID = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iHeadID
		{
			get { return _iHeadID; }
			set { _iHeadID = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iState
		{
			get { return _iState; }
			set { _iState = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Group record holding a group id, director fields, a timestamp-like int, a member list and a
	/// bool. Every scalar is required, and the member list at tag 5 may be empty, in which case
	/// nothing is written for it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamGroup")]
	public class TeamGroup : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly and fill-by-append like the other lists; each TeamGroupMember is a nested
		/// message.
		/// </summary>
		private readonly List<TeamGroupMember> _stTeamGroupMember = new List<TeamGroupMember>();
		private string _strGroupID;
		private string _strDirectorUUID;
		private string _strDirectorName;
		private int _iChampionshipTime;
		private bool _bIsChampionship;
		private global::ProtoBuf.IExtension extensionObject;

		public TeamGroup() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strGroupID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strGroupID
		{
			get { return _strGroupID; }
			set { _strGroupID = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strDirectorUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strDirectorUUID
		{
			get { return _strDirectorUUID; }
			set { _strDirectorUUID = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strDirectorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strDirectorName
		{
			get { return _strDirectorName; }
			set { _strDirectorName = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iChampionshipTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iChampionshipTime
		{
			get { return _iChampionshipTime; }
			set { _iChampionshipTime = value; }
		}

		[global::ProtoBuf.ProtoMember(5, Name=@"stTeamGroupMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TeamGroupMember> stTeamGroupMember
		{
			get { return _stTeamGroupMember; }
		}

		/// <summary>
		/// Required bool written as varint 0 or 1, so false is still present on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"bIsChampionship", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bIsChampionship
		{
			get { return _bIsChampionship; }
			set { _bIsChampionship = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One member as carried in TeamInfo.stTeamMembetList. Tags 1 to 13 are required and always
	/// written. Tag 14 is omitted at 0 and tag 15 at false.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamMember")]
	public class TeamMember : global::ProtoBuf.IExtensible
	{
		private string _strUUID;
		private string _strName;
		private int _iHeadID;
		private int _iMemberRight;
		private int _iSex;
		private int _iSegment;
		private int _iTeamSegment;
		private int _iWeekContribution;
		private int _iTotalContribution;
		private int _iOnLineTime;
		/// <summary>
		/// Stored and sent as an int varint under tag 11, not as a bool, so values other than 0 and
		/// 1 pass through unchanged.
		/// </summary>
		private int _bOnline;
		/// <summary>
		/// Declared as a real bool, unlike the int beside it; it is required, so false is still
		/// written.
		/// </summary>
		private bool _bDirector;
		private int _iCupNum;
		/// <summary>
		/// Optional fields start at the same defaults their DefaultValue attributes name, so a new
		/// member record writes neither tag 14 nor tag 15.
		/// </summary>
		private int _iCrownNum = default(int);
		private bool _bChestgot = default(bool);
		private global::ProtoBuf.IExtension extensionObject;

		public TeamMember() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strUUID
		{
			get { return _strUUID; }
			set { _strUUID = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iHeadID
		{
			get { return _iHeadID; }
			set { _iHeadID = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iMemberRight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iMemberRight
		{
			get { return _iMemberRight; }
			set { _iMemberRight = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iSex
		{
			get { return _iSex; }
			set { _iSex = value; }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iSegment
		{
			get { return _iSegment; }
			set { _iSegment = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"iTeamSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamSegment
		{
			get { return _iTeamSegment; }
			set { _iTeamSegment = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"iWeekContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iWeekContribution
		{
			get { return _iWeekContribution; }
			set { _iWeekContribution = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"iTotalContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTotalContribution
		{
			get { return _iTotalContribution; }
			set { _iTotalContribution = value; }
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"iOnLineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iOnLineTime
		{
			get { return _iOnLineTime; }
			set { _iOnLineTime = value; }
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"bOnline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bOnline
		{
			get { return _bOnline; }
			set { _bOnline = value; }
		}

		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"bDirector", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bDirector
		{
			get { return _bDirector; }
			set { _bDirector = value; }
		}

		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"iCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iCupNum
		{
			get { return _iCupNum; }
			set { _iCupNum = value; }
		}
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"iCrownNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iCrownNum
		{
			get { return _iCrownNum; }
			set { _iCrownNum = value; }
		}

		/// <summary>
		/// Only true is ever written. False matches DefaultValue(false) and is skipped, and a
		/// missing tag reads back as false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"bChestgot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool bChestgot
		{
			get { return _bChestgot; }
			set { _bChestgot = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Full team record. Required identity and summary fields sit at tags 1 to 9, the group and
	/// member lists at 10 and 11, and optional counters, chest values and a code string at 12 to
	/// 19. Renaming a property changes nothing on the binary wire as long as its tag number stays
	/// the same.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamInfo")]
	public class TeamInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Two nested lists, and each TeamGroup carries its own member list, so one TeamInfo can
		/// nest three levels of sub-messages. Both lists are readonly and filled by appending.
		/// </summary>
		private readonly List<TeamGroup> _stTeqmGroupList = new List<TeamGroup>();
		private readonly List<TeamMember> _stTeamMembetList = new List<TeamMember>();
		private string _strTeamName;
		private int _iTeamFlagID;
		private string _strTeamNotice;
		private string _strCreaterUUID;
		private string _strCreaetName;
		private int _iTotalTeamCupNum;
		private int _iTeamLevel;
		private int _iTeamMaxMemberCount;
		private string _strTeamUUID;
		/// <summary>
		/// Optional ints from tag 12 on are initialized to 0 to match DefaultValue(0), and any of
		/// them at 0 is left out of the message.
		/// </summary>
		private int _iTeamType = default(int);
		private int _iTeamCumNumMin = default(int);
		private int _iTeamTotalContribution = default(int);
		private int _iChestID = default(int);
		private int _iChestCrownNum = default(int);
		/// <summary>
		/// Chest timing values are optional like the rest, so a team without chest data sends none
		/// of tags 15 to 18 and the reader sees zeros.
		/// </summary>
		private int _iChestLeftBeginSec = default(int);
		private int _iChestLeftEndSec = default(int);
		/// <summary>
		/// Initialized to the same value its DefaultValue names, so an instance whose code is never
		/// set writes no tag 19. A reader that gets no tag 19 keeps this initializer, unlike the
		/// required strings above, which start out null.
		/// </summary>
		private string _strTeamUIDCode = "";
		private global::ProtoBuf.IExtension extensionObject;

		public TeamInfo() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamName
		{
			get { return _strTeamName; }
			set { _strTeamName = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iTeamFlagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamFlagID
		{
			get { return _iTeamFlagID; }
			set { _iTeamFlagID = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strTeamNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamNotice
		{
			get { return _strTeamNotice; }
			set { _strTeamNotice = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"strCreaterUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strCreaterUUID
		{
			get { return _strCreaterUUID; }
			set { _strCreaterUUID = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"strCreaetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strCreaetName
		{
			get { return _strCreaetName; }
			set { _strCreaetName = value; }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iTotalTeamCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTotalTeamCupNum
		{
			get { return _iTotalTeamCupNum; }
			set { _iTotalTeamCupNum = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"iTeamLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamLevel
		{
			get { return _iTeamLevel; }
			set { _iTeamLevel = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"iTeamMaxMemberCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamMaxMemberCount
		{
			get { return _iTeamMaxMemberCount; }
			set { _iTeamMaxMemberCount = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}

		/// <summary>
		/// Tag 10 list. Each TeamGroup is written as one length-delimited sub-message, and its own
		/// member list nests inside that.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, Name=@"stTeqmGroupList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TeamGroup> stTeqmGroupList
		{
			get { return _stTeqmGroupList; }
		}

		/// <summary>
		/// Tag 11 list of TeamMember records, each a nested message appended in arrival order on
		/// read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, Name=@"stTeamMembetList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TeamMember> stTeamMembetList
		{
			get { return _stTeamMembetList; }
		}

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iTeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamType
		{
			get { return _iTeamType; }
			set { _iTeamType = value; }
		}

		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"iTeamCumNumMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamCumNumMin
		{
			get { return _iTeamCumNumMin; }
			set { _iTeamCumNumMin = value; }
		}

		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"iTeamTotalContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamTotalContribution
		{
			get { return _iTeamTotalContribution; }
			set { _iTeamTotalContribution = value; }
		}

		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iChestID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestID
		{
			get { return _iChestID; }
			set { _iChestID = value; }
		}

		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"iChestCrownNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestCrownNum
		{
			get { return _iChestCrownNum; }
			set { _iChestCrownNum = value; }
		}

		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"iChestLeftBeginSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestLeftBeginSec
		{
			get { return _iChestLeftBeginSec; }
			set { _iChestLeftBeginSec = value; }
		}

		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"iChestLeftEndSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestLeftEndSec
		{
			get { return _iChestLeftEndSec; }
			set { _iChestLeftEndSec = value; }
		}

		/// <summary>
		/// Optional string at tag 19, the last tag this class declares; a sender that adds fields
		/// must use numbers above it or other unused ones.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"strTeamUIDCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamUIDCode
		{
			get { return _strTeamUIDCode; }
			set { _strTeamUIDCode = value; }
		}
		/// <summary>
		/// Same extension hook as the other classes. Unknown tags in a TeamInfo are kept here
		/// rather than dropped, so re-serializing this object writes them back out.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
