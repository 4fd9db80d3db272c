/*
 * Protobuf-net message with one repeated field, number 1, holding HeadPortraitItem entries in
 * stream order; fields with numbers it does not declare are kept in its extension slot so they
 * survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
	[Serializable, ProtoContract(Name = @"HeadPortrait")]
	public class HeadPortrait : IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		private readonly List<FenbeNex.HeadPortraitItem> _mSzDataList = new List<FenbeNex.HeadPortraitItem>();
		[ProtoMember(1, Name = @"mSzDataList", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<FenbeNex.HeadPortraitItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		#region IExtensible
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
