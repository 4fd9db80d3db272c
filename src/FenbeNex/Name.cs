/*
 * Defines NameItem, a protobuf-net row of two string fields numbered 1 and 2, and Name, whose
 * field 1 repeats those rows; unknown fields on either type are kept through the IExtensible slot.
 */
using System;
using ProtoBuf;

namespace FenbeNex
{
	//姓名
	[Serializable, ProtoContract(Name = @"NameItem")]
	public class NameItem : IExtensible
	{
		/// <summary>
		/// protobuf-net builds each row through this parameterless constructor, so the string.Empty
		/// initializers run before any field from the stream is applied.
		/// </summary>
		public NameItem () {}
		
		private string _mName1 = string.Empty;
		[ProtoMember(1, IsRequired = false, Name = @"mName1", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mName1
		{
			get { return _mName1; }
			set { _mName1 = value; }
		}
		/// <summary>
		/// An empty mName2 is not written, since it equals the DefaultValue of ""; it still reads
		/// back as empty through the initializer.
		/// </summary>
		private string _mName2 = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"mName2", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mName2
		{
			get { return _mName2; }
			set { _mName2 = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}

	[Serializable, ProtoContract(Name = @"Name")]
	public class Name : IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		private readonly System.Collections.Generic.List<NameItem> _mSzDataList = new System.Collections.Generic.List<NameItem>();


		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<NameItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
