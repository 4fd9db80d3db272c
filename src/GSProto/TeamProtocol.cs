/*
 * Declares protobuf-net message contracts for team data: an aggregate team record (TeamInfoDbData)
 * that nests lists of applicant, group, member and chat records, plus messages for team login and
 * for team and room chat. Each class exposes its data as properties mapped to tag numbers, and
 * protobuf-net reads and writes those members by tag, so the wire format depends on the numbers
 * and field types rather than the property names. Required members are written even at their
 * default value. Optional ones carry DefaultValue attributes and are left out when they equal it.
 * Each class keeps unknown fields in a private extension object, so they survive a read-then-write
 * round trip.
 */
namespace GSProto
{
	using pb = global::ProtoBuf;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Diagnostics;
	using D = global::System.Diagnostics.DebuggerBrowsableAttribute;
	using S = global::System.Diagnostics.DebuggerStepThroughAttribute;

	/// <summary>
	/// Aggregate team record: ten required scalar members (tags 1–10), six repeated members (tags
	/// 11–16) and ten optional scalars (tags 17–26). Each repeated element is written as its own
	/// length-delimited sub-message under the list's tag. Reading a record therefore rebuilds the
	/// nested applicant, group, member, honor, cap and chat lists in the order they appear on the
	/// wire.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"TeamInfoDbData")]
	public class TeamInfoDbData : pb::IExtensible
	{
		/// <summary>
		/// protobuf-net creates instances through this public parameterless constructor before it
		/// assigns members. The list fields are therefore already allocated by their initializers
		/// when deserialization starts adding elements.
		/// </summary>
		public TeamInfoDbData() {}

		private string _strTeamName;
		/// <summary>
		/// IsRequired = true makes protobuf-net emit this field even when it holds its default. A
		/// string under tag 1 goes out length-delimited after the key byte 0x0A (tag 1 shifted left
		/// 3, wire type 2). For example, "abc" becomes 0A 03 61 62 63.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamName
		{
			get { return _strTeamName; }
			set { _strTeamName = value; }
		}

		private string _strTeamNotice;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strTeamNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamNotice
		{
			get { return _strTeamNotice; }
			set { _strTeamNotice = value; }
		}

		private string _strTeamUID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strTeamUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamUID
		{
			get { return _strTeamUID; }
			set { _strTeamUID = value; }
		}

		private string _strCreaterUUID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"strCreaterUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strCreaterUUID
		{
			get { return _strCreaterUUID; }
			set { _strCreaterUUID = value; }
		}

		private string _strCreaterName;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"strCreaterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strCreaterName
		{
			get { return _strCreaterName; }
			set { _strCreaterName = value; }
		}

		private int _iTeamFlagID;
		/// <summary>
		/// TwosComplement writes the int as a plain varint. For example, 300 under tag 6 becomes 30
		/// AC 02: key 6&lt;&lt;3 = 48 = 0x30, then 300 in 7-bit groups. Any negative value is
		/// sign-extended to 64 bits and takes 10 bytes after the key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iTeamFlagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamFlagID
		{
			get { return _iTeamFlagID; }
			set { _iTeamFlagID = value; }
		}

		private int _iCurSeaconCupNum;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"iCurSeaconCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iCurSeaconCupNum
		{
			get { return _iCurSeaconCupNum; }
			set { _iCurSeaconCupNum = value; }
		}

		private int _iMaxMemberCount;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"iMaxMemberCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iMaxMemberCount
		{
			get { return _iMaxMemberCount; }
			set { _iMaxMemberCount = value; }
		}

		private int _iTeamCfgID;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"iTeamCfgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamCfgID
		{
			get { return _iTeamCfgID; }
			set { _iTeamCfgID = value; }
		}

		private int _iGroupMaxMemberCount;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"iGroupMaxMemberCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iGroupMaxMemberCount
		{
			get { return _iGroupMaxMemberCount; }
			set { _iGroupMaxMemberCount = value; }
		}

