/*
 * Defines the protobuf-net message contracts for championship entries and championship awards,
 * each as a row type plus a wrapper that holds a list of those rows under field 1. A serializer
 * writes or reads the wrapper, and every row travels as a length-delimited sub-message inside it.
 * The rows carry no logic: protobuf-net reads and writes the private fields through the
 * properties. The only state beyond plain values is the extension object, which keeps fields this
 * contract does not declare.
 */
namespace FenbeNex
{
	using System;
	using ProtoBuf;
	using System.Collections.Generic;

	/// <summary>
	/// A flat row with sixteen optional members, tags 1 to 16. Because each member has a
	/// DefaultValue and IsRequired = false, protobuf-net skips writing any member still equal to
	/// that default. A row whose ints are all zero and whose strings are all empty therefore
	/// serializes to no bytes apart from any stored extension data.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChampionshipItem")]
	public class ChampionshipItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// TwosComplement writes the int as a plain varint: 0 is skipped as the default, 100 takes
		/// one byte and 300 takes two. A negative value such as -1 is sign-extended and costs ten
		/// bytes.
		/// </summary>
		private int _mID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}

		/// <summary>
		/// Declared as an int, so it travels as a varint under tag 2. Making it a string would
		/// change the wire type, and rows already encoded with the int form would no longer read
		/// into it.
		/// </summary>
		private int _mName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mName
		{
			get { return _mName; }
			set { _mName = value; }
		}
		private int _mSignUpTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mSignUpTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSignUpTime
		{
			get { return _mSignUpTime; }
			set { _mSignUpTime = value; }
		}
		private int _mLimit;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mLimit
		{
			get { return _mLimit; }
			set { _mLimit = value; }
		}
		/// <summary>
		/// String members start as string.Empty, matching their DefaultValue. When tag 5 is absent
		/// on read, the property returns "" rather than null. An empty string is also skipped on
		/// write, so callers cannot tell "absent" from "empty".
		/// </summary>
		private string _mArtID = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mArtID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mArtID
		{
			get { return _mArtID; }
			set { _mArtID = value; }
		}
		private string _mTopAward = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mTopAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mTopAward
		{
			get { return _mTopAward; }
			set { _mTopAward = value; }
		}
		private int _mStartTimeDes;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mStartTimeDes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mStartTimeDes
		{
			get { return _mStartTimeDes; }
			set { _mStartTimeDes = value; }
		}
		private int _mGameDes;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mGameDes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mGameDes
		{
			get { return _mGameDes; }
			set { _mGameDes = value; }
		}
		private int _mSizeID;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"mSizeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSizeID
		{
			get { return _mSizeID; }
			set { _mSizeID = value; }
		}
		private int _mCreateType;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mCreateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mCreateType
		{
			get { return _mCreateType; }
			set { _mCreateType = value; }
		}
		private int _mPreTime;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mPreTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mPreTime
		{
			get { return _mPreTime; }
			set { _mPreTime = value; }
		}
		private string _mCost = string.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mCost
		{
			get { return _mCost; }
			set { _mCost = value; }
		}
		private int _mGameTime;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mGameTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mGameTime
		{
			get { return _mGameTime; }
			set { _mGameTime = value; }
		}
		private int _mFinishTime;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"mFinishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mFinishTime
		{
			get { return _mFinishTime; }
			set { _mFinishTime = value; }
		}
		private string _mBoxID = string.Empty;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"mBoxID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mBoxID
		{
			get { return _mBoxID; }
			set { _mBoxID = value; }
		}
		/// <summary>
		/// Tag 16 is the first tag whose field key needs two bytes: the key (tag &lt;&lt; 3 | wire
		/// type) is 128 or more from tag 16 on. Tags 1 to 15 fit in one byte.
		/// </summary>
		private int _mBoxDes;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"mBoxDes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mBoxDes
		{
			get { return _mBoxDes; }
			set { _mBoxDes = value; }
		}
		/// <summary>
		/// Holds fields that arrive on the wire but are not declared above, so they are written
		/// back out when the same instance is serialized again. It stays null until protobuf-net or
		/// a caller asks for it with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit implementation of IExtensible, reachable only through the interface.
		/// Extensible.GetExtensionObject lazily creates the store in extensionObject when
		/// createIfMissing is true, and returns null when it is false and nothing has been stored.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Championship")]
	public class Championship : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The field is readonly and the property has only a getter, so protobuf-net fills this
		/// list by adding to it instead of replacing it. Deserializing into an instance that
		/// already has rows appends the new ones after them. Rows keep their wire order, and rows
		/// with duplicate mID values are all kept.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ChampionshipItem> _mSzDataList = new System.Collections.Generic.List<ChampionshipItem>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ChampionshipItem> mSzDataList
		{
			get { return _mSzDataList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A three-member row keyed by nothing but its values. Neither mSizeID nor mRank is checked for
	/// uniqueness, and this code does not enforce any link to ChampionshipItem.mSizeID.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChampionshipAwardItem")]
	public class ChampionshipAwardItem : global::ProtoBuf.IExtensible
	{
		private int _mSizeID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mSizeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSizeID
		{
			get { return _mSizeID; }
			set { _mSizeID = value; }
		}
		private int _mRank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mRank
		{
			get { return _mRank; }
			set { _mRank = value; }
		}
		private string _mAward = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mAward
		{
			get { return _mAward; }
			set { _mAward = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Same shape as Championship: one repeated field of ChampionshipAwardItem under tag 1. An
	/// empty list writes nothing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChampionshipAward")]
	public class ChampionshipAward : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<ChampionshipAwardItem> _mSzDataList = new System.Collections.Generic.List<ChampionshipAwardItem>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ChampionshipAwardItem> mSzDataList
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
