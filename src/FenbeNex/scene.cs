/*
 * Declares protobuf-net contracts for two tables: SceneItem rows gathered in Scene under repeated
 * tag 1, and SceneElementItem, which Scene does not list and which is read or written as a message
 * of its own. Every row member is optional and falls back to 0 or an empty string when absent.
 * Each class keeps unknown fields in its extension store for round trips. The classes hold only
 * data, and the field numbers fix the wire layout, so renumbering them breaks reading stored data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace FenbeNex {

    /// <summary>
    /// One scene row with tags 1 to 12; int members are varints and string members are
    /// length-delimited.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SceneItem")]
    public class SceneItem : IExtensible
    {
        public SceneItem() {}
        
        private int _mID;
        [ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        private string _mIconArtID = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"mIconArtID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mIconArtID
        {
            get { return _mIconArtID; }
            set { _mIconArtID = value; }
        }

        private int _mRule;
        [ProtoMember(3, IsRequired = false, Name=@"mRule", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mRule
        {
            get { return _mRule; }
            set { _mRule = value; }
        }

        /// <summary>
        /// mName is an int here, unlike the string mName in BuffItem, so tag 4 is written as a
        /// varint and text cannot be assigned to it.
        /// </summary>
        private int _mName;
        [ProtoMember(4, IsRequired = false, Name=@"mName", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mName
        {
            get { return _mName; }
            set { _mName = value; }
        }

        /// <summary>
        /// mMapID and mMapSize are plain strings; the serializer stores them as raw text and checks
        /// no format inside them.
        /// </summary>
        private string _mMapID = string.Empty;
        [ProtoMember(5, IsRequired = false, Name=@"mMapID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mMapID
        {
            get { return _mMapID; }
            set { _mMapID = value; }
        }

        private string _mBGMID = string.Empty;
        [ProtoMember(6, IsRequired = false, Name=@"mBGMID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mBGMID
        {
            get { return _mBGMID; }
            set { _mBGMID = value; }
        }

        private int _mGUideMap;
        [ProtoMember(7, IsRequired = false, Name=@"mGUideMap", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mGUideMap
        {
            get { return _mGUideMap; }
            set { _mGUideMap = value; }
        }

        private int _mOneBlood;
        [ProtoMember(8, IsRequired = false, Name=@"mOneBlood", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mOneBlood
        {
            get { return _mOneBlood; }
            set { _mOneBlood = value; }
        }

        private int _mIsBan;
        [ProtoMember(9, IsRequired = false, Name=@"mIsBan", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mIsBan
        {
            get { return _mIsBan; }
            set { _mIsBan = value; }
        }

        private string _mTemplateID = string.Empty;
        [ProtoMember(10, IsRequired = false, Name=@"mTemplateID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mTemplateID
        {
            get { return _mTemplateID; }
            set { _mTemplateID = value; }
        }

        private string _mBrickDisappearEffect = string.Empty;
        [ProtoMember(11, IsRequired = false, Name=@"mBrickDisappearEffect", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mBrickDisappearEffect
        {
            get { return _mBrickDisappearEffect; }
            set { _mBrickDisappearEffect = value; }
        }

        private string _mMapSize = string.Empty;
        [ProtoMember(12, IsRequired = false, Name=@"mMapSize", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mMapSize
        {
            get { return _mMapSize; }
            set { _mMapSize = value; }
        }
        /// <summary>
        /// Receives any field numbers not declared in SceneItem while reading, so they are written
        /// back out unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The scene table; mSzDataList is written as repeated tag 1, one length-delimited SceneItem
    /// per element in list order, and read back in that same order.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Scene")]
    public class Scene : IExtensible
    {
        public Scene() {}

        /// <summary>
        /// Get-only and readonly, so reading fills this same list; reading two streams into one
        /// Scene leaves both sets of rows in it.
        /// </summary>
        private readonly List<SceneItem> _mSzDataList = new List<SceneItem>();
        [ProtoMember(1, Name=@"mSzDataList", DataFormat = DataFormat.Default)]
        public List<SceneItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A separate message with its own numbering starting again at 1; its tags bear no relation to
    /// SceneItem's even where the numbers match.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SceneElementItem")]
    public class SceneElementItem : IExtensible
    {
        public SceneElementItem() {}
        
        private int _mID;
        [ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// Each effect field is a single string written once per row; an empty string equals the
        /// DefaultValue and is not written at all.
        /// </summary>
        private string _mBeHitEffects = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"mBeHitEffects", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mBeHitEffects
        {
            get { return _mBeHitEffects; }
            set { _mBeHitEffects = value; }
        }

        private string _mAppearEffects = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"mAppearEffects", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mAppearEffects
        {
            get { return _mAppearEffects; }
            set { _mAppearEffects = value; }
        }

        private string _mDisAppearEffects = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"mDisAppearEffects", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mDisAppearEffects
        {
            get { return _mDisAppearEffects; }
            set { _mDisAppearEffects = value; }
        }

        private string _mDisAppearSound = string.Empty;
        [ProtoMember(5, IsRequired = false, Name=@"mDisAppearSound", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mDisAppearSound
        {
            get { return _mDisAppearSound; }
            set { _mDisAppearSound = value; }
        }
        /// <summary>
        /// Keeps undeclared fields read for this element so a read-write cycle does not drop them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
