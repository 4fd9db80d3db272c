/*
 * Declares the protobuf-net contract for a shop table. ShopItem describes one row with ten
 * optional fields: eight varint ints and two strings. Shop collects rows in a repeated tag-1 list,
 * and deserialization appends to that list. Each class keeps unknown fields so they survive a
 * round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace FenbeNex {

    /// <summary>
    /// One shop row; a field equal to its default (0 or empty string) is skipped on write, so a row
    /// with only mID set to 5 encodes as the two bytes 0x08 0x05.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ShopItem")]
    public class ShopItem : IExtensible
    {
        public ShopItem() {}
        
        private int _mID;
        [ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        private int _mItemID;
        [ProtoMember(2, IsRequired = false, Name=@"mItemID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mItemID
        {
            get { return _mItemID; }
            set { _mItemID = value; }
        }

        /// <summary>
        /// Varint-encoded with no range check; a negative count round-trips but costs ten bytes on
        /// the wire.
        /// </summary>
        private int _mCount;
        [ProtoMember(3, IsRequired = false, Name=@"mCount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mCount
        {
            get { return _mCount; }
            set { _mCount = value; }
        }

        private int _mItemType;
        [ProtoMember(4, IsRequired = false, Name=@"mItemType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mItemType
        {
            get { return _mItemType; }
            set { _mItemType = value; }
        }

        private int _mIsGive;
        [ProtoMember(5, IsRequired = false, Name=@"mIsGive", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mIsGive
        {
            get { return _mIsGive; }
            set { _mIsGive = value; }
        }

        private int _mSrcDes;
        [ProtoMember(6, IsRequired = false, Name=@"mSrcDes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mSrcDes
        {
            get { return _mSrcDes; }
            set { _mSrcDes = value; }
        }

        private int _mSrcDetailDes;
        [ProtoMember(7, IsRequired = false, Name=@"mSrcDetailDes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mSrcDetailDes
        {
            get { return _mSrcDetailDes; }
            set { _mSrcDetailDes = value; }
        }

        /// <summary>
        /// mShopCost and mChestDetail are stored as opaque strings, and the serializer checks
        /// nothing about their contents.
        /// </summary>
        private string _mShopCost = string.Empty;
        [ProtoMember(8, IsRequired = false, Name=@"mShopCost", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mShopCost
        {
            get { return _mShopCost; }
            set { _mShopCost = value; }
        }

        private int _mUnLockTime;
        [ProtoMember(9, IsRequired = false, Name=@"mUnLockTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mUnLockTime
        {
            get { return _mUnLockTime; }
            set { _mUnLockTime = value; }
        }

        private string _mChestDetail = string.Empty;
        [ProtoMember(10, IsRequired = false, Name=@"mChestDetail", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mChestDetail
        {
            get { return _mChestDetail; }
            set { _mChestDetail = value; }
        }
        /// <summary>
        /// Collects undeclared fields met while reading a ShopItem so they are written back out.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The shop table; its only content is the list of ShopItem rows under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Shop")]
    public class Shop : IExtensible
    {
        public Shop() {}

        /// <summary>
        /// A readonly list exposed without a setter; callers add or remove rows on this instance,
        /// and the serializer appends to it when reading.
        /// </summary>
        private readonly List<ShopItem> _mSzDataList = new List<ShopItem>();
        [ProtoMember(1, Name=@"mSzDataList", DataFormat = DataFormat.Default)]
        public List<ShopItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
