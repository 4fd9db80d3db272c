/*
 * protobuf-net contracts for rune slot rows. RuneSlot carries RuneSlotItem rows under repeated
 * field 1, and each row has three optional int members under tags 1 to 3. Members equal to 0 are
 * skipped when writing and come back as 0 when reading.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
	/// <summary>
	/// One rune slot of a rune page: mType is the RuneType it takes, mLimitLevel the player level that opens it.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RuneSlotItem")]
	public class RuneSlotItem : IExtensible
	{
		private int _mID = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private int _mType = default(int);
		/// <summary>
		/// Stored as a raw int, and nothing here checks it against a defined RuneType value.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"mType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mType
		{
			get { return _mType; }
			set { _mType = value; }
		}
		private int _mLimitLevel = default(int);
		/// <summary>
		/// Negative levels would still encode under TwosComplement but cost ten bytes each, while a
		/// level of 30 costs one.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = @"mLimitLevel", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mLimitLevel
		{
			get { return _mLimitLevel; }
			set { _mLimitLevel = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Rune slot table: RuneSlotItem rows under field 1, in slot order.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RuneSlot")]
	public class RuneSlot : IExtensible
	{
		/// <summary>
		/// protobuf-net fills this list in encoded order, so reordering rows changes their list
		/// index.
		/// </summary>
		private readonly List<RuneSlotItem> _mSzDataList = new List<RuneSlotItem>();
		[ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
		public List<RuneSlotItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
