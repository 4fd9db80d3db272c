/*
 * Protobuf-net message for one record of a TankSkin list, with 26 optional fields numbered 1 to
 * 26. Each field defaults to zero or an empty string. A value equal to its DefaultValue is left
 * out when written, so an absent field and a default one read back the same. Ints are varints,
 * strings are length-delimited UTF-8, and the single float uses a fixed four bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace FenbeNex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TankSkinItem")]
	public class TankSkinItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Protobuf-net needs this parameterless constructor to build instances while reading. The
		/// field initializers run first and set every default.
		/// </summary>
		public TankSkinItem() {}
		
		/// <summary>
		/// Tag 1 is written as a varint. TwosComplement spends ten bytes on any negative value: -1
		/// takes ten bytes while 5 takes one. Zero equals the default and is not written at all.
		/// </summary>
		private int _mID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		/// <summary>
		/// Starts as string.Empty to match DefaultValue(""), so a record that never carried mName
		/// reads back empty, not null. The setter accepts null, and protobuf-net writes nothing for
		/// a null string.
		/// </summary>
		private string _mName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mName
		{
			get { return _mName; }
			set { _mName = value; }
		}
		private string _mArtName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mArtName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mArtName
		{
			get { return _mArtName; }
			set { _mArtName = value; }
		}
		private string _mUIArtName = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mUIArtName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mUIArtName
		{
			get { return _mUIArtName; }
			set { _mUIArtName = value; }
		}
		/// <summary>
		/// Tag numbers are the identity on the wire. Renaming a property keeps stored data
		/// readable, but changing or reusing a number makes old bytes decode into the wrong field.
		/// </summary>
		private int _mNameLocID;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mNameLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mNameLocID
		{
			get { return _mNameLocID; }
			set { _mNameLocID = value; }
		}
		/// <summary>
		/// IsRequired = false means reading never fails when this tag is missing. The backing field
		/// simply keeps its initializer.
		/// </summary>
		private string _mDes = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mDes
		{
			get { return _mDes; }
			set { _mDes = value; }
		}
		private int _mDesLocID;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mDesLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mDesLocID
		{
			get { return _mDesLocID; }
			set { _mDesLocID = value; }
		}
		private string _mKillUIArtName = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mKillUIArtName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mKillUIArtName
		{
			get { return _mKillUIArtName; }
			set { _mKillUIArtName = value; }
		}
		private string _mMainDisplayID = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mMainDisplayID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mMainDisplayID
		{
			get { return _mMainDisplayID; }
			set { _mMainDisplayID = value; }
		}
		private string _m3DDisplay = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"m3DDisplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m3DDisplay
		{
			get { return _m3DDisplay; }
			set { _m3DDisplay = value; }
		}
		/// <summary>
		/// An int field with the same zero default as the others. A record with mTankID 0 writes no
		/// bytes for it, so 0 can't be told apart from "not set".
		/// </summary>
		private int _mTankID;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mTankID
		{
			get { return _mTankID; }
			set { _mTankID = value; }
		}
		private string _mTankProperty = string.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"mTankProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mTankProperty
		{
			get { return _mTankProperty; }
			set { _mTankProperty = value; }
		}
		private int _mTankChip;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"mTankChip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mTankChip
		{
			get { return _mTankChip; }
			set { _mTankChip = value; }
		}
		private int _mWildHp;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"mWildHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mWildHp
		{
			get { return _mWildHp; }
			set { _mWildHp = value; }
		}
		private string _mAttack = string.Empty;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"mAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mAttack
		{
			get { return _mAttack; }
			set { _mAttack = value; }
		}
		/// <summary>
		/// From tag 16 onward each key takes two bytes instead of one. A key packs the tag and wire
		/// type into a varint, and only tags up to 15 fit in its first byte.
		/// </summary>
		private string _mSuperDamage = string.Empty;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"mSuperDamage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mSuperDamage
		{
			get { return _mSuperDamage; }
			set { _mSuperDamage = value; }
		}
		private string _mSkillName = string.Empty;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"mSkillName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mSkillName
		{
			get { return _mSkillName; }
			set { _mSkillName = value; }
		}
		private string _mSkillDes = string.Empty;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"mSkillDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mSkillDes
		{
			get { return _mSkillDes; }
			set { _mSkillDes = value; }
		}
		/// <summary>
		/// The property name and the proto Name share the same spelling. Schema generation and the
		/// C# side both use it as written, so a change must be made in both places.
		/// </summary>
		private string _mActtackDamageName = string.Empty;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"mActtackDamageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mActtackDamageName
		{
			get { return _mActtackDamageName; }
			set { _mActtackDamageName = value; }
		}
		private string _mSuperDamageName = string.Empty;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"mSuperDamageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mSuperDamageName
		{
			get { return _mSuperDamageName; }
			set { _mSuperDamageName = value; }
		}
		private string _mHpUpProperty = string.Empty;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"mHpUpProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mHpUpProperty
		{
			get { return _mHpUpProperty; }
			set { _mHpUpProperty = value; }
		}
		private string _mAttackUpProperty = string.Empty;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"mAttackUpProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mAttackUpProperty
		{
			get { return _mAttackUpProperty; }
			set { _mAttackUpProperty = value; }
		}
		private string _mSuperUpProperty = string.Empty;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"mSuperUpProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mSuperUpProperty
		{
			get { return _mSuperUpProperty; }
			set { _mSuperUpProperty = value; }
		}
		/// <summary>
		/// The tag 24 and 25 ints follow the same varint rule: small non-negative ids cost one byte
		/// plus the two-byte key.
		/// </summary>
		private int _mAttackSkillID;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"mAttackSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mAttackSkillID
		{
			get { return _mAttackSkillID; }
			set { _mAttackSkillID = value; }
		}
		private int _mSuperSkillID;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"mSuperSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mSuperSkillID
		{
			get { return _mSuperSkillID; }
			set { _mSuperSkillID = value; }
		}
		/// <summary>
		/// Tag 26 is a float written as a fixed four-byte value. Any nonzero mRange costs the key
		/// plus four bytes whatever its size, while 0 equals the default and is left out.
		/// </summary>
		private float _mRange;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"mRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mRange
		{
			get { return _mRange; }
			set { _mRange = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare, so data written with a larger
		/// schema survives reading and rewriting. It is created only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
