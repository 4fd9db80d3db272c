/*
 * protobuf-net contracts for the property table. Property holds PropertyItem rows under repeated
 * field 1, and each row carries three optional ints under tags 1 to 3. Every type keeps undeclared
 * fields in its extension object, so they survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
	/// <summary>
	/// One rune or attachment property: mName is its text id, mNumType a PropNumType (fixed value or percent).
	/// </summary>
	[Serializable, ProtoContract(Name = @"PropertyItem")]
	public class PropertyItem : IExtensible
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
		private int _mNumType = default(int);
		/// <summary>
		/// Held as a plain int, and nothing here checks that it matches a defined PropNumType
		/// value.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = @"mNumType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mNumType
		{
			get { return _mNumType; }
			set { _mNumType = value; }
		}
		/// <summary>
		/// Filled lazily by the explicit IExtensible member below, which can be reached only
		/// through an IExtensible reference.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Property table: PropertyItem rows under field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"Property")]
	public class Property : IExtensible
	{
		/// <summary>
		/// One row is added per decoded entry, so an empty table decodes to an empty list and never
		/// to null.
		/// </summary>
		private readonly List<PropertyItem> _mSzDataList = new List<PropertyItem>();
		[ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
		public List<PropertyItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
