/*
 * Declares the protobuf-net contract for a store table. StoreItem holds one row of eleven optional
 * fields, and Store gathers rows in a repeated tag-1 list that is filled by appending during
 * deserialization. Unlike the other row types, StoreItem's id is a string, and it carries a float
 * price written as a fixed four-byte value instead of a varint. Each class keeps unknown fields so
 * they survive a read-write cycle.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace FenbeNex {

    [Serializable, ProtoContract(Name = @"StoreItem")]
    public class StoreItem : IExtensible
    {
        public StoreItem() {}
        
        /// <summary>
        /// mID is a string, so tag 1 is length-delimited with key 0x0A and an empty id is skipped
        /// on write; "007" and "7" are distinct values.
        /// </summary>
        private string _mID = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        private int _mNameLocID;
        [ProtoMember(2, IsRequired = false, Name=@"mNameLocID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mNameLocID
        {
            get { return _mNameLocID; }
            set { _mNameLocID = value; }
        }

        private int _mValue;
        [ProtoMember(3, IsRequired = false, Name=@"mValue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mValue
        {
            get { return _mValue; }
            set { _mValue = value; }
        }

        private string _mIcon = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"mIcon", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mIcon
        {
            get { return _mIcon; }
            set { _mIcon = value; }
        }

        private int _mDesLocID;
        [ProtoMember(5, IsRequired = false, Name=@"mDesLocID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mDesLocID
        {
            get { return _mDesLocID; }
            set { _mDesLocID = value; }
        }

        /// <summary>
        /// The two platform item ids are independent strings; either may be empty, and an empty one
        /// is not written.
        /// </summary>
        private string _mIOSItemID = string.Empty;
        [ProtoMember(6, IsRequired = false, Name=@"mIOSItemID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mIOSItemID
        {
            get { return _mIOSItemID; }
            set { _mIOSItemID = value; }
        }

        private string _mGoogleItemID = string.Empty;
        [ProtoMember(7, IsRequired = false, Name=@"mGoogleItemID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mGoogleItemID
        {
            get { return _mGoogleItemID; }
            set { _mGoogleItemID = value; }
        }

        /// <summary>
        /// FixedSize writes the float as fixed32: key 0x45 (8 &lt;&lt; 3 | 5) followed by exactly
        /// four bytes whatever the value, while 0 equals the default and is omitted. A price such
        /// as 1.99 is stored as the nearest binary float, not exactly.
        /// </summary>
        private float _mPrice;
        [ProtoMember(8, IsRequired = false, Name=@"mPrice", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float mPrice
        {
            get { return _mPrice; }
            set { _mPrice = value; }
        }

        private int _mType;
        [ProtoMember(9, IsRequired = false, Name=@"mType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mType
        {
            get { return _mType; }
            set { _mType = value; }
        }

        private string _mGiftDisplay = string.Empty;
        [ProtoMember(10, IsRequired = false, Name=@"mGiftDisplay", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mGiftDisplay
        {
            get { return _mGiftDisplay; }
            set { _mGiftDisplay = value; }
        }

        /// <summary>
        /// A plain varint int; no check ties it to mGiftDisplay or to any other field.
        /// </summary>
        private int _mGiftMultiple;
        [ProtoMember(11, IsRequired = false, Name=@"mGiftMultiple", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mGiftMultiple
        {
            get { return _mGiftMultiple; }
            set { _mGiftMultiple = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The store table, holding StoreItem rows as repeated tag 1 in list order.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Store")]
    public class Store : IExtensible
    {
        public Store() {}

        /// <summary>
        /// Get-only and readonly, so reading into an existing Store adds to its rows rather than
        /// replacing them.
        /// </summary>
        private readonly List<StoreItem> _mSzDataList = new List<StoreItem>();
        [ProtoMember(1, Name=@"mSzDataList", DataFormat = DataFormat.Default)]
        public List<StoreItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
