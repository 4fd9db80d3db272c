/*
 * protobuf-net contracts for system mail templates, where Mail carries MailItem rows as repeated
 * field 1. Each row stores four optional int members under tags 1 to 4 and one optional string
 * under tag 5. Members at their default are left out of the encoded bytes, and both types keep
 * fields they don't declare in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
	/// <summary>
	/// One system mail template: mTitle, mDes and mLocParam are text ids (mDes is a format string), mLink an address or empty.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MailItem")]
	public class MailItem : IExtensible
	{
		private int _mID = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private int _mTitle = default(int);
		/// <summary>
		/// The title is stored as an int id, not as text, so the row holds no title string itself.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"mTitle", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mTitle
		{
			get { return _mTitle; }
			set { _mTitle = value; }
		}
		private int _mDes = default(int);
		[ProtoMember(3, IsRequired = false, Name = @"mDes", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mDes
		{
			get { return _mDes; }
			set { _mDes = value; }
		}
		/// <summary>
		/// Tag 4 uses TwosComplement, so a value of 3 encodes as the key 0x20 followed by 0x03.
		/// </summary>
		private int _mLocParam = default(int);
		[ProtoMember(4, IsRequired = false, Name = @"mLocParam", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mLocParam
		{
			get { return _mLocParam; }
			set { _mLocParam = value; }
		}
		/// <summary>
		/// The empty string is both the initializer and the DefaultValue, so a row with no link
		/// costs no bytes for this member.
		/// </summary>
		private string _mLink = "";
		[ProtoMember(5, IsRequired = false, Name = @"mLink", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mLink
		{
			get { return _mLink; }
			set { _mLink = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Mail template table: MailItem rows under field 1, keyed by mID.
	/// </summary>
	[Serializable, ProtoContract(Name = @"Mail")]
	public class Mail : IExtensible
	{
		/// <summary>
		/// Each row is written as a length-delimited entry with key 0x0A, one after another in list
		/// order.
		/// </summary>
		private readonly List<MailItem> _mSzDataList = new List<MailItem>();
		[ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
		public List<MailItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
