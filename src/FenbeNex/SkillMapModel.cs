/*
 * Defines SeasonPointlevelItem, a protobuf-net row of four integers and two strings numbered 1 to
 * 6, and SeasonPointlevel, whose field 1 repeats those rows. The strings sit at numbers 3 and 4
 * between the integers; protobuf-net reads fields by number, not by declaration position, and zero
 * or empty values are left out of the output.
 */
using System;
using ProtoBuf;
//段位表

namespace FenbeNex
{
	[Serializable, ProtoContract(Name = @"SeasonPointlevelItem")]
	public class SeasonPointlevelItem : IExtensible
	{
		public SeasonPointlevelItem () {}
		
		private int _mSeasonPointLevel;
		/// <summary>
		/// Encoded as a plain varint because of TwosComplement: 1 takes one byte, 150 takes two
		/// (0x96 0x01), and a negative level would take ten.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"mSeasonPointLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mSeasonPointLevel
		{
			get { return _mSeasonPointLevel; }
			set { _mSeasonPointLevel = value; }
		}
		private int _mSeasonPointNum;
		/// <summary>
		/// A zero count matches the DefaultValue and is left out of the output, so on read it looks
		/// the same as a missing field.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"mSeasonPointNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mSeasonPointNum
		{
			get { return _mSeasonPointNum; }
			set { _mSeasonPointNum = value; }
		}
		private string _mSeasonReward = string.Empty;
		[ProtoMember(3, IsRequired = false, Name = @"mSeasonReward", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mSeasonReward
		{
			get { return _mSeasonReward; }
			set { _mSeasonReward = value; }
		}
		private string _mSeasonIcon = string.Empty;
		[ProtoMember(4, IsRequired = false, Name = @"mSeasonIcon", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mSeasonIcon
		{
			get { return _mSeasonIcon; }
			set { _mSeasonIcon = value; }
		}
		private int _mStarLevel;
		[ProtoMember(5, IsRequired = false, Name = @"mStarLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mStarLevel
		{
			get { return _mStarLevel; }
			set { _mStarLevel = value; }
		}
		private int _mSeasonLevelNameLoc;
		[ProtoMember(6, IsRequired = false, Name = @"mSeasonLevelNameLoc", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mSeasonLevelNameLoc
		{
			get { return _mSeasonLevelNameLoc; }
			set { _mSeasonLevelNameLoc = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}

	[Serializable, ProtoContract(Name = @"SeasonPointlevel")]
	public class SeasonPointlevel : IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Get-only list filled by Add during deserialization; merging a second stream into the
		/// same instance appends its rows after the existing ones.
		/// </summary>
		private readonly System.Collections.Generic.List<SeasonPointlevelItem> _mSzDataList = new System.Collections.Generic.List<SeasonPointlevelItem>();


		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<SeasonPointlevelItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		/// <summary>
		/// Lazily allocates the extension slot that stores unrecognised fields, letting this
		/// wrapper pass them through when reserialized.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
