/*
 * Defines a protobuf-net row of six optional int members and a wrapper holding those rows as a
 * repeated list under tag 1. Unlike most rows in this namespace, it has no mID member: field 1 is
 * mFightTeamLevel. Every member is a TwosComplement varint that is skipped at zero, and unknown
 * fields are kept in the extension store.
 */
namespace FenbeNex
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TeamGroupItem")]
	public class TeamGroupItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field 1 here is mFightTeamLevel rather than an id. Nothing sorts the rows by it or
		/// rejects two rows with the same level, so both would be kept in list order.
		/// </summary>
		private int _mFightTeamLevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mFightTeamLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mFightTeamLevel
		{
			get { return _mFightTeamLevel; }
			set { _mFightTeamLevel = value; }
		}
		private int _mMaxMember;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mMaxMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mMaxMember
		{
			get { return _mMaxMember; }
			set { _mMaxMember = value; }
		}
		private int _mUpCost;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mUpCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mUpCost
		{
			get { return _mUpCost; }
			set { _mUpCost = value; }
		}
		private int _mCommanderNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mCommanderNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mCommanderNum
		{
			get { return _mCommanderNum; }
			set { _mCommanderNum = value; }
		}
		private int _mNextMaxMemberNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mNextMaxMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mNextMaxMemberNum
		{
			get { return _mNextMaxMemberNum; }
			set { _mNextMaxMemberNum = value; }
		}
		/// <summary>
		/// Like every member of this row, a stored 0 is not written. After a round trip, 0 and an
		/// absent value read back the same.
		/// </summary>
		private int _mChestOpenNeedCrown;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mChestOpenNeedCrown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mChestOpenNeedCrown
		{
			get { return _mChestOpenNeedCrown; }
			set { _mChestOpenNeedCrown = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TeamGroup")]
	public class TeamGroup : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A getter-only list populated in wire order. Replacing it is impossible, so callers must
		/// Clear and Add to change its contents.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TeamGroupItem> _mSzDataList = new System.Collections.Generic.List<TeamGroupItem>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TeamGroupItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
