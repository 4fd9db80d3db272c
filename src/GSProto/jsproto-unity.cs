/*
 * Declares protobuf-net message contracts for team features: search results, a player's current
 * team, team details, member lists, approval of join requests, and queries for apply and invite
 * lists. The existing comments pair request (_CS) classes with reply (_SC) classes. Each class
 * only holds data. protobuf-net maps each property to a wire field through the tag number in its
 * ProtoMember attribute. Every _SC class here starts with a required iResult under tag 1, which is
 * written even when zero. Optional members are skipped when they equal their declared default.
 * Each class keeps an extension object so fields it does not declare survive a read-then-write
 * round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GSProto
{
	//团队搜索，返回列表
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_SEARCH_SC")]
	public class CMD_TEAM_SEARCH_SC : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The parameterless constructor lets protobuf-net create the instance before reading, so
		/// every field keeps its initializer until a matching tag arrives in the stream.
		/// </summary>
		public CMD_TEAM_SEARCH_SC() {}

		/// <summary>
		/// There is no initializer, so iResult is 0 until set. Because the member is required, 0 is
		/// still written as the two bytes 0x08 0x00: the key (1 &lt;&lt; 3) | 0 = 8, then the value
		/// 0.
		/// </summary>
		private int _iResult;

		/// <summary>
		/// TwosComplement writes a plain varint, so small non-negative results take one byte. Any
		/// negative value, such as -1, is sign-extended to 64 bits and costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// The list is readonly and created once here. Because the property has no setter,
		/// protobuf-net appends decoded elements to this same instance, so reading into an object
		/// that already holds entries adds to them instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TeamListInfo> _lstTeamInfo = new global::System.Collections.Generic.List<TeamListInfo>();

		/// <summary>
		/// Tag 3 is declared before tag 2, but protobuf-net identifies members by tag number, not
		/// by their order in the source. Each element is written as its own length-delimited entry
		/// under tag 3. An empty list writes nothing, so an empty list and an absent field read
		/// back the same way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"lstTeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TeamListInfo> lstTeamInfo
		{
			get { return _lstTeamInfo; }
		}

		/// <summary>
		/// The default is null and DefaultValue(null) matches it, so a null szTeamInfo is left out
		/// of the output. A reader that finds no tag 2 keeps null, so code using this member has to
		/// handle null.
		/// </summary>
		private TeamListInfo _szTeamInfo = null;

		/// <summary>
		/// This member uses the same element type as lstTeamInfo, but it is a single optional entry
		/// under its own tag 2, separate from the list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szTeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TeamListInfo szTeamInfo
		{
			get { return _szTeamInfo; }
			set { _szTeamInfo = value; }
		}

		/// <summary>
		/// This field holds data for tags the class does not declare. It stays null until
		/// protobuf-net asks for it with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, so it can only be reached through an
		/// IExtensible reference. Extensible.GetExtensionObject fills the field lazily through the
		/// ref parameter, which is how unknown fields are kept and written back out.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	//玩家当前团队信息
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccountTeamInfo")]
	public class AccountTeamInfo : global::ProtoBuf.IExtensible
	{
		public AccountTeamInfo() {}

		/// <summary>
		/// String members start as string.Empty and carry DefaultValue(""). An empty string is
		/// therefore never written, and an absent tag reads back as empty rather than null.
		/// </summary>
		private string _strTeamUUID = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}

		/// <summary>
		/// strLastTeamUUID has its own tag 2 and is independent of strTeamUUID. When both strings
		/// are empty and both ints are zero, the whole message serializes to no bytes.
		/// </summary>
		private string _strLastTeamUUID = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strLastTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strLastTeamUUID
		{
			get { return _strLastTeamUUID; }
			set { _strLastTeamUUID = value; }
		}

		/// <summary>
		/// A zero here is omitted from the output, so a reader cannot tell an explicit 0 from a
		/// value that was never set. Both come back as 0.
		/// </summary>
		private int _iLastTeamCupNum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iLastTeamCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iLastTeamCupNum
		{
			get { return _iLastTeamCupNum; }
			set { _iLastTeamCupNum = value; }
		}
		/// <summary>
		/// Tag 4 is the highest tag in this contract. A new member needs a fresh tag number,
		/// because reusing tags 1 to 4 would make existing peers read the new data into the old
		/// member.
		/// </summary>
		private string _strGroupID = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strGroupID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strGroupID
		{
			get { return _strGroupID; }
			set { _strGroupID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	//请求用户团队信息
	[global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_GET_PLAYER_TEAM_INFO_CS")]
	public class CMD_TEAM_GET_PLAYER_TEAM_INFO_CS : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The request declares no members of its own, so it serializes to an empty payload unless
		/// extension data was captured earlier.
		/// </summary>
		public CMD_TEAM_GET_PLAYER_TEAM_INFO_CS() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	//返回用户团队信息
	[global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_GET_PLAYER_TEAM_INFO_SC")]
	public class CMD_TEAM_GET_PLAYER_TEAM_INFO_SC : global::ProtoBuf.IExtensible
	{
		public CMD_TEAM_GET_PLAYER_TEAM_INFO_SC() {}

		/// <summary>
		/// This is required like the other replies' result codes, so a zero result is sent
		/// explicitly rather than omitted.
		/// </summary>
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// From tag 2 through tag 13, this contract matches CMD_TEAM_GET_TEAMINFO_SC member for
		/// member, with the same names, tags and data formats.
		/// </summary>
		private string _strTeamUUID = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}

		private string _strTeamName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamName
		{
			get { return _strTeamName; }
			set { _strTeamName = value; }
		}

		/// <summary>
		/// Optional ints are written as varints only when they are non-zero. A value of 0 is
		/// dropped and reads back as 0.
		/// </summary>
		private int _iTeamFlagID = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTeamFlagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamFlagID
		{
			get { return _iTeamFlagID; }
			set { _iTeamFlagID = value; }
		}

		private int _iTeamCupNum = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iTeamCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamCupNum
		{
			get { return _iTeamCupNum; }
			set { _iTeamCupNum = value; }
		}

		private int _iTeamLevel = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iTeamLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamLevel
		{
			get { return _iTeamLevel; }
			set { _iTeamLevel = value; }
		}

		private string _strCaptainName = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strCaptainName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strCaptainName
		{
			get { return _strCaptainName; }
			set { _strCaptainName = value; }
		}

		private int _iDirectorCount = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iDirectorCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iDirectorCount
		{
			get { return _iDirectorCount; }
			set { _iDirectorCount = value; }
		}

		/// <summary>
		/// Nothing ties iDirectorCount to iDirectorMaxCount. Each value is stored and sent exactly
		/// as assigned, so any bound between them depends on the code that fills them.
		/// </summary>
		private int _iDirectorMaxCount = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iDirectorMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iDirectorMaxCount
		{
			get { return _iDirectorMaxCount; }
			set { _iDirectorMaxCount = value; }
		}

		private int _iTeamRank = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iTeamRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamRank
		{
			get { return _iTeamRank; }
			set { _iTeamRank = value; }
		}

		private int _iMemberCount = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iMemberCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iMemberCount
		{
			get { return _iMemberCount; }
			set { _iMemberCount = value; }
		}

		/// <summary>
		/// The same applies to iMemberCount and iMemberMaxCount: no check keeps the count at or
		/// below the maximum.
		/// </summary>
		private int _iMemberMaxCount = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iMemberMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iMemberMaxCount
		{
			get { return _iMemberMaxCount; }
			set { _iMemberMaxCount = value; }
		}

		private string _strTeamNotice = string.Empty;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"strTeamNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamNotice
		{
			get { return _strTeamNotice; }
			set { _strTeamNotice = value; }
		}

		/// <summary>
		/// Tag 14 is iSelfRight here but iColdTime in CMD_TEAM_GET_TEAMINFO_SC. Tag 15 is the int
		/// iApplySize here but the bool bCanApply there. Bytes written by one of these two classes
		/// therefore do not read correctly as the other.
		/// </summary>
		private int _iSelfRight = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"iSelfRight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iSelfRight
		{
			get { return _iSelfRight; }
			set { _iSelfRight = value; }
		}
		private int _iApplySize = default(int);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iApplySize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iApplySize
		{
			get { return _iApplySize; }
			set { _iApplySize = value; }
		}
		/// <summary>
		/// Tags 16 and above need a two-byte field key. The key is (tag &lt;&lt; 3) | wire type,
		/// and 16 &lt;&lt; 3 = 128 exceeds the 127 that one varint byte can hold, while tags 1 to
		/// 15 fit in a single byte.
		/// </summary>
		private int _iTeamType = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"iTeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamType
		{
			get { return _iTeamType; }
			set { _iTeamType = value; }
		}
		/// <summary>
		/// iTeamCupNumMin is an independent int. No code here compares it with iTeamCupNum.
		/// </summary>
		private int _iTeamCupNumMin = default(int);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"iTeamCupNumMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamCupNumMin
		{
			get { return _iTeamCupNumMin; }
			set { _iTeamCupNumMin = value; }
		}
		private int _iTeamLevelProcess = default(int);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"iTeamLevelProcess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamLevelProcess
		{
			get { return _iTeamLevelProcess; }
			set { _iTeamLevelProcess = value; }
		}
		private int _iChestID = default(int);
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"iChestID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestID
		{
			get { return _iChestID; }
			set { _iChestID = value; }
		}
		private int _iChestCrownNum = default(int);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"iChestCrownNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestCrownNum
		{
			get { return _iChestCrownNum; }
			set { _iChestCrownNum = value; }
		}
		/// <summary>
		/// iChestLeftBeginSec and iChestLeftEndSec are separate values, and nothing checks how they
		/// relate to each other. A negative value in either costs ten bytes on the wire.
		/// </summary>
		private int _iChestLeftBeginSec = default(int);
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"iChestLeftBeginSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestLeftBeginSec
		{
			get { return _iChestLeftBeginSec; }
			set { _iChestLeftBeginSec = value; }
		}
		private int _iChestLeftEndSec = default(int);
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"iChestLeftEndSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestLeftEndSec
		{
			get { return _iChestLeftEndSec; }
			set { _iChestLeftEndSec = value; }
		}
		/// <summary>
		/// As a string under tag 23, this member's key is (23 &lt;&lt; 3) | 2 = 186, written as two
		/// varint bytes. The key is followed by the UTF-8 byte length and then the bytes
		/// themselves. An empty string is skipped entirely.
		/// </summary>
		private string _strTeamUIDCode = string.Empty;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"strTeamUIDCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamUIDCode
		{
			get { return _strTeamUIDCode; }
			set { _strTeamUIDCode = value; }
		}
		/// <summary>
		/// This extension store is needed so that tags above 23 sent by a peer are kept and
		/// re-emitted rather than dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	//查询团队信息
	[global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_GET_TEAMINFO_CS")]
	public class CMD_TEAM_GET_TEAMINFO_CS : global::ProtoBuf.IExtensible
	{
		public CMD_TEAM_GET_TEAMINFO_CS() {}

		/// <summary>
		/// Unlike the string members of the reply classes, this one has no initializer, so
		/// strTeamUUID stays null until assigned. IsRequired means it is written even when it
		/// equals an empty string.
		/// </summary>
		private string _strTeamUUID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	//返回团队信息
	[global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_GET_TEAMINFO_SC")]
	public class CMD_TEAM_GET_TEAMINFO_SC : global::ProtoBuf.IExtensible
	{
		public CMD_TEAM_GET_TEAMINFO_SC() {}

		/// <summary>
		/// This result code uses tag 1 and is required, matching the other replies, so code that
		/// reads replies generically can find the result in the same place.
		/// </summary>
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private string _strTeamUUID = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}

		private string _strTeamName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strTeamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamName
		{
			get { return _strTeamName; }
			set { _strTeamName = value; }
		}

		private int _iTeamFlagID = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTeamFlagID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamFlagID
		{
			get { return _iTeamFlagID; }
			set { _iTeamFlagID = value; }
		}

		private int _iTeamCupNum = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iTeamCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamCupNum
		{
			get { return _iTeamCupNum; }
			set { _iTeamCupNum = value; }
		}

		private int _iTeamLevel = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iTeamLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamLevel
		{
			get { return _iTeamLevel; }
			set { _iTeamLevel = value; }
		}

		private string _strCaptainName = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strCaptainName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strCaptainName
		{
			get { return _strCaptainName; }
			set { _strCaptainName = value; }
		}

		private int _iDirectorCount = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iDirectorCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iDirectorCount
		{
			get { return _iDirectorCount; }
			set { _iDirectorCount = value; }
		}

		private int _iDirectorMaxCount = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iDirectorMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iDirectorMaxCount
		{
			get { return _iDirectorMaxCount; }
			set { _iDirectorMaxCount = value; }
		}

		private int _iTeamRank = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iTeamRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamRank
		{
			get { return _iTeamRank; }
			set { _iTeamRank = value; }
		}

		private int _iMemberCount = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iMemberCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iMemberCount
		{
			get { return _iMemberCount; }
			set { _iMemberCount = value; }
		}

		private int _iMemberMaxCount = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iMemberMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iMemberMaxCount
		{
			get { return _iMemberMaxCount; }
			set { _iMemberMaxCount = value; }
		}

		private string _strTeamNotice = string.Empty;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"strTeamNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamNotice
		{
			get { return _strTeamNotice; }
			set { _strTeamNotice = value; }
		}

		/// <summary>
		/// Tag 14 here is iColdTime. The player-team reply uses the same tag for iSelfRight, so the
		/// two contracts split at this point.
		/// </summary>
		private int _iColdTime = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"iColdTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iColdTime
		{
			get { return _iColdTime; }
			set { _iColdTime = value; }
		}
		/// <summary>
		/// The bool is encoded as a varint 0 or 1 under tag 15. False equals the default and is
		/// omitted, so only true takes space: the key byte 0x78 ((15 &lt;&lt; 3) | 0 = 120)
		/// followed by 0x01.
		/// </summary>
		private bool _bCanApply = default(bool);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"bCanApply", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool bCanApply
		{
			get { return _bCanApply; }
			set { _bCanApply = value; }
		}
		private int _iTeamType = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"iTeamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamType
		{
			get { return _iTeamType; }
			set { _iTeamType = value; }
		}
		/// <summary>
		/// Tags 16 to 23 repeat the player-team reply's names and formats, so those members can be
		/// copied between the two classes one for one.
		/// </summary>
		private int _iTeamCupNumMin = default(int);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"iTeamCupNumMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamCupNumMin
		{
			get { return _iTeamCupNumMin; }
			set { _iTeamCupNumMin = value; }
		}
		private int _iTeamLevelProcess = default(int);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"iTeamLevelProcess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTeamLevelProcess
		{
			get { return _iTeamLevelProcess; }
			set { _iTeamLevelProcess = value; }
		}
		private int _iChestID = default(int);
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"iChestID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestID
		{
			get { return _iChestID; }
			set { _iChestID = value; }
		}
		private int _iChestCrownNum = default(int);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"iChestCrownNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestCrownNum
		{
			get { return _iChestCrownNum; }
			set { _iChestCrownNum = value; }
		}
		private int _iChestLeftBeginSec = default(int);
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"iChestLeftBeginSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestLeftBeginSec
		{
			get { return _iChestLeftBeginSec; }
			set { _iChestLeftBeginSec = value; }
		}
		private int _iChestLeftEndSec = default(int);
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"iChestLeftEndSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iChestLeftEndSec
		{
			get { return _iChestLeftEndSec; }
			set { _iChestLeftEndSec = value; }
		}
		/// <summary>
		/// Tag 23 matches strTeamUIDCode in CMD_TEAM_GET_PLAYER_TEAM_INFO_SC. An empty value is
		/// omitted here as well.
		/// </summary>
		private string _strTeamUIDCode = string.Empty;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"strTeamUIDCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTeamUIDCode
		{
			get { return _strTeamUIDCode; }
			set { _strTeamUIDCode = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}



	//查询团队成员列表
	[global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_GET_MEMBER_LIST_CS")]
	public class CMD_TEAM_GET_MEMBER_LIST_CS : global::ProtoBuf.IExtensible
	{
		public CMD_TEAM_GET_MEMBER_LIST_CS() {}

		/// <summary>
		/// This string is required and has no initializer, so it is null until the caller assigns a
		/// team id.
		/// </summary>
		private string _strTeamUUID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	

	//返回团队成员列表
	[global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_GET_MEMBER_LIST_SC")]
	public class CMD_TEAM_GET_MEMBER_LIST_SC : global::ProtoBuf.IExtensible
	{
		public CMD_TEAM_GET_MEMBER_LIST_SC() {}

		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		
		/// <summary>
		/// The list is created once and exposed read-only, so deserialization appends TeamMember
		/// entries into it. Each entry is written as a separate length-delimited item under tag 2,
		/// and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TeamMember> _stTeamMembetList = new global::System.Collections.Generic.List<TeamMember>();
		[global::ProtoBuf.ProtoMember(2, Name=@"stTeamMembetList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TeamMember> stTeamMembetList
		{
			get { return _stTeamMembetList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	//审批团队请求
	[global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_APPLY_PROCESS_CS")]
	public class CMD_TEAM_APPLY_PROCESS_CS : global::ProtoBuf.IExtensible
	{
		public CMD_TEAM_APPLY_PROCESS_CS() {}

		/// <summary>
		/// The request names both a team and a player through two required strings, tags 1 and 2.
		/// Neither string has an initializer, so both are null until set.
		/// </summary>
		private string _strTeamUUID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}

		private string _strPlayerUUID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strPlayerUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strPlayerUUID
		{
			get { return _strPlayerUUID; }
			set { _strPlayerUUID = value; }
		}

		/// <summary>
		/// iOpType is required, so 0 is written explicitly, unlike the optional ints elsewhere.
		/// This class gives the values no meaning or range: whatever is assigned is sent, and
		/// negative values cost ten bytes.
		/// </summary>
		private int _iOpType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iOpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iOpType
		{
			get { return _iOpType; }
			set { _iOpType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	//审批团队请求-结果
	[global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_APPLY_PROCESS_SC")]
	public class CMD_TEAM_APPLY_PROCESS_SC : global::ProtoBuf.IExtensible
	{
		public CMD_TEAM_APPLY_PROCESS_SC() {}

		/// <summary>
		/// This reply carries only the result code. A zero result still produces the two bytes 0x08
		/// 0x00 because the member is required.
		/// </summary>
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

	//获取申请队员列表
	[global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_GET_APPLY_LIST_CS")]
	public class CMD_TEAM_GET_APPLY_LIST_CS : global::ProtoBuf.IExtensible
	{
		public CMD_TEAM_GET_APPLY_LIST_CS() {}

		/// <summary>
		/// The pattern matches the other single-id requests: a required team id under tag 1 that is
		/// null until set.
		/// </summary>
		private string _strTeamUUID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}



	//获取邀请列表
	[global::System.SerializableAttribute, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_GET_INVITELIST_CS")]
	public class CMD_TEAM_GET_INVITELIST_CS : global::ProtoBuf.IExtensible
	{
		public CMD_TEAM_GET_INVITELIST_CS() {}

		/// <summary>
		/// The team id is required under tag 1.
		/// </summary>
		private string _strTeamUUID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTeamUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTeamUUID
		{
			get { return _strTeamUUID; }
			set { _strTeamUUID = value; }
		}

		/// <summary>
		/// The group id is a second required string under tag 2. It also starts as null, so both
		/// ids need values before the request is built.
		/// </summary>
		private string _strGroupUUID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strGroupUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strGroupUUID
		{
			get { return _strGroupUUID; }
			set { _strGroupUUID = value; }
		}
		/// <summary>
		/// As in every class here, this field keeps tags the contract does not declare, so they are
		/// written back out when the object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
