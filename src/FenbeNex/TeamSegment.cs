/*
 * protobuf-net contracts for the team segment table, where TeamSegment carries TeamSegmentItem
 * rows under repeated field 1. Each row has four optional ints and one optional string under tags
 * 1 to 5. The layout matches SegmentItem tag for tag, so bytes encoded from one type would decode
 * into the other, with mMaxStar landing in mMaxScore.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
	/// <summary>
	/// One team segment (rank): mName and mNameDes are text ids, mSegmentIcon a sprite name, mMaxScore the score it reaches.
	/// </summary>
	[Serializable, ProtoContract(Name = @"TeamSegmentItem")]
	public class TeamSegmentItem : IExtensible
	{
		private int _mID = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private int _mName = default(int);
		[ProtoMember(2, IsRequired = false, Name = @"mName", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mName
		{
			get { return _mName; }
			set { _mName = value; }
		}
		private int _mNameDes = default(int);
		[ProtoMember(3, IsRequired = false, Name = @"mNameDes", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mNameDes
		{
			get { return _mNameDes; }
			set { _mNameDes = value; }
		}
		private string _mSegmentIcon = "";
		/// <summary>
		/// An empty icon name is not written, and a missing tag 4 reads back as empty.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"mSegmentIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mSegmentIcon
		{
			get { return _mSegmentIcon; }
			set { _mSegmentIcon = value; }
		}
		private int _mMaxScore = default(int);
		/// <summary>
		/// A score of 1000 encodes as the key 0x28 followed by 0xE8 0x07, three bytes in all.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"mMaxScore", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mMaxScore
		{
			get { return _mMaxScore; }
			set { _mMaxScore = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Team segment table: TeamSegmentItem rows under field 1, keyed by mID.
	/// </summary>
	[Serializable, ProtoContract(Name = @"TeamSegment")]
	public class TeamSegment : IExtensible
	{
		/// <summary>
		/// The list is created with the table and never swapped, so references to it stay valid
		/// across decodes into the same object.
		/// </summary>
		private readonly List<TeamSegmentItem> _mSzDataList = new List<TeamSegmentItem>();
		[ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
		public List<TeamSegmentItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
