/*
 * Protobuf-net message for one TankType record, with two optional varint ints under tags 1 and 2.
 * Each defaults to zero, and a zero value is left out when written.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TankTypeItem")]
	public class TankTypeItem : global::ProtoBuf.IExtensible
	{
		public TankTypeItem() {}
		
		private int _mID;
		/// <summary>
		/// A negative value takes ten bytes as a TwosComplement varint, while a value such as 3
		/// takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private int _mTypeNameLocalID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mTypeNameLocalID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mTypeNameLocalID
		{
			get { return _mTypeNameLocalID; }
			set { _mTypeNameLocalID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps unknown tags so they survive a read-and-write round trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