		/// <summary>
		/// The list is readonly with only a getter, so protobuf-net fills it by adding to the
		/// existing instance and it is never null. Deserializing into an object that already has
		/// entries appends to them. An empty list writes nothing, so an empty list and an absent
		/// field read back the same way.
		/// </summary>
		private readonly List<TeamApplyDbData> _stApplyList = new List<TeamApplyDbData>();
		[global::ProtoBuf.ProtoMember(11, Name=@"stApplyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TeamApplyDbData> stApplyList
		{
			get { return _stApplyList; }
		}

		private readonly List<TeamGroupDbData> _stGroupList = new List<TeamGroupDbData>();
		[global::ProtoBuf.ProtoMember(12, Name=@"stGroupList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TeamGroupDbData> stGroupList
		{
			get { return _stGroupList; }
		}

		/// <summary>
		/// Each TeamMemberDbData here is written under tag 13 as a separate length-delimited
		/// sub-message. All fifteen of its required fields are emitted per member even when zero or
		/// false, so record size grows with member count.
		/// </summary>
		private readonly List<TeamMemberDbData> _stMemberList = new List<TeamMemberDbData>();
		[global::ProtoBuf.ProtoMember(13, Name=@"stMemberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TeamMemberDbData> stMemberList
		{
			get { return _stMemberList; }
		}

		private readonly List<HonorList> _stHonorList = new List<HonorList>();
		[global::ProtoBuf.ProtoMember(14, Name=@"stHonorList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<HonorList> stHonorList
		{
			get { return _stHonorList; }
		}

		private readonly List<PlayerTeamCapNumDbData> _stPlayerLastTeamCapList = new List<PlayerTeamCapNumDbData>();
		[global::ProtoBuf.ProtoMember(15, Name=@"stPlayerLastTeamCapList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerTeamCapNumDbData> stPlayerLastTeamCapList
		{
			get { return _stPlayerLastTeamCapList; }
		}

		/// <summary>
		/// Chat messages are kept inside the team record under tag 16. They are encoded the same
		/// way as the other repeated members, each element with its own length prefix.
		/// </summary>
		private readonly List<TeamChatMessage> _stTeamChatMessageList = new List<TeamChatMessage>();
		[global::ProtoBuf.ProtoMember(16, Name=@"stTeamChatMessageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<TeamChatMessage> stTeamChatMessageList
		{
			get { return _stTeamChatMessageList; }
		}

		/// <summary>
		/// Optional member: with DefaultValue(0), protobuf-net skips writing it while it is 0. When
		/// the field is absent on read, the initializer leaves it 0. Tags 16 and above need a
		/// two-byte key. For example, tag 17 gives 17&lt;&lt;3 = 136, encoded as 88 01.
		/// </summary>
		private int _iTeamType = default(int);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"iTeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamType
		{
			get { return _iTeamType; }
			set { _iTeamType = value; }
		}

		private int _iTeamCupNumMin = default(int);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"iTeamCupNumMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamCupNumMin
		{
			get { return _iTeamCupNumMin; }
			set { _iTeamCupNumMin = value; }
		}

		private int _iTeamTotalContribution = default(int);
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"iTeamTotalContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamTotalContribution
		{
			get { return _iTeamTotalContribution; }
			set { _iTeamTotalContribution = value; }
		}

		private int _iTeamMemberContributionClearTime = default(int);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"iTeamMemberContributionClearTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamMemberContributionClearTime
		{
			get { return _iTeamMemberContributionClearTime; }
			set { _iTeamMemberContributionClearTime = value; }
		}

		private int _iChestID = default(int);
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"iChestID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestID
		{
			get { return _iChestID; }
			set { _iChestID = value; }
		}

		private int _iChestCrownNum = default(int);
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"iChestCrownNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestCrownNum
		{
			get { return _iChestCrownNum; }
			set { _iChestCrownNum = value; }
		}

		private int _iChestLeftBeginSec = default(int);
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"iChestLeftBeginSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestLeftBeginSec
		{
			get { return _iChestLeftBeginSec; }
			set { _iChestLeftBeginSec = value; }
		}

		private int _iChestLeftEndSec = default(int);
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"iChestLeftEndSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestLeftEndSec
		{
			get { return _iChestLeftEndSec; }
			set { _iChestLeftEndSec = value; }
		}

		private int _iChestStatus = default(int);
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"iChestStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestStatus
		{
			get { return _iChestStatus; }
			set { _iChestStatus = value; }
		}
		/// <summary>
		/// Unlike the required strings above, which start null until assigned, this one starts as
		/// string.Empty, and DefaultValue("") tells protobuf-net not to write it while empty. A
		/// record without tag 26 therefore reads back with an empty code, not null.
		/// </summary>
		private string _strTeamUIDCode = string.Empty;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"strTeamUIDCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamUIDCode
		{
			get { return _strTeamUIDCode; }
			set { _strTeamUIDCode = value; }
		}
		/// <summary>
		/// Stores any fields whose tags this class does not declare, captured during
		/// deserialization so they can be written back out. It stays null until the extension
		/// helper creates it.
		/// </summary>
		private pb::IExtension extensionObject;
	
		/// <summary>
		/// Delegates to protobuf-net's Extensible helper, which works on the field by ref. With
		/// createIfMissing false it can return null when nothing has been stored. With true it
		/// creates the extension object on first use and keeps it in the field. The same pattern
		/// repeats in every class below.
		/// </summary>
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Element type of TeamInfoDbData.stApplyList (tag 11). Seven required members are always
	/// emitted, and iCup is the only optional one.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"TeamApplyDbData")]
	public class TeamApplyDbData : pb::IExtensible
	{
		public TeamApplyDbData() {}

		private string _strUUID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strUUID
		{
			get { return _strUUID; }
			set { _strUUID = value; }
		}

		private string _strName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}

		private int _iHeadID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iHeadID
		{
			get { return _iHeadID; }
			set { _iHeadID = value; }
		}

		private int _iSex;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iSex
		{
			get { return _iSex; }
			set { _iSex = value; }
		}

		private int _iApplyTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iApplyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iApplyTime
		{
			get { return _iApplyTime; }
			set { _iApplyTime = value; }
		}

		private int _iSegment;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iSegment
		{
			get { return _iSegment; }
			set { _iSegment = value; }
		}

		private int _iTeamSegment;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"iTeamSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamSegment
		{
			get { return _iTeamSegment; }
			set { _iTeamSegment = value; }
		}

		/// <summary>
		/// Optional tag 8: a zero cup value is not written, and a record without the field reads
		/// back as 0.
		/// </summary>
		private int _iCup = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iCup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iCup
		{
			get { return _iCup; }
			set { _iCup = value; }
		}
		private pb::IExtension extensionObject;
	
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Element type of TeamInfoDbData.stGroupList (tag 12). It has three required strings and no
	/// optional members.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"TeamGroupDbData")]
	public class TeamGroupDbData : pb::IExtensible
	{
		public TeamGroupDbData() {}

		private string _strGroupID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strGroupID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strGroupID
		{
			get { return _strGroupID; }
			set { _strGroupID = value; }
		}

		private string _strDirectorUUID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strDirectorUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strDirectorUUID
		{
			get { return _strDirectorUUID; }
			set { _strDirectorUUID = value; }
		}

		private string _strDirectorName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strDirectorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strDirectorName
		{
			get { return _strDirectorName; }
			set { _strDirectorName = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Element type of TeamInfoDbData.stMemberList (tag 13). Tags 1–15 are required and fit
	/// one-byte keys. Tags 16–18 are optional, take two-byte keys and are omitted while at their
	/// defaults.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"TeamMemberDbData")]
	public class TeamMemberDbData : pb::IExtensible
	{
		public TeamMemberDbData() {}

		private string _strUUID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strUUID
		{
			get { return _strUUID; }
			set { _strUUID = value; }
		}

		private string _strName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}

		private int _iHeadID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iHeadID
		{
			get { return _iHeadID; }
			set { _iHeadID = value; }
		}

		private int _iRight;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iRight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iRight
		{
			get { return _iRight; }
			set { _iRight = value; }
		}

		private bool _bDirector;
		/// <summary>
		/// A bool is written as a varint 0 or 1. Because the field is required, false is still sent
		/// as 28 00: key 5&lt;&lt;3 = 40 = 0x28, then the value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"bDirector", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bDirector
		{
			get { return _bDirector; }
			set { _bDirector = value; }
		}

		private int _iCupNum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iCupNum
		{
			get { return _iCupNum; }
			set { _iCupNum = value; }
		}

		private string _strGroupUUID;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"strGroupUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strGroupUUID
		{
			get { return _strGroupUUID; }
			set { _strGroupUUID = value; }
		}

		private int _iSex;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"iSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iSex
		{
			get { return _iSex; }
			set { _iSex = value; }
		}

		private int _iSegment;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"iSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iSegment
		{
			get { return _iSegment; }
			set { _iSegment = value; }
		}

		private int _iTeamSegment;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"iTeamSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTeamSegment
		{
			get { return _iTeamSegment; }
			set { _iTeamSegment = value; }
		}

		private int _iWeekContribution;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"iWeekContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iWeekContribution
		{
			get { return _iWeekContribution; }
			set { _iWeekContribution = value; }
		}

		private int _iTotalContribution;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"iTotalContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTotalContribution
		{
			get { return _iTotalContribution; }
			set { _iTotalContribution = value; }
		}

		private int _iLoginTime;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"iLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iLoginTime
		{
			get { return _iLoginTime; }
			set { _iLoginTime = value; }
		}

		private int _iGetCapTime;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"iGetCapTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iGetCapTime
		{
			get { return _iGetCapTime; }
			set { _iGetCapTime = value; }
		}

		private int _iTodayGetCapNum;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"iTodayGetCapNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iTodayGetCapNum
		{
			get { return _iTodayGetCapNum; }
			set { _iTodayGetCapNum = value; }
		}

		private int _iJoinTeamTime = default(int);
		/// <summary>
		/// First member with a two-byte key (16&lt;&lt;3 = 128, encoded 80 01). It is omitted
		/// entirely while 0, so a member without a join time costs no bytes here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"iJoinTeamTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iJoinTeamTime
		{
			get { return _iJoinTeamTime; }
			set { _iJoinTeamTime = value; }
		}

		private int _iCrownNum = default(int);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"iCrownNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iCrownNum
		{
			get { return _iCrownNum; }
			set { _iCrownNum = value; }
		}

		/// <summary>
		/// Optional bool with default false: only true is written. A member read from data that
		/// lacks tag 18 comes back false.
		/// </summary>
		private bool _bChestgot = default(bool);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"bChestgot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool bChestgot
		{
			get { return _bChestgot; }
			set { _bChestgot = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has no declared members, so its serialized form is zero bytes unless unknown fields were
	/// captured into the extension object.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"CMD_TEAM_LOGIN_CS")]
	public class CMD_TEAM_LOGIN_CS : pb::IExtensible
	{
		public CMD_TEAM_LOGIN_CS() {}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Reply message: only iResult is required. The other three members fall back to their
	/// initializers when absent, so a reply that carries just iResult decodes with empty strings
	/// and iRight 0.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"CMD_TEAM_LOGIN_SC")]
	public class CMD_TEAM_LOGIN_SC : pb::IExtensible
	{
		public CMD_TEAM_LOGIN_SC() {}

		/// <summary>
		/// Required, so the result code is sent even when it is 0, and a 0 result can be told apart
		/// on the wire from the other members being absent.
		/// </summary>
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		/// <summary>
		/// Starts as string.Empty with DefaultValue(""), so an empty team id is not written and
		/// reads back as empty rather than null.
		/// </summary>
		private string _strTeamUUID = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}

		/// <summary>
		/// Optional tag 3 in this message. A 0 value is omitted and an absent field decodes as 0.
		/// </summary>
		private int _iRight = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRight
		{
			get { return _iRight; }
			set { _iRight = value; }
		}

		private string _strTeamName = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamName
		{
			get { return _strTeamName; }
			set { _strTeamName = value; }
		}
		private pb::IExtension extensionObject;
	
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Element type of TeamInfoDbData.stTeamChatMessageList (tag 16). It has four required members
	/// and an optional send time.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"TeamChatMessage")]
	public class TeamChatMessage : pb::IExtensible
	{
		public TeamChatMessage() {}

		private int _iChatChannel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iChatChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iChatChannel
		{
			get { return _iChatChannel; }
			set { _iChatChannel = value; }
		}

		private string _strChatSend;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strChatSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strChatSend
		{
			get { return _strChatSend; }
			set { _strChatSend = value; }
		}

		private string _strSendUserUUID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strSendUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strSendUserUUID
		{
			get { return _strSendUserUUID; }
			set { _strSendUserUUID = value; }
		}


		private string _iSendName;
		/// <summary>
		/// Declared as string with DataFormat.Default, so tag 4 is length-delimited (key 0x22)
		/// despite the prefix on its name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iSendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string iSendName
		{
			get { return _iSendName; }
			set { _iSendName = value; }
		}

		private int _iSendTime = default(int);
		/// <summary>
		/// Optional tag 5: a 0 send time is not written, and absent data leaves it 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iSendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iSendTime
		{
			get { return _iSendTime; }
			set { _iSendTime = value; }
		}
		private pb::IExtension extensionObject;
	
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Chat send request. Tags 1–3 use the same numbers and types as TeamChatMessage. Tags 4 and 5
	/// are optional strings here that default to empty and are omitted while empty.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"CMD_TEAM_CHAT_SEND_CS")]
	public class CMD_TEAM_CHAT_SEND_CS : pb::IExtensible
	{
		public CMD_TEAM_CHAT_SEND_CS() {}

		private int _iChatChannel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iChatChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iChatChannel
		{
			get { return _iChatChannel; }
			set { _iChatChannel = value; }
		}

		private string _strChatSend;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strChatSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strChatSend
		{
			get { return _strChatSend; }
			set { _strChatSend = value; }
		}

		private string _strSendUserUUID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strSendUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strSendUserUUID
		{
			get { return _strSendUserUUID; }
			set { _strSendUserUUID = value; }
		}

		private string _strUserUUID = string.Empty;
		/// <summary>
		/// Optional tag 4: empty values are skipped on write, and the property reads back as
		/// string.Empty when the field is missing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strUserUUID
		{
			get { return _strUserUUID; }
			set { _strUserUUID = value; }
		}

		private string _strTeamUUID = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}

		private pb::IExtension extensionObject;
	
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Chat notice message: all five members are required and always written. Its tag 4 is an int
	/// (varint) here, while TeamChatMessage's tag 4 is a string. Bytes of one type therefore cannot
	/// be read as the other beyond tag 3.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"CMD_TEAM_CHAT_NOTICE_SC")]
	public class CMD_TEAM_CHAT_NOTICE_SC : pb::IExtensible
	{
		public CMD_TEAM_CHAT_NOTICE_SC() {}

		private int _iChatChannel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iChatChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iChatChannel
		{
			get { return _iChatChannel; }
			set { _iChatChannel = value; }
		}

		private string _strChatSend;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strChatSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strChatSend
		{
			get { return _strChatSend; }
			set { _strChatSend = value; }
		}

		private string _strSendUserUUID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strSendUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strSendUserUUID
		{
			get { return _strSendUserUUID; }
			set { _strSendUserUUID = value; }
		}

		private int _iSendHeadID;
		/// <summary>
		/// Varint under tag 4 (key 0x20). A negative head id would cost 10 value bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iSendHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iSendHeadID
		{
			get { return _iSendHeadID; }
			set { _iSendHeadID = value; }
		}

		private string _iSendName;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iSendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string iSendName
		{
			get { return _iSendName; }
			set { _iSendName = value; }
		}
		private pb::IExtension extensionObject;
	
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Room chat request: tags 1–3 match the team chat request, and the room id uses tag 5. No
	/// member is mapped to tag 4, so a tag-4 field in incoming bytes lands in the extension object
	/// instead of a property.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name=@"CMD_ROOM_CHAT_SEND_CS")]
	public class CMD_ROOM_CHAT_SEND_CS : pb::IExtensible
	{
		public CMD_ROOM_CHAT_SEND_CS() {}
		
		private int _iChatChannel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iChatChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iChatChannel
		{
			get { return _iChatChannel; }
			set { _iChatChannel = value; }
		}

		private string _strChatSend;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strChatSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strChatSend
		{
			get { return _strChatSend; }
			set { _strChatSend = value; }
		}

		private string _strSendUserUUID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strSendUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strSendUserUUID
		{
			get { return _strSendUserUUID; }
			set { _strSendUserUUID = value; }
		}
		
		private int _iRoomID = default(int);
		/// <summary>
		/// Optional tag 5: room id 0 is not sent, and a message without it decodes as 0. The key is
		/// the single byte 0x28 (5&lt;&lt;3).
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoomID
		{
			get { return _iRoomID; }
			set { _iRoomID = value; }
		}
		private pb::IExtension extensionObject;
	
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
