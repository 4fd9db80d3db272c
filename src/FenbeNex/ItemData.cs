/*
 * Defines the protobuf-net row for items, with fourteen optional members mixing varint ints and
 * length-delimited strings, plus a wrapper holding those rows under tag 1. The wrapper is
 * serialized as one message with each row as a nested entry. Members equal to their DefaultValue
 * are omitted on write and come back as 0 or "" on read, and undeclared fields are carried in each
 * object's extension store.
 */
namespace FenbeNex
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;

	/// <summary>
	/// Tags run 1 to 14, all within the range whose field key fits in one byte. Adding a member at
	/// tag 16 or above would cost a two-byte key.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemItem")]
	public class ItemItem : global::ProtoBuf.IExtensible
	{
		private int _mID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private string _mName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mName
		{
			get { return _mName; }
			set { _mName = value; }
		}
		private int _mDeathCost;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mDeathCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mDeathCost
		{
			get { return _mDeathCost; }
			set { _mDeathCost = value; }
		}
		private int _mSingleMaxLimitCnt;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mSingleMaxLimitCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSingleMaxLimitCnt
		{
			get { return _mSingleMaxLimitCnt; }
			set { _mSingleMaxLimitCnt = value; }
		}
		/// <summary>
		/// An int here, sent as a varint under tag 5. EffectCacheItem uses the same name for a
		/// string, so the two are not interchangeable on the wire.
		/// </summary>
		private int _mSkillID;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSkillID
		{
			get { return _mSkillID; }
			set { _mSkillID = value; }
		}
		private string _mUIArtID = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mUIArtID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mUIArtID
		{
			get { return _mUIArtID; }
			set { _mUIArtID = value; }
		}
		private int _mNameLocID;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mNameLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mNameLocID
		{
			get { return _mNameLocID; }
			set { _mNameLocID = value; }
		}
		private int _mItemDesLocID;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mItemDesLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mItemDesLocID
		{
			get { return _mItemDesLocID; }
			set { _mItemDesLocID = value; }
		}
		private int _mItemType;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"mItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mItemType
		{
			get { return _mItemType; }
			set { _mItemType = value; }
		}
		private int _mLevelLimit;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mLevelLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mLevelLimit
		{
			get { return _mLevelLimit; }
			set { _mLevelLimit = value; }
		}
		/// <summary>
		/// TwosComplement varint: a price of 127 fits in one byte, 128 needs two. A negative price
		/// would take ten.
		/// </summary>
		private int _mGoldPrice;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mGoldPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mGoldPrice
		{
			get { return _mGoldPrice; }
			set { _mGoldPrice = value; }
		}
		private string _mArtID = string.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mArtID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mArtID
		{
			get { return _mArtID; }
			set { _mArtID = value; }
		}
		private string _mSmallArtID = string.Empty;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mSmallArtID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mSmallArtID
		{
			get { return _mSmallArtID; }
			set { _mSmallArtID = value; }
		}
		/// <summary>
		/// The last declared tag. A reader of this contract ignores higher tags from newer data
		/// only in the sense of storing them in extensionObject, which writes them back out
		/// unchanged.
		/// </summary>
		private int _mQuility;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"mQuility", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mQuility
		{
			get { return _mQuility; }
			set { _mQuility = value; }
		}
		/// <summary>
		/// Created lazily, so rows read without any unknown fields never allocate an extension
		/// store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Item")]
	public class Item : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list instance is fixed for the object's lifetime. protobuf-net adds each decoded
		/// ItemItem to it, so reading two payloads into one Item merges their rows with duplicates
		/// kept.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ItemItem> _mSzDataList = new System.Collections.Generic.List<ItemItem>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemItem> mSzDataList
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
