/*
 * Maps scene table data onto protobuf-net message contracts. SceneElement and SceneEntity are
 * containers whose only member, tag 1, is a repeated list of rows. SceneEntityItem is one such
 * row, with thirteen optional int and string fields numbered 1 to 13. Serializing a container
 * writes each row as an embedded message in list order, and deserializing adds the rows back
 * through the list getter. Each row and container keeps any unknown tags it met while reading in
 * its own extension object, so data with extra fields survives a read and write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SceneElement")]
    public class SceneElement : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created here, so the list is never null and cannot be swapped. protobuf-net
        /// fills it by calling Add on the getter's result. Merging a second payload into an
        /// existing instance therefore appends rows after the current ones instead of replacing
        /// them, so clear it first when reloading.
        /// </summary>
        private readonly List<SceneElementItem> _mSzDataList = new List<SceneElementItem>();
        /// <summary>
        /// Tag 1 is repeated. Each row goes out as key byte 0x0A (field 1, length-delimited), then
        /// its byte length, then its fields. An empty list writes nothing, and an empty payload
        /// reads back as an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SceneElementItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        /// <summary>
        /// Created lazily, only when asked for with createIfMissing true, for example when unknown
        /// fields turn up while reading. Those fields are written back out on the next serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SceneEntityItem")]
    public class SceneEntityItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at 0, the same value given in DefaultValue. An ID of 0 is therefore omitted on
        /// write and reads back as 0, so zero and absent cannot be told apart.
        /// </summary>
        private int _mID = default(int);

        /// <summary>
        /// TwosComplement writes a plain varint. For example, mID = 300 becomes key 0x08 followed
        /// by 0xAC 0x02, three bytes in all. A negative value is sign-extended to 64 bits and costs
        /// ten bytes plus the key. Changing this format would misread data written with the current
        /// one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// Initialised to empty text rather than null, so a row with no name on the wire still
        /// returns a usable string. An empty name matches DefaultValue and is not written.
        /// </summary>
        private string _mName = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mName
        {
            get { return _mName; }
            set { _mName = value; }
        }

        private int _mTime = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mTime
        {
            get { return _mTime; }
            set { _mTime = value; }
        }
        /// <summary>
        /// Stored as text. This class neither parses nor checks its content, and empty text is
        /// treated the same as an absent field.
        /// </summary>
        private string _mCanClientVisible = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mCanClientVisible", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mCanClientVisible
        {
            get { return _mCanClientVisible; }
            set { _mCanClientVisible = value; }
        }
        private int _mInitEffect1 = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mInitEffect1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mInitEffect1
        {
            get { return _mInitEffect1; }
            set { _mInitEffect1 = value; }
        }
        private int _mInitEffect2 = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mInitEffect2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mInitEffect2
        {
            get { return _mInitEffect2; }
            set { _mInitEffect2 = value; }
        }
        private string _mModel = "";

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mModel", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mModel
        {
            get { return _mModel; }
            set { _mModel = value; }
        }
        private string _mAppearEffect = "";

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mAppearEffect", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mAppearEffect
        {
            get { return _mAppearEffect; }
            set { _mAppearEffect = value; }
        }
        private string _mDisAppearEffect = "";

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"mDisAppearEffect", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mDisAppearEffect
        {
            get { return _mDisAppearEffect; }
            set { _mDisAppearEffect = value; }
        }
        private string _mModel1 = "";

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mModel1", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mModel1
        {
            get { return _mModel1; }
            set { _mModel1 = value; }
        }
        private string _mRolePerform = "";

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mRolePerform", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mRolePerform
        {
            get { return _mRolePerform; }
            set { _mRolePerform = value; }
        }
        private int _mShowInRader = default(int);

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mShowInRader", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mShowInRader
        {
            get { return _mShowInRader; }
            set { _mShowInRader = value; }
        }
        private int _mType = default(int);

        /// <summary>
        /// Tag 13 is the highest tag here. Its key, (13 &lt;&lt; 3) = 104, still fits in one byte,
        /// as do the keys for all tags up to 15. Only the numbers reach the wire, so a new field
        /// needs an unused tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mType
        {
            get { return _mType; }
            set { _mType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SceneEntity")]
    public class SceneEntity : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same readonly pattern as in SceneElement: the list is always present, filled through the
        /// getter and appended to on merge.
        /// </summary>
        private readonly List<SceneEntityItem> _mSzDataList = new List<SceneEntityItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SceneEntityItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
