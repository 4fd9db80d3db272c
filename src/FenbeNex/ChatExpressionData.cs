/*
 * Defines a protobuf-net row with two optional string members and a wrapper that holds those rows
 * as a repeated sub-message under tag 1. The wrapper is what gets serialized, and each row's
 * unknown fields are kept in its extension object so they round-trip.
 */
namespace FenbeNex
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChatExpressionItem")]
	public class ChatExpressionItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A string, not an int, so tag 1 travels length-delimited. An absent or empty value reads
		/// back as "", and two rows with the same value are both kept.
		/// </summary>
		private string _mExpressionID = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mExpressionID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mExpressionID
		{
			get { return _mExpressionID; }
			set { _mExpressionID = value; }
		}
		private string _mExpressionIcon = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mExpressionIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mExpressionIcon
		{
			get { return _mExpressionIcon; }
			set { _mExpressionIcon = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChatExpression")]
	public class ChatExpression : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A getter-only list that protobuf-net appends to on read. Reusing an instance for a
		/// second read accumulates rows from both payloads.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ChatExpressionItem> _mSzDataList = new System.Collections.Generic.List<ChatExpressionItem>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ChatExpressionItem> mSzDataList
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
