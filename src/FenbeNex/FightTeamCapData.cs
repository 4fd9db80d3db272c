/*
 * Defines a protobuf-net row pairing an id and an int level with an icon string, plus a wrapper
 * holding a repeated list of those rows under tag 1. Reading the wrapper fills the list in order,
 * and undeclared fields survive in each object's extension store.
 */
namespace FenbeNex
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FightTeamCapItem")]
	public class FightTeamCapItem : global::ProtoBuf.IExtensible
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
		/// A plain varint under tag 2: level 100 costs one byte, level 300 two. Zero is
		/// indistinguishable from absent because the default is not written.
		/// </summary>
		private int _mCapLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mCapLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mCapLevel
		{
			get { return _mCapLevel; }
			set { _mCapLevel = value; }
		}
		private string _mCapIcon = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mCapIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mCapIcon
		{
			get { return _mCapIcon; }
			set { _mCapIcon = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FightTeamCap")]
	public class FightTeamCap : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A readonly list filled by Add during deserialization. An empty list produces no tag-1
		/// entries, and reading such data leaves the list empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<FightTeamCapItem> _mSzDataList = new System.Collections.Generic.List<FightTeamCapItem>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FightTeamCapItem> mSzDataList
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
