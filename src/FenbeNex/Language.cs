/*
 * protobuf-net contracts for the text table. Language carries LanguageItem rows as repeated field
 * 1, and each row maps an int id to four strings under tags 2 to 5. String members start empty and
 * are omitted from output while empty, so a language left unset reads back as an empty string
 * rather than null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
	/// <summary>
	/// One text: mID is its enLanguage key, the other fields the text in each language of enLocalization.
	/// </summary>
	[Serializable, ProtoContract(Name = @"LanguageItem")]
	public class LanguageItem : IExtensible
	{
		private int _mID = default(int);
		/// <summary>
		/// mID uses varint encoding: after the key 0x08, an id of 5 costs one byte and an id of 200
		/// costs two (0xC8 0x01).
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private string _mCN = "";
		/// <summary>
		/// The key byte for this length-delimited string is (2 &lt;&lt; 3) | 2 = 0x12. It is
		/// followed by the UTF-8 byte length, then the bytes themselves.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"mCN", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mCN
		{
			get { return _mCN; }
			set { _mCN = value; }
		}
		private string _mEN = "";
		[ProtoMember(3, IsRequired = false, Name = @"mEN", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mEN
		{
			get { return _mEN; }
			set { _mEN = value; }
		}
		private string _mZH_TW = "";
		[ProtoMember(4, IsRequired = false, Name = @"mZH_TW", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mZH_TW
		{
			get { return _mZH_TW; }
			set { _mZH_TW = value; }
		}
		private string _mPT = "";
		[ProtoMember(5, IsRequired = false, Name = @"mPT", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mPT
		{
			get { return _mPT; }
			set { _mPT = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Text table: LanguageItem rows under field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"Language")]
	public class Language : IExtensible
	{
		/// <summary>
		/// Rows keep their encoded order, and nothing here checks whether two rows share an mID.
		/// </summary>
		private readonly List<LanguageItem> _mSzDataList = new List<LanguageItem>();
		[ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
		public List<LanguageItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
