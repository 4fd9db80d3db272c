/*
 * Defines MapItem, a protobuf-net row with three integers and one string as fields 1 to 4, and
 * Map, whose field 1 repeats those rows; both keep unknown fields through an IExtensible slot.
 */
using System;
using ProtoBuf;

namespace FenbeNex
{
	//拣选游戏地图
	[Serializable, ProtoContract(Name = @"MapItem")]
	public class MapItem : IExtensible
	{
		public MapItem () {}
		
		private int _mID;
		/// <summary>
		/// Written as a plain varint: an id of 5 is one byte, 200 is two (0xC8 0x01), and 0 is
		/// omitted since it equals the default.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private int _mMapNameID;
		[ProtoMember(2, IsRequired = false, Name = @"mMapNameID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mMapNameID
		{
			get { return _mMapNameID; }
			set { _mMapNameID = value; }
		}
		/// <summary>
		/// An empty icon string is not serialized and reads back as empty through the initializer.
		/// </summary>
		private string _mMapIcon = string.Empty;
		[ProtoMember(3, IsRequired = false, Name = @"mMapIcon", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mMapIcon
		{
			get { return _mMapIcon; }
			set { _mMapIcon = value; }
		}
		private int _mGameModID;
		[ProtoMember(4, IsRequired = false, Name = @"mGameModID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mGameModID
		{
			get { return _mGameModID; }
			set { _mGameModID = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}

	[Serializable, ProtoContract(Name = @"Map")]
	public class Map : IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Never replaced; deserialization adds rows to it, so the list reference obtained from
		/// mSzDataList stays the same across reads into this instance.
		/// </summary>
		private readonly System.Collections.Generic.List<MapItem> _mSzDataList = new System.Collections.Generic.List<MapItem>();


		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<MapItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
