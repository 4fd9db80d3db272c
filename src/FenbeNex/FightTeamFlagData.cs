/*
 * Defines a protobuf-net row of an int id and an icon string, and a wrapper carrying those rows as
 * repeated sub-messages under tag 1. Default-valued members are omitted when written and restored
 * to 0 or "" when read.
 */
namespace FenbeNex
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TeamFlagItem")]
	public class TeamFlagItem : global::ProtoBuf.IExtensible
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
		/// Starts as string.Empty, so a row read without tag 2 never yields null here.
		/// </summary>
		private string _mIcon = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mIcon
		{
			get { return _mIcon; }
			set { _mIcon = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TeamFlag")]
	public class TeamFlag : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net appends into this existing list. Deserialize into a fresh TeamFlag to get
		/// only the rows from one payload.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TeamFlagItem> _mSzDataList = new System.Collections.Generic.List<TeamFlagItem>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TeamFlagItem> mSzDataList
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
