/*
 * Declares the protobuf-net contracts for a buff table. BuffItem holds one row of 31 optional
 * fields, and Buff wraps a repeated list of those rows under tag 1. Reading a Buff decodes each
 * tag-1 entry as a BuffItem and adds it to mSzDataList, so a caller reads a whole table from one
 * stream and then walks the list. Neither class holds logic; values pass through plain properties,
 * and the field numbers, not the property names, decide where each value sits on the wire. Unknown
 * fields met while reading are kept in each object's extension store so they can be written back
 * out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace FenbeNex {

    /// <summary>
    /// One row of the buff table; every member is optional, so a row may carry any subset of tags 1
    /// to 31, and a missing tag leaves the property at its initial value, 0 for ints and an empty
    /// string for strings.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuffItem")]
    public class BuffItem : IExtensible
    {
        /// <summary>
        /// The serializer uses this parameterless constructor to create each row before filling it
        /// from the stream.
        /// </summary>
        public BuffItem() {}
        
        /// <summary>
        /// Tag 1 is a varint (TwosComplement), so its key is the single byte 0x08 and a value of
        /// 300 takes two bytes, 0xAC 0x02; a negative value is sign-extended to 64 bits and takes
        /// ten bytes.
        /// </summary>
        private int _mID;
        /// <summary>
        /// DefaultValue(0) makes protobuf-net skip writing the field when it equals 0, so a zero id
        /// and an absent id read back the same.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// Strings start as string.Empty rather than null, matching DefaultValue(""), so an empty
        /// string is omitted on write and an unread field still yields an empty string to callers.
        /// </summary>
        private string _mName = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"mName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mName
        {
            get { return _mName; }
            set { _mName = value; }
        }

        private string _mTime = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"mTime", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mTime
        {
            get { return _mTime; }
            set { _mTime = value; }
        }

        /// <summary>
        /// Like the other int members, this is stored as a varint with no range check; any int
        /// value written here reads back unchanged.
        /// </summary>
        private int _mCanClientVisible;
        [ProtoMember(4, IsRequired = false, Name=@"mCanClientVisible", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mCanClientVisible
        {
            get { return _mCanClientVisible; }
            set { _mCanClientVisible = value; }
        }

        /// <summary>
        /// The numbered groups InitEffect, NormalEffect, StateCondition and SpecialEffect, each 1
        /// to 4, are separate tags 5 through 20 rather than a repeated field, so a row holds at
        /// most four of each and a fifth would need a new tag.
        /// </summary>
        private string _mInitEffect1 = string.Empty;
        [ProtoMember(5, IsRequired = false, Name=@"mInitEffect1", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mInitEffect1
        {
            get { return _mInitEffect1; }
            set { _mInitEffect1 = value; }
        }

        private string _mInitEffect2 = string.Empty;
        [ProtoMember(6, IsRequired = false, Name=@"mInitEffect2", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mInitEffect2
        {
            get { return _mInitEffect2; }
            set { _mInitEffect2 = value; }
        }

        private string _mInitEffect3 = string.Empty;
        [ProtoMember(7, IsRequired = false, Name=@"mInitEffect3", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mInitEffect3
        {
            get { return _mInitEffect3; }
            set { _mInitEffect3 = value; }
        }

        private string _mInitEffect4 = string.Empty;
        [ProtoMember(8, IsRequired = false, Name=@"mInitEffect4", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mInitEffect4
        {
            get { return _mInitEffect4; }
            set { _mInitEffect4 = value; }
        }

        private string _mNormalEffect1 = string.Empty;
        [ProtoMember(9, IsRequired = false, Name=@"mNormalEffect1", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mNormalEffect1
        {
            get { return _mNormalEffect1; }
            set { _mNormalEffect1 = value; }
        }

        private string _mNormalEffect2 = string.Empty;
        [ProtoMember(10, IsRequired = false, Name=@"mNormalEffect2", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mNormalEffect2
        {
            get { return _mNormalEffect2; }
            set { _mNormalEffect2 = value; }
        }

        private string _mNormalEffect3 = string.Empty;
        [ProtoMember(11, IsRequired = false, Name=@"mNormalEffect3", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mNormalEffect3
        {
            get { return _mNormalEffect3; }
            set { _mNormalEffect3 = value; }
        }

        private string _mNormalEffect4 = string.Empty;
        [ProtoMember(12, IsRequired = false, Name=@"mNormalEffect4", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mNormalEffect4
        {
            get { return _mNormalEffect4; }
            set { _mNormalEffect4 = value; }
        }

        private string _mStateCondition1 = string.Empty;
        [ProtoMember(13, IsRequired = false, Name=@"mStateCondition1", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mStateCondition1
        {
            get { return _mStateCondition1; }
            set { _mStateCondition1 = value; }
        }

        private string _mStateCondition2 = string.Empty;
        [ProtoMember(14, IsRequired = false, Name=@"mStateCondition2", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mStateCondition2
        {
            get { return _mStateCondition2; }
            set { _mStateCondition2 = value; }
        }

        private string _mStateCondition3 = string.Empty;
        [ProtoMember(15, IsRequired = false, Name=@"mStateCondition3", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mStateCondition3
        {
            get { return _mStateCondition3; }
            set { _mStateCondition3 = value; }
        }

        private string _mStateCondition4 = string.Empty;
        /// <summary>
        /// Tags 1 to 15 fit in a one-byte key, but from tag 16 on the key needs two bytes (16
        /// &lt;&lt; 3 | 2 = 130, above 127), so each string from here to tag 31 costs one extra
        /// byte when written.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name=@"mStateCondition4", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mStateCondition4
        {
            get { return _mStateCondition4; }
            set { _mStateCondition4 = value; }
        }

        private string _mSpecialEffect1 = string.Empty;
        [ProtoMember(17, IsRequired = false, Name=@"mSpecialEffect1", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mSpecialEffect1
        {
            get { return _mSpecialEffect1; }
            set { _mSpecialEffect1 = value; }
        }

        private string _mSpecialEffect2 = string.Empty;
        [ProtoMember(18, IsRequired = false, Name=@"mSpecialEffect2", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mSpecialEffect2
        {
            get { return _mSpecialEffect2; }
            set { _mSpecialEffect2 = value; }
        }

        private string _mSpecialEffect3 = string.Empty;
        [ProtoMember(19, IsRequired = false, Name=@"mSpecialEffect3", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mSpecialEffect3
        {
            get { return _mSpecialEffect3; }
            set { _mSpecialEffect3 = value; }
        }

        private string _mSpecialEffect4 = string.Empty;
        [ProtoMember(20, IsRequired = false, Name=@"mSpecialEffect4", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mSpecialEffect4
        {
            get { return _mSpecialEffect4; }
            set { _mSpecialEffect4 = value; }
        }

        private string _mEffectShow = string.Empty;
        [ProtoMember(21, IsRequired = false, Name=@"mEffectShow", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mEffectShow
        {
            get { return _mEffectShow; }
            set { _mEffectShow = value; }
        }

        private string _mStartEffect = string.Empty;
        [ProtoMember(22, IsRequired = false, Name=@"mStartEffect", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mStartEffect
        {
            get { return _mStartEffect; }
            set { _mStartEffect = value; }
        }

        private string _mEndEffect = string.Empty;
        [ProtoMember(23, IsRequired = false, Name=@"mEndEffect", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mEndEffect
        {
            get { return _mEndEffect; }
            set { _mEndEffect = value; }
        }

        private string _mMiniIcon = string.Empty;
        [ProtoMember(24, IsRequired = false, Name=@"mMiniIcon", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mMiniIcon
        {
            get { return _mMiniIcon; }
            set { _mMiniIcon = value; }
        }

        private int _mEffectShowPos;
        [ProtoMember(25, IsRequired = false, Name=@"mEffectShowPos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mEffectShowPos
        {
            get { return _mEffectShowPos; }
            set { _mEffectShowPos = value; }
        }

        private int _mEffectShowLoID;
        [ProtoMember(26, IsRequired = false, Name=@"mEffectShowLoID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mEffectShowLoID
        {
            get { return _mEffectShowLoID; }
            set { _mEffectShowLoID = value; }
        }

        private int _isEffectShow;
        [ProtoMember(27, IsRequired = false, Name=@"isEffectShow", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int isEffectShow
        {
            get { return _isEffectShow; }
            set { _isEffectShow = value; }
        }

        private string _mBuffSound = string.Empty;
        [ProtoMember(28, IsRequired = false, Name=@"mBuffSound", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mBuffSound
        {
            get { return _mBuffSound; }
            set { _mBuffSound = value; }
        }

        private int _mEffectType;
        [ProtoMember(29, IsRequired = false, Name=@"mEffectType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mEffectType
        {
            get { return _mEffectType; }
            set { _mEffectType = value; }
        }

        private string _mSpecialState = string.Empty;
        [ProtoMember(30, IsRequired = false, Name=@"mSpecialState", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mSpecialState
        {
            get { return _mSpecialState; }
            set { _mSpecialState = value; }
        }

        /// <summary>
        /// Tag 31 is the highest number in BuffItem; a new member needs an unused number such as
        /// 32, since reusing one would make stored data land in the wrong property.
        /// </summary>
        private int _mIntervalTime;
        [ProtoMember(31, IsRequired = false, Name=@"mIntervalTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mIntervalTime
        {
            get { return _mIntervalTime; }
            set { _mIntervalTime = value; }
        }
        /// <summary>
        /// Stays unset until something must be stored; protobuf-net puts any field numbers not
        /// declared above into it while reading, so they survive a read-write round trip.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference and not
        /// as a public member of BuffItem.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The table container; its only member is the repeated tag 1, and each element is written as a
    /// length-delimited BuffItem with the key byte 0x0A.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Buff")]
    public class Buff : IExtensible
    {
        public Buff() {}

        /// <summary>
        /// Readonly with a getter only, so deserialization adds rows to this existing list instead
        /// of replacing it; merging a second stream into the same Buff appends its rows after the
        /// ones already present, and an empty list writes no bytes.
        /// </summary>
        private readonly List<BuffItem> _mSzDataList = new List<BuffItem>();
        [ProtoMember(1, Name=@"mSzDataList", DataFormat = DataFormat.Default)]
        public List<BuffItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        /// <summary>
        /// Holds unknown fields found at the table level, separate from the ones each row keeps.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
