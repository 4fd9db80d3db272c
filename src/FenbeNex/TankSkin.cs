/*
 * Protobuf-net message that holds a repeated field 1 of TankSkinItem records in a list created
 * once, with no setter.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TankSkin")]
	public class TankSkin : global::ProtoBuf.IExtensible
	{
		public TankSkin() {}
		
		private readonly global::System.Collections.Generic.List<TankSkinItem> _mSzDataList = new global::System.Collections.Generic.List<TankSkinItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TankSkinItem> mSzDataList
		{
			// With no setter, protobuf-net fills this same list, so merging into an existing
			// instance appends items.
			get { return _mSzDataList; }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps fields with unknown tags so they survive a read-and-write round trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
