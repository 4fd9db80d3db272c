/*
 * Defines a protobuf-net row of one int and two strings, plus a wrapper listing those rows under
 * tag 1. The wrapper is serialized as a whole, each row becomes a length-delimited entry, and
 * members at their default are left off the wire.
 */
namespace FenbeNex
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EffectCacheItem")]
	public class EffectCacheItem : global::ProtoBuf.IExtensible
	{
		private int _mID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private string _mName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mName
		{
			get { return _mName; }
			set { _mName = value; }
		}
		/// <summary>
		/// A string here, whereas ItemItem declares a member with the same name as an int. The two
		/// travel with different wire types, so data encoded for one layout cannot be read with the
		/// other.
		/// </summary>
		private string _mSkillID = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mSkillID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mSkillID
		{
			get { return _mSkillID; }
			set { _mSkillID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EffectCache")]
	public class EffectCache : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Rows are appended in wire order into this fixed list instance. Nothing here indexes or
		/// de-duplicates them by mID, so any lookup has to scan or build its own map.
		/// </summary>
		private readonly global::System.Collections.Generic.List<EffectCacheItem> _mSzDataList = new System.Collections.Generic.List<EffectCacheItem>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<EffectCacheItem> mSzDataList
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
