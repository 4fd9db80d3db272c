/*
 * protobuf-net contracts for the seven-day reward table. SevenDayAward holds SevenDayAwardItem
 * rows under repeated field 1, and each row has an int day id (tag 1) and a reward string (tag 2).
 * Both types keep undeclared tags in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
	/// <summary>
	/// The reward of one day of the seven-day login: mLoginRewared is an item list string read by ItemFactory.CSVStringToItemList.
	/// </summary>
	[Serializable, ProtoContract(Name = @"SevenDayAwardItem")]
	public class SevenDayAwardItem : IExtensible
	{
		private int _mDayID = default(int);
		/// <summary>
		/// Tag 1 encodes day 7 as the two bytes 0x08 0x07, and day 0 is omitted.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"mDayID", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mDayID
		{
			get { return _mDayID; }
			set { _mDayID = value; }
		}
		private string _mLoginRewared = "";
		/// <summary>
		/// The string is stored as-is, and nothing here parses it or checks its format.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"mLoginRewared", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mLoginRewared
		{
			get { return _mLoginRewared; }
			set { _mLoginRewared = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Seven-day login reward table: SevenDayAwardItem rows under field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"SevenDayAward")]
	public class SevenDayAward : IExtensible
	{
		/// <summary>
		/// Nothing here ties a row's position in the list to its mDayID.
		/// </summary>
		private readonly List<SevenDayAwardItem> _mSzDataList = new List<SevenDayAwardItem>();
		[ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
		public List<SevenDayAwardItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
