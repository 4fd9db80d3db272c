/*
 * Defines UI table rows as protobuf-net messages. AttackDefensiveDescriptionTable repeats
 * AttackDefensiveDescriptionTableItem rows under tag 1, and each row has four int fields and two
 * string fields. PropLvUpItem is a standalone row of two ints followed by five string fields. All
 * fields are optional and are skipped on write when they equal their declared default. Every class
 * keeps unknown tags read from the wire in its own extension store, so they survive
 * re-serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AttackDefensiveDescriptionTableItem")]
    public class AttackDefensiveDescriptionTableItem : global::ProtoBuf.IExtensible
    {
        private int _mADID = default(int);

        /// <summary>
        /// Varint under key 0x08. An mADID of 0 is not written, so a row with ID 0 looks the same
        /// as a row missing its ID.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mADID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mADID
        {
            get { return _mADID; }
            set { _mADID = value; }
        }
        private int _mADType = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mADType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mADType
        {
            get { return _mADType; }
            set { _mADType = value; }
        }
        private string _mADIcon = "";

        /// <summary>
        /// Icon text for the row, kept separate from mADSmallIcon at tag 6. Each is written only
        /// when non-empty, so a row may carry either, both or neither.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mADIcon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mADIcon
        {
            get { return _mADIcon; }
            set { _mADIcon = value; }
        }
        private int _mNameLocID = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mNameLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mNameLocID
        {
            get { return _mNameLocID; }
            set { _mNameLocID = value; }
        }
        private int _mDesLocID = default(int);

        /// <summary>
        /// Plain int varint under key (5 &lt;&lt; 3) = 40. Like mNameLocID at tag 4, it reads back
        /// as 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mDesLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mDesLocID
        {
            get { return _mDesLocID; }
            set { _mDesLocID = value; }
        }
        private string _mADSmallIcon = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mADSmallIcon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mADSmallIcon
        {
            get { return _mADSmallIcon; }
            set { _mADSmallIcon = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AttackDefensiveDescriptionTable")]
    public class AttackDefensiveDescriptionTable : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and never null. Deserialization adds each row through the getter, so merging
        /// into a loaded table appends instead of replacing.
        /// </summary>
        private readonly List<AttackDefensiveDescriptionTableItem> _mSzDataList = new List<AttackDefensiveDescriptionTableItem>();
        /// <summary>
        /// Rows are written in list order, each as key 0x0A, a length and the row's bytes. That
        /// order is the order they are added back on read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AttackDefensiveDescriptionTableItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PropLvUpItem")]
    public class PropLvUpItem : global::ProtoBuf.IExtensible
    {
        private int _mID = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }
        private int _mQuality = default(int);

        /// <summary>
        /// Int varint under key 0x10, from (2 &lt;&lt; 3) = 16. A quality of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mQuality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int mQuality
        {
            get { return _mQuality; }
            set { _mQuality = value; }
        }
        private string _mUpTreatmentCost = "";

        /// <summary>
        /// Stored as text. This class does no parsing or validation, so the format of the text is
        /// only checked by whatever reads it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mUpTreatmentCost", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mUpTreatmentCost
        {
            get { return _mUpTreatmentCost; }
            set { _mUpTreatmentCost = value; }
        }
        private string _mUpAttackCost = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mUpAttackCost", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mUpAttackCost
        {
            get { return _mUpAttackCost; }
            set { _mUpAttackCost = value; }
        }
        private string _mUpBigRecruitCost = "";

        /// <summary>
        /// The five cost fields at tags 3 to 7 are independent strings. Each is omitted when empty
        /// and returns empty rather than null on read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mUpBigRecruitCost", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mUpBigRecruitCost
        {
            get { return _mUpBigRecruitCost; }
            set { _mUpBigRecruitCost = value; }
        }
        private string _mUpLevelCost = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mUpLevelCost", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mUpLevelCost
        {
            get { return _mUpLevelCost; }
            set { _mUpLevelCost = value; }
        }
        private string _mUpSkillLevelCost = "";

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mUpSkillLevelCost", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string mUpSkillLevelCost
        {
            get { return _mUpSkillLevelCost; }
            set { _mUpSkillLevelCost = value; }
        }
        /// <summary>
        /// Created on demand to hold unknown tags from the wire, so a PropLvUpItem read from newer
        /// data keeps those fields when written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
