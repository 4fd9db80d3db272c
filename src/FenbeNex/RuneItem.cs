/*
 * Defines the protobuf-net row for runes, with seven optional members under tags 1 to 7, and the
 * wrapper that carries those rows as a repeated sub-message under tag 1. Ints use TwosComplement
 * varints and strings are length-delimited. Any member equal to its default of 0 or "" is left off
 * the wire and restored from the field initializer on read. Unknown fields are kept per object in
 * the extension store and re-emitted on the next write.
 */
namespace FenbeNex
{
	using System;
	using ProtoBuf;

	/// <summary>
	/// One rune row; the Rune table below holds the rows.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RuneItem")]
	public class RuneItem : global::ProtoBuf.IExtensible
	{
		private int _mID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		/// <summary>
		/// An int under tag 2, travelling as a varint. Rows written with a string in this tag would
		/// not decode into this member.
		/// </summary>
		private int _mName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mName
		{
			get { return _mName; }
			set { _mName = value; }
		}
		private string _mArtID = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mArtID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mArtID
		{
			get { return _mArtID; }
			set { _mArtID = value; }
		}
		private int _mType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mType
		{
			get { return _mType; }
			set { _mType = value; }
		}
		private int _mQuilty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mQuilty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mQuilty
		{
			get { return _mQuilty; }
			set { _mQuilty = value; }
		}
		/// <summary>
		/// Starts as string.Empty. An empty value is not written, and a missing tag 6 reads back as
		/// "", never null.
		/// </summary>
		private string _mProperty = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mProperty
		{
			get { return _mProperty; }
			set { _mProperty = value; }
		}
		private int _mPrice;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mPrice
		{
			get { return _mPrice; }
			set { _mPrice = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Rune table: RuneItem rows under field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Rune")]
	public class Rune : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A readonly list filled by protobuf-net through Add. Deserializing into an existing Rune
		/// appends rather than replaces, and rows with the same mID are all kept.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RuneItem> _mSzDataList = new global::System.Collections.Generic.List<RuneItem>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RuneItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		/// <summary>
		/// Holds undeclared fields read for this wrapper. Only this Rune object's own extra fields
		/// live here, while each RuneItem keeps its own.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
