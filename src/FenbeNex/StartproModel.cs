/*
 * Defines GameColumnItem, a protobuf-net row of six integers and one string numbered 1 to 7, and
 * GameColumn, whose field 1 repeats those rows. A reader deserializes GameColumn and walks
 * mSzDataList; zero and empty values are not written, and an absent field leaves the property at 0
 * or string.Empty.
 */
using System;
using ProtoBuf;

namespace FenbeNex
{
	//拣选游戏栏目表
	[Serializable, ProtoContract(Name = @"GameColumnItem")]
	public class GameColumnItem : IExtensible
	{
		/// <summary>
		/// The empty parameterless constructor lets protobuf-net instantiate rows before it assigns
		/// the decoded fields.
		/// </summary>
		public GameColumnItem () {}
		
		private int _mID;
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private int _mOpenConditions;
		[ProtoMember(2, IsRequired = false, Name = @"mOpenConditions", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mOpenConditions
		{
			get { return _mOpenConditions; }
			set { _mOpenConditions = value; }
		}
		/// <summary>
		/// Starts as string.Empty, so a row read from a stream without field 3 has an empty string
		/// here, not null.
		/// </summary>
		private string _mRandomModel = string.Empty;
		[ProtoMember(3, IsRequired = false, Name = @"mRandomModel", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mRandomModel
		{
			get { return _mRandomModel; }
			set { _mRandomModel = value; }
		}
		/// <summary>
		/// TwosComplement keeps negative values legal but costly: -1 is written as ten bytes,
		/// whereas 1000 takes two (0xE8 0x07).
		/// </summary>
		private int _mGoldLimit;
		[ProtoMember(4, IsRequired = false, Name = @"mGoldLimit", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mGoldLimit
		{
			get { return _mGoldLimit; }
			set { _mGoldLimit = value; }
		}
		private int _mReSetTime;
		[ProtoMember(5, IsRequired = false, Name = @"mReSetTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mReSetTime
		{
			get { return _mReSetTime; }
			set { _mReSetTime = value; }
		}
		private int _mReSetGoldReWard;
		[ProtoMember(6, IsRequired = false, Name = @"mReSetGoldReWard", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mReSetGoldReWard
		{
			get { return _mReSetGoldReWard; }
			set { _mReSetGoldReWard = value; }
		}
		private int _mFirstWinReWard;
		[ProtoMember(7, IsRequired = false, Name = @"mFirstWinReWard", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mFirstWinReWard
		{
			get { return _mFirstWinReWard; }
			set { _mFirstWinReWard = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}

	[Serializable, ProtoContract(Name = @"GameColumn")]
	public class GameColumn : IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly with no setter: protobuf-net adds each decoded GameColumnItem to this list, so
		/// rows stay in stream order and deserializing into a used instance appends.
		/// </summary>
		private readonly System.Collections.Generic.List<GameColumnItem> _mSzDataList = new System.Collections.Generic.List<GameColumnItem>();


		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<GameColumnItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		/// <summary>
		/// Explicit IExtensible implementation; the slot it fills holds fields this class does not
		/// declare, so they survive a read-write cycle.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
