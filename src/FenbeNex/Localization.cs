/*
 * protobuf-net contracts for the list of selectable languages. Localization holds LocalizationItem
 * rows as repeated field 1, and each row has an int id under tag 1 and a display string under tag
 * 2. Unknown tags in either type are kept in its extension object and written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
	/// <summary>
	/// One language the player can choose: mID is its enLocalization value, mLanguageDes the name shown for it.
	/// </summary>
	[Serializable, ProtoContract(Name = @"LocalizationItem")]
	public class LocalizationItem : IExtensible
	{
		private int _mID = default(int);
		/// <summary>
		/// An id of 0 equals the DefaultValue and is not written. It still reads back as 0 because
		/// the field initializer also gives 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private string _mLanguageDes = "";
		[ProtoMember(2, IsRequired = false, Name = @"mLanguageDes", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mLanguageDes
		{
			get { return _mLanguageDes; }
			set { _mLanguageDes = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Language list table: LocalizationItem rows under field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"Localization")]
	public class Localization : IExtensible
	{
		/// <summary>
		/// The list is readonly and get-only, so the table owns one list for its whole lifetime and
		/// callers change rows in place.
		/// </summary>
		private readonly List<LocalizationItem> _mSzDataList = new List<LocalizationItem>();
		[ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
		public List<LocalizationItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
