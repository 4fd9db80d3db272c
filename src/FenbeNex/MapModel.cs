/*
 * Defines two protobuf-net contracts: Model_EventItem, one row of eight integer and four string
 * fields numbered 1 to 12, and Model_Event, whose field 1 repeats those rows. Readers deserialize
 * a Model_Event and walk mSzDataList, with no checks between fields of a row. Both types keep
 * fields with unknown numbers through an IExtensible slot.
 */
using System;
using ProtoBuf;

namespace FenbeNex
{
	[Serializable, ProtoContract(Name = @"Model_EventItem")]
	public class Model_EventItem : IExtensible
	{
		public Model_EventItem () {}
		
		private int _mID;
		/// <summary>
		/// TwosComplement writes the int as a plain varint: 300 becomes the two bytes 0xAC 0x02,
		/// while any negative value such as -1 takes ten bytes because it is sign-extended to 64
		/// bits.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private int _mType;
		/// <summary>
		/// With IsRequired false and a DefaultValue of 0, protobuf-net skips the field when it is
		/// 0, so a reader cannot tell an explicit 0 from an absent field.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"mType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mType
		{
			get { return _mType; }
			set { _mType = value; }
		}
		private int _mScoreValue;
		[ProtoMember(3, IsRequired = false, Name = @"mScoreValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mScoreValue
		{
			get { return _mScoreValue; }
			set { _mScoreValue = value; }
		}
		private int _mName;
		[ProtoMember(4, IsRequired = false, Name = @"mName", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mName
		{
			get { return _mName; }
			set { _mName = value; }
		}
		private int _mHelp;
		[ProtoMember(5, IsRequired = false, Name = @"mHelp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mHelp
		{
			get { return _mHelp; }
			set { _mHelp = value; }
		}
		private int _mCondition1;
		[ProtoMember(6, IsRequired = false, Name = @"mCondition1", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mCondition1
		{
			get { return _mCondition1; }
			set { _mCondition1 = value; }
		}
		private int _mCondition2;
		[ProtoMember(7, IsRequired = false, Name = @"mCondition2", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mCondition2
		{
			get { return _mCondition2; }
			set { _mCondition2 = value; }
		}
		private int _mParticipateHelp;
		[ProtoMember(8, IsRequired = false, Name = @"mParticipateHelp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mParticipateHelp
		{
			get { return _mParticipateHelp; }
			set { _mParticipateHelp = value; }
		}
		/// <summary>
		/// Starts as string.Empty so a row whose stream lacks field 9 reads back an empty string
		/// rather than null; with the DefaultValue of "" an empty value is not written at all.
		/// </summary>
		private string _mMinReward = string.Empty;
		[ProtoMember(9, IsRequired = false, Name = @"mMinReward", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mMinReward
		{
			get { return _mMinReward; }
			set { _mMinReward = value; }
		}
		private string _mMaxReward = string.Empty;
		[ProtoMember(10, IsRequired = false, Name = @"mMaxReward", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mMaxReward
		{
			get { return _mMaxReward; }
			set { _mMaxReward = value; }
		}
		private string _mParticipateReward = string.Empty;
		[ProtoMember(11, IsRequired = false, Name = @"mParticipateReward", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mParticipateReward
		{
			get { return _mParticipateReward; }
			set { _mParticipateReward = value; }
		}
		private string _mActivityIcon = string.Empty;
		[ProtoMember(12, IsRequired = false, Name = @"mActivityIcon", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mActivityIcon
		{
			get { return _mActivityIcon; }
			set { _mActivityIcon = value; }
		}
		/// <summary>
		/// Backing store for IExtensible; Extensible.GetExtensionObject allocates it when it is
		/// missing and createIfMissing is true, and protobuf-net uses it to hold fields whose
		/// numbers this class does not declare.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

	}

	[Serializable, ProtoContract(Name = @"Model_Event")]
	public class Model_Event : IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly and exposed without a setter: protobuf-net fills it by adding decoded rows, so
		/// deserializing into an instance that already has rows appends to them instead of
		/// replacing them.
		/// </summary>
		private readonly System.Collections.Generic.List<Model_EventItem> _mSzDataList = new System.Collections.Generic.List<Model_EventItem>();


		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<Model_EventItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
