/*
 * protobuf-net contracts for the reserved word table. ReservedWords holds ReservedWordsItem rows
 * under repeated field 1, and each row is an int id (tag 1) and a word string (tag 2).
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
	/// <summary>
	/// One reserved word that names and chat may not contain.
	/// </summary>
	[Serializable, ProtoContract(Name = @"ReservedWordsItem")]
	public class ReservedWordsItem : IExtensible
	{
		private int _mID = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private string _mWord = "";
		/// <summary>
		/// An empty word equals the DefaultValue, so it is not written and reads back as empty.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"mWord", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mWord
		{
			get { return _mWord; }
			set { _mWord = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// Returns the row's unknown-field store, creating it only when asked to.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Reserved word table: ReservedWordsItem rows under field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"ReservedWords")]
	public class ReservedWords : IExtensible
	{
		/// <summary>
		/// Nothing here removes duplicate words or sorts them, so rows stay in encoded order.
		/// </summary>
		private readonly List<ReservedWordsItem> _mSzDataList = new List<ReservedWordsItem>();
		[ProtoMember(1, Name = @"mSzDataList", DataFormat = DataFormat.Default)]
		public List<ReservedWordsItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
