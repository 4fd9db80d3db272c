/*
 * Protocol Buffers contracts, read and written by protobuf-net, for a table of exchange rows.
 * DiamondToGold holds the rows as repeated field 1, and each row is a DiamondToGoldItem whose five
 * scalar members use tags 1 to 5. Both types keep unrecognized fields in an extension object, so
 * fields this contract lacks survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
	/// <summary>
	/// One diamond-to-gold exchange: mDiamond diamonds buy mGold gold; mNameLocID and mGoldIcon are its shop name and icon.
	/// </summary>
	[Serializable, ProtoContract(Name = @"DiamondToGoldItem")]
	public class DiamondToGoldItem : IExtensible
	{
		private int _mID = default(int);
		/// <summary>
		/// Tag 1, not the property name, identifies this member in binary data. Changing the number
		/// would make existing rows read back with mID 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private int _mNameLocID = default(int);
		[ProtoMember(2, IsRequired = false, Name = @"mNameLocID", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mNameLocID
		{
			get { return _mNameLocID; }
			set { _mNameLocID = value; }
		}
		private string _mGoldIcon = "";
		[ProtoMember(3, IsRequired = false, Name = @"mGoldIcon", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mGoldIcon
		{
			get { return _mGoldIcon; }
			set { _mGoldIcon = value; }
		}
		private int _mGold = default(int);
		[ProtoMember(4, IsRequired = false, Name = @"mGold", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mGold
		{
			get { return _mGold; }
			set { _mGold = value; }
		}
		private int _mDiamond = default(int);
		/// <summary>
		/// A value equal to the DefaultValue, here 0, is not written at all. Under TwosComplement,
		/// 300 costs two bytes and -1 costs ten.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"mDiamond", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mDiamond
		{
			get { return _mDiamond; }
			set { _mDiamond = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// Creates the unknown-field storage only when createIfMissing is true. Otherwise a row
		/// with no unknown fields returns null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Diamond-to-gold exchange table: DiamondToGoldItem rows under field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"DiamondToGold")]
	public class DiamondToGold : IExtensible
	{
		/// <summary>
		/// There is no setter, so protobuf-net appends decoded rows to this same list. Decoding
		/// into a table that already has rows adds to them rather than replacing them.
		/// </summary>
		private readonly List<DiamondToGoldItem> _mSzDataList = new List<DiamondToGoldItem>();
		[ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
		public List<DiamondToGoldItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
