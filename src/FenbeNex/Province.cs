/*
 * Defines ProvinceItem, a protobuf-net row holding two strings as fields 1 and 2, and Province, a
 * wrapper whose field 1 repeats those rows in stream order.
 */
using System;
using ProtoBuf;

namespace FenbeNex
{
	//省份
	[Serializable, ProtoContract(Name = @"ProvinceItem")]
	public class ProvinceItem : IExtensible
	{
		public ProvinceItem () {}
		
		private string _mProvinceEN = string.Empty;
		[ProtoMember(1, IsRequired = false, Name = @"mProvinceEN", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mProvinceEN
		{
			get { return _mProvinceEN; }
			set { _mProvinceEN = value; }
		}
		/// <summary>
		/// Field 2 is optional; when absent from the stream the property keeps its string.Empty
		/// initializer value instead of becoming null.
		/// </summary>
		private string _mProvinceCN = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"mProvinceCN", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mProvinceCN
		{
			get { return _mProvinceCN; }
			set { _mProvinceCN = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}

	[Serializable, ProtoContract(Name = @"Province")]
	public class Province : IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		private readonly System.Collections.Generic.List<ProvinceItem> _mSzDataList = new System.Collections.Generic.List<ProvinceItem>();


		/// <summary>
		/// Only the number 1 goes on the wire; the Name label is for schemas, so renaming this
		/// property keeps stored data readable while renumbering it does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<ProvinceItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
