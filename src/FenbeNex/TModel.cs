/*
 * Defines ModelItem, a protobuf-net row of three integers and one string numbered 1 to 4, and
 * Model, whose field 1 repeats those rows in the order they appear in the stream.
 */
using System;
using ProtoBuf;

namespace FenbeNex
{
	//拣选游戏模式
	[Serializable, ProtoContract(Name = @"ModelItem")]
	public class ModelItem : IExtensible
	{
		public ModelItem () {}
		
		private int _mID;
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private int _mLocModelNameID;
		[ProtoMember(2, IsRequired = false, Name = @"mLocModelNameID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mLocModelNameID
		{
			get { return _mLocModelNameID; }
			set { _mLocModelNameID = value; }
		}
		/// <summary>
		/// Fields 2 and 3 are independent ints; a value of 0 in either is skipped on write, so
		/// readers see 0 whether it was set or absent.
		/// </summary>
		private int _mLocModelDesID;
		[ProtoMember(3, IsRequired = false, Name = @"mLocModelDesID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mLocModelDesID
		{
			get { return _mLocModelDesID; }
			set { _mLocModelDesID = value; }
		}
		/// <summary>
		/// Kept as string.Empty by default; protobuf-net does not check its content, so any string
		/// is stored and read back as given.
		/// </summary>
		private string _mModelColorBg = string.Empty;
		[ProtoMember(4, IsRequired = false, Name = @"mModelColorBg", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mModelColorBg
		{
			get { return _mModelColorBg; }
			set { _mModelColorBg = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}

	[Serializable, ProtoContract(Name = @"Model")]
	public class Model : IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly list populated by Add on deserialize; merging two streams into one Model
		/// concatenates their rows.
		/// </summary>
		private readonly System.Collections.Generic.List<ModelItem> _mSzDataList = new System.Collections.Generic.List<ModelItem>();


		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<ModelItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		/// <summary>
		/// Returns the lazily created extension that holds unknown fields for this wrapper.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
