/*
 * Describes skill table data as protobuf-net messages. Skill is a container whose tag 1 repeats
 * SkillItem rows, and each SkillItem carries thirty-one optional fields numbered 1 to 31. Integers
 * are written as varints, the two range values as fixed four-byte floats, and the rest as
 * length-prefixed strings. A field equal to its declared default (0, 0f or empty text) is left out
 * when writing and comes back as that default when reading. Unknown tags met while reading are
 * held in each object's extension store and written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillItem")]
    public class SkillItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Defaults to 0 like every int here. Rows whose ID is 0 carry no ID bytes at all, so
        /// anything keyed on mID sees them as 0.
        /// </summary>
        private int _mID = default(int);

        /// <summary>
        /// Only the tag number reaches the wire; Name matters only for the contract description.
        /// Renaming the property keeps old data readable, but renumbering a tag or swapping two
        /// tags makes old payloads land in the wrong fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        private string _mSkillName = "";

        /// <summary>
        /// Strings use wire type 2. For example, "abc" in tag 2 is written as key 0x12, length
        /// 0x03, then the three UTF-8 bytes, five bytes in all. An empty name is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mSkillName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mSkillName
        {
            get { return _mSkillName; }
            set { _mSkillName = value; }
        }
        private int _mSkillType = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mSkillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mSkillType
        {
            get { return _mSkillType; }
            set { _mSkillType = value; }
        }
        private int _mUseType = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mUseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mUseType
        {
            get { return _mUseType; }
            set { _mUseType = value; }
        }
        private string _mSkillEffect1 = "";

        /// <summary>
        /// Tags 5 to 8 hold four separate strings. Each is written only when non-empty, so any
        /// subset may be present in a row, and the class sets no link between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mSkillEffect1", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mSkillEffect1
        {
            get { return _mSkillEffect1; }
            set { _mSkillEffect1 = value; }
        }
        private string _mSkillEffect2 = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mSkillEffect2", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mSkillEffect2
        {
            get { return _mSkillEffect2; }
            set { _mSkillEffect2 = value; }
        }
        private string _mSkillEffect3 = "";

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mSkillEffect3", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mSkillEffect3
        {
            get { return _mSkillEffect3; }
            set { _mSkillEffect3 = value; }
        }
        private string _mSkillEffect4 = "";

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mSkillEffect4", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mSkillEffect4
        {
            get { return _mSkillEffect4; }
            set { _mSkillEffect4 = value; }
        }
        private int _mNameLocID = default(int);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"mNameLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mNameLocID
        {
            get { return _mNameLocID; }
            set { _mNameLocID = value; }
        }
        private int _mDesLocID = default(int);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mDesLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mDesLocID
        {
            get { return _mDesLocID; }
            set { _mDesLocID = value; }
        }
        private string _mSkillDrive = "";

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mSkillDrive", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mSkillDrive
        {
            get { return _mSkillDrive; }
            set { _mSkillDrive = value; }
        }
        private int _mSkillItemID = default(int);

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mSkillItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mSkillItemID
        {
            get { return _mSkillItemID; }
            set { _mSkillItemID = value; }
        }
        private string _mSkillSound = "";

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mSkillSound", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mSkillSound
        {
            get { return _mSkillSound; }
            set { _mSkillSound = value; }
        }
        private int _mSkillUseID = default(int);

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"mSkillUseID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mSkillUseID
        {
            get { return _mSkillUseID; }
            set { _mSkillUseID = value; }
        }
        /// <summary>
        /// Kept as a full int rather than a bool, so values other than 0 and 1 round-trip
        /// unchanged; only 0 is left off the wire.
        /// </summary>
        private int _mIsDisappear = default(int);

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"mIsDisappear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mIsDisappear
        {
            get { return _mIsDisappear; }
            set { _mIsDisappear = value; }
        }
        private int _mUseSkill = default(int);

        /// <summary>
        /// From tag 16 onward the key no longer fits in one byte. (16 &lt;&lt; 3) | 0 = 128 is
        /// written as 0x80 0x01, so every present field from here costs one extra key byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"mUseSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mUseSkill
        {
            get { return _mUseSkill; }
            set { _mUseSkill = value; }
        }
        private int _mCDTime = default(int);

        /// <summary>
        /// Plain varint like the other ints. A value of 0 is indistinguishable from an unset field
        /// after a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"mCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mCDTime
        {
            get { return _mCDTime; }
            set { _mCDTime = value; }
        }
        private float _mDamageRange = default(float);

        /// <summary>
        /// FixedSize writes the float as four little-endian bytes with wire type 5. The key (18
        /// &lt;&lt; 3) | 5 = 149 becomes 0x95 0x01, so a non-zero value always costs six bytes. A
        /// value of 0f equals the default and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"mDamageRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
        public float mDamageRange
        {
            get { return _mDamageRange; }
            set { _mDamageRange = value; }
        }
        private float _mAttackRange = default(float);

        /// <summary>
        /// Same fixed four-byte encoding as mDamageRange, under key 0x9D 0x01, from (19 &lt;&lt; 3)
        /// | 5 = 157.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"mAttackRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
        public float mAttackRange
        {
            get { return _mAttackRange; }
            set { _mAttackRange = value; }
        }
        private int _mDisablePreEffect = default(int);

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"mDisablePreEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mDisablePreEffect
        {
            get { return _mDisablePreEffect; }
            set { _mDisablePreEffect = value; }
        }
        private string _mPreEffect = "";

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"mPreEffect", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mPreEffect
        {
            get { return _mPreEffect; }
            set { _mPreEffect = value; }
        }
        private int _mIsWarn = default(int);

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"mIsWarn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mIsWarn
        {
            get { return _mIsWarn; }
            set { _mIsWarn = value; }
        }
        private int _mIsNormalAtt = default(int);

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"mIsNormalAtt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mIsNormalAtt
        {
            get { return _mIsNormalAtt; }
            set { _mIsNormalAtt = value; }
        }
        private int _mHelpLineType = default(int);

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"mHelpLineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mHelpLineType
        {
            get { return _mHelpLineType; }
            set { _mHelpLineType = value; }
        }
        private string _mSkillShowType = "";

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"mSkillShowType", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mSkillShowType
        {
            get { return _mSkillShowType; }
            set { _mSkillShowType = value; }
        }
        private int _mEntityID = default(int);

        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"mEntityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mEntityID
        {
            get { return _mEntityID; }
            set { _mEntityID = value; }
        }
        private string _mBuffID = "";

        /// <summary>
        /// Kept as a string, unlike the int mBulletID at tag 28. This class does no parsing of it,
        /// so any structure in the text is only read by whatever consumes it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"mBuffID", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mBuffID
        {
            get { return _mBuffID; }
            set { _mBuffID = value; }
        }
        private int _mBulletID = default(int);

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"mBulletID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mBulletID
        {
            get { return _mBulletID; }
            set { _mBulletID = value; }
        }
        private int _mSkillContinuousTime = default(int);

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"mSkillContinuousTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mSkillContinuousTime
        {
            get { return _mSkillContinuousTime; }
            set { _mSkillContinuousTime = value; }
        }
        private string _mSkillSound2 = "";

        /// <summary>
        /// A separate field from mSkillSound at tag 13. Both are independent strings and either may
        /// be empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"mSkillSound2", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mSkillSound2
        {
            get { return _mSkillSound2; }
            set { _mSkillSound2 = value; }
        }
        private int _mEnergyPoint = default(int);

        /// <summary>
        /// Tag 31 is the highest in SkillItem. Its key, (31 &lt;&lt; 3) = 248, is written as 0xF8
        /// 0x01. An added field must take an unused tag so older payloads still map correctly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"mEnergyPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mEnergyPoint
        {
            get { return _mEnergyPoint; }
            set { _mEnergyPoint = value; }
        }
        /// <summary>
        /// Holds tags this class does not declare, created only on demand. This lets a payload from
        /// a wider schema pass through a read and write without losing fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Skill")]
    public class Skill : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list of SkillItem rows, readonly and never null. Deserialization appends through the
        /// getter, so merging twice into one instance duplicates rows.
        /// </summary>
        private readonly List<SkillItem> _mSzDataList = new List<SkillItem>();
        /// <summary>
        /// Each SkillItem is written under key 0x0A as a length-prefixed embedded message, in list
        /// order. An empty list produces no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SkillItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
