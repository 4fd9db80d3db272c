/*
 * Holds two sound tables as protobuf-net messages. GuideSound repeats GuideSoundItem rows under
 * tag 1, each with an int ID, an int audio ID, a text description and a float time. Sound repeats
 * SoundItem rows, each pairing an int ID with a string value. Each class is its own message type,
 * so tag numbers reused across them never clash. Fields at their default are skipped on write and
 * restored to that default on read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuideSoundItem")]
    public class GuideSoundItem : global::ProtoBuf.IExtensible
    {
        private int _mID = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }
        private int _mAudioID = default(int);

        /// <summary>
        /// A varint like mID at tag 1. The two ints are stored independently, and a value of 0 in
        /// either is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mAudioID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mAudioID
        {
            get { return _mAudioID; }
            set { _mAudioID = value; }
        }
        private string _mAudioDes = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mAudioDes", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mAudioDes
        {
            get { return _mAudioDes; }
            set { _mAudioDes = value; }
        }
        private float _mAudioTime = default(float);

        /// <summary>
        /// Fixed four-byte float under key (4 &lt;&lt; 3) | 5 = 37, or 0x25, so a non-zero time
        /// costs five bytes. A time of 0f is omitted and reads back as 0f.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mAudioTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
        public float mAudioTime
        {
            get { return _mAudioTime; }
            set { _mAudioTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuideSound")]
    public class GuideSound : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and never null. Rows are added through the getter during deserialization, so
        /// merging into a filled instance appends after the existing rows.
        /// </summary>
        private readonly List<GuideSoundItem> _mSzDataList = new List<GuideSoundItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuideSoundItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SoundItem")]
    public class SoundItem : global::ProtoBuf.IExtensible
    {
        private int _mID = default(int);

        /// <summary>
        /// Tag 1 again, with the same key byte 0x08 as GuideSoundItem.mID. Each class is decoded
        /// with its own contract, so the two never collide.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        private string _mValue = "";

        /// <summary>
        /// Free text with no parsing here. Empty text is not written and reads back as empty rather
        /// than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mValue", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mValue
        {
            get { return _mValue; }
            set { _mValue = value; }
        }
        /// <summary>
        /// Unknown tags found while reading a SoundItem are kept here and re-emitted on write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Sound")]
    public class Sound : global::ProtoBuf.IExtensible
    {
        private readonly List<SoundItem> _mSzDataList = new List<SoundItem>();
        /// <summary>
        /// Each SoundItem is written under key 0x0A with its length. An empty table serializes to
        /// zero bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SoundItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
