/*
 * Defines protobuf-net message types for five kinds of table data, each as a pair: an item message
 * with int and string fields, and a container whose only field, tag 1, repeats that item.
 * Deserializing a container fills its mSzDataList with items in wire order, and serializing writes
 * them back in list order. Every scalar field is optional with a zero or empty default, so default
 * values are left off the wire and absent fields read back as those defaults. Every type also
 * keeps an extension object, so fields with tags it does not know are kept across a read and a
 * write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
    /// <summary>
    /// Messages are matched by tag number, not by C# name: renaming a property keeps old data
    /// readable, while renumbering or reusing a tag sends encoded values into the wrong field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityItem")]
    public class ActivityItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The initializer and DefaultValue must stay equal: protobuf-net leaves out a value equal
        /// to DefaultValue when writing, and a reader that finds no field keeps the initializer, so
        /// if they differed a value would change on a round trip.
        /// </summary>
        private int _mActivityID = default(int);
        /// <summary>
        /// TwosComplement writes the int as a plain varint: 5 takes one byte, 300 takes two, and
        /// every negative value takes ten, because it is sign-extended to 64 bits first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mActivityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mActivityID
        {
            get { return _mActivityID; }
            set { _mActivityID = value; }
        }

        /// <summary>
        /// Starts as empty rather than null, so a message without tag 2 reads back as an empty
        /// string, and an empty string is never written.
        /// </summary>
        private string _mActivityDes = string.Empty;
        /// <summary>
        /// DataFormat.Default on a string means a length-prefixed UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mActivityDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mActivityDes
        {
            get { return _mActivityDes; }
            set { _mActivityDes = value; }
        }

        /// <summary>
        /// An int beside the text of tag 2; the two are set, written and read independently, and
        /// nothing here keeps them in step.
        /// </summary>
        private int _mActivityDesLocID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mActivityDesLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mActivityDesLocID
        {
            get { return _mActivityDesLocID; }
            set { _mActivityDesLocID = value; }
        }

        /// <summary>
        /// mActivityType and mActivityCycle are plain ints; this type gives no meaning to
        /// particular values, so any int is accepted.
        /// </summary>
        private int _mActivityType = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mActivityType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mActivityType
        {
            get { return _mActivityType; }
            set { _mActivityType = value; }
        }

        /// <summary>
        /// Plain ints like this have no range check; any value from int.MinValue to int.MaxValue is
        /// written and read back unchanged.
        /// </summary>
        private int _mActivityCycle = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mActivityCycle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mActivityCycle
        {
            get { return _mActivityCycle; }
            set { _mActivityCycle = value; }
        }

        /// <summary>
        /// Held as a string, not a date type: no parsing or format check happens here, so whatever
        /// text is set is exactly what is encoded.
        /// </summary>
        private string _mActivityStartTime = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mActivityStartTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mActivityStartTime
        {
            get { return _mActivityStartTime; }
            set { _mActivityStartTime = value; }
        }

        /// <summary>
        /// mTimeLimit is an int with no unit or sign check; 0 is the default and is not written.
        /// </summary>
        private int _mTimeLimit = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mTimeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mTimeLimit
        {
            get { return _mTimeLimit; }
            set { _mTimeLimit = value; }
        }

        /// <summary>
        /// Zero is both the default and the value of an absent field, so on the wire an mGold of 0
        /// cannot be told apart from a message that never set it; the same holds for mDiamond
        /// below.
        /// </summary>
        private int _mGold = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mGold
        {
            get { return _mGold; }
            set { _mGold = value; }
        }

        private int _mDiamond = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"mDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mDiamond
        {
            get { return _mDiamond; }
            set { _mDiamond = value; }
        }

        private int _mTankID = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mTankID
        {
            get { return _mTankID; }
            set { _mTankID = value; }
        }

        /// <summary>
        /// mItemID and mItemCnt are separate fields; nothing here requires a count when an id is
        /// set, or the other way round.
        /// </summary>
        private int _mItemID = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mItemID
        {
            get { return _mItemID; }
            set { _mItemID = value; }
        }

        private int _mItemCnt = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mItemCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mItemCnt
        {
            get { return _mItemCnt; }
            set { _mItemCnt = value; }
        }

        private int _mGiveType = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mGiveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mGiveType
        {
            get { return _mGiveType; }
            set { _mGiveType = value; }
        }

        private string _mUIIcon = string.Empty;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"mUIIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mUIIcon
        {
            get { return _mUIIcon; }
            set { _mUIIcon = value; }
        }

        /// <summary>
        /// Tag 15 is the highest tag whose field key still fits in one byte; a sixteenth field
        /// would get a two-byte key. Unlike mUIIcon above, this field is an int.
        /// </summary>
        private int _mUIName = default(int);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"mUIName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mUIName
        {
            get { return _mUIName; }
            set { _mUIName = value; }
        }

        /// <summary>
        /// Stays null until protobuf-net has an unknown field to keep or a caller asks for the
        /// store with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference; the Extensible helper fills the field by ref when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a list of ActivityItem under tag 1; each entry is written as its own length-prefixed
    /// ActivityItem, in list order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Activity")]
    public class Activity : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly with no setter: protobuf-net adds decoded items to this existing list instead
        /// of replacing it, so deserializing into an instance that already holds items appends to
        /// them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityItem> _mSzDataList = new global::System.Collections.Generic.List<ActivityItem>();
        /// <summary>
        /// With no DefaultValue, an empty list writes nothing, and a message without tag 1 reads
        /// back as an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        /// <summary>
        /// Containers also keep an extension store, so unknown tags beside the list survive a read
        /// and a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tag numbers are scoped to each message, so tag 1 here is unrelated to tag 1 in ActivityItem
    /// or in any other type in this file.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DayTaskItem")]
    public class DayTaskItem : global::ProtoBuf.IExtensible
    {
        private int _mID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// mName and mDes are ints, not strings; the only strings in this message are mAward and
        /// mArt.
        /// </summary>
        private int _mName = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mName
        {
            get { return _mName; }
            set { _mName = value; }
        }

        private int _mDes = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mDes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mDes
        {
            get { return _mDes; }
            set { _mDes = value; }
        }

        /// <summary>
        /// Kept as one opaque string; this type does no splitting or parsing, so any structure
        /// inside it is left to the code that reads it.
        /// </summary>
        private string _mAward = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mAward
        {
            get { return _mAward; }
            set { _mAward = value; }
        }

        /// <summary>
        /// No lower bound: a negative mGoal is stored and written as given, costing ten bytes on
        /// the wire.
        /// </summary>
        private int _mGoal = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mGoal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mGoal
        {
            get { return _mGoal; }
            set { _mGoal = value; }
        }

        private string _mArt = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mArt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mArt
        {
            get { return _mArt; }
            set { _mArt = value; }
        }

        /// <summary>
        /// mType is the final field, at tag 7; a new field here would take tag 8 or above.
        /// </summary>
        private int _mType = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mType
        {
            get { return _mType; }
            set { _mType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same container shape as Activity, holding DayTaskItem entries under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DayTask")]
    public class DayTask : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// As in every container here, the list is created with the object and filled in place
        /// during deserialization.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DayTaskItem> _mSzDataList = new global::System.Collections.Generic.List<DayTaskItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DayTaskItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SignInItem")]
    public class SignInItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// mMonth and mDay are separate ints with no calendar check; for example, 2 and 30 are
        /// stored and written exactly as given.
        /// </summary>
        private int _mMonth = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mMonth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mMonth
        {
            get { return _mMonth; }
            set { _mMonth = value; }
        }

        private int _mDay = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mDay
        {
            get { return _mDay; }
            set { _mDay = value; }
        }

        /// <summary>
        /// mAward sits at tag 3 here but at tag 4 in DayTaskItem and VitalityRewardItem; tags are
        /// per message, so encoded bytes of one type do not decode into the matching field of
        /// another.
        /// </summary>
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
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Container for SignInItem; as with the other containers, each item is a separate entry under
    /// tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SignIn")]
    public class SignIn : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<SignInItem> _mSzDataList = new global::System.Collections.Generic.List<SignInItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SignInItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VitalityRewardItem")]
    public class VitalityRewardItem : global::ProtoBuf.IExtensible
    {
        private int _mID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// mNeed is a plain int with no check against other entries, so this type does not enforce
        /// any order or uniqueness across the list.
        /// </summary>
        private int _mNeed = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mNeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mNeed
        {
            get { return _mNeed; }
            set { _mNeed = value; }
        }

        /// <summary>
        /// mArtID is a string even though mID above is an int; the two are unrelated fields.
        /// </summary>
        private string _mArtID = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mArtID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mArtID
        {
            get { return _mArtID; }
            set { _mArtID = value; }
        }

        private string _mAward = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mAward
        {
            get { return _mAward; }
            set { _mAward = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VitalityReward")]
    public class VitalityReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Filled in place by protobuf-net; code holding a reference to this list sees the items
        /// added during deserialization.
        /// </summary>
        private readonly global::System.Collections.Generic.List<VitalityRewardItem> _mSzDataList = new global::System.Collections.Generic.List<VitalityRewardItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<VitalityRewardItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The largest item type here, with twelve fields; tags 1 to 12 are all in use, so a new field
    /// needs tag 13 or above to stay clear of existing data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AchievementItem")]
    public class AchievementItem : global::ProtoBuf.IExtensible
    {
        private int _mAchievementID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mAchievementID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mAchievementID
        {
            get { return _mAchievementID; }
            set { _mAchievementID = value; }
        }

        private int _mAchievementType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mAchievementType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mAchievementType
        {
            get { return _mAchievementType; }
            set { _mAchievementType = value; }
        }

        /// <summary>
        /// Tags 3 and 4 are ints, while tags 9 and 10 below carry strings; all four are encoded
        /// independently, so either pair can be set without the other.
        /// </summary>
        private int _mAchievementTitleID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mAchievementTitleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mAchievementTitleID
        {
            get { return _mAchievementTitleID; }
            set { _mAchievementTitleID = value; }
        }

        private int _mAchievementDesID = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mAchievementDesID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mAchievementDesID
        {
            get { return _mAchievementDesID; }
            set { _mAchievementDesID = value; }
        }

        /// <summary>
        /// mMaxProgress has no relation to any other field enforced here; 0 reads and writes like
        /// an absent value.
        /// </summary>
        private int _mMaxProgress = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mMaxProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mMaxProgress
        {
            get { return _mMaxProgress; }
            set { _mMaxProgress = value; }
        }

        /// <summary>
        /// An int, not a bool: any value round-trips, and 0, the default, is left off the wire.
        /// </summary>
        private int _mIsHide = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mIsHide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mIsHide
        {
            get { return _mIsHide; }
            set { _mIsHide = value; }
        }

        /// <summary>
        /// mReward is one opaque string, like mAward in the other item types; no parsing happens
        /// here.
        /// </summary>
        private string _mReward = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mReward
        {
            get { return _mReward; }
            set { _mReward = value; }
        }

        /// <summary>
        /// mStar has no range check; any int is stored as given.
        /// </summary>
        private int _mStar = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mStar
        {
            get { return _mStar; }
            set { _mStar = value; }
        }

        private string _mAchievementTitle = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"mAchievementTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mAchievementTitle
        {
            get { return _mAchievementTitle; }
            set { _mAchievementTitle = value; }
        }

        private string _mAchievementDes = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mAchievementDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mAchievementDes
        {
            get { return _mAchievementDes; }
            set { _mAchievementDes = value; }
        }

        private string _mAchievementIcon = string.Empty;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mAchievementIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mAchievementIcon
        {
            get { return _mAchievementIcon; }
            set { _mAchievementIcon = value; }
        }

        /// <summary>
        /// mAchievementKind and mAchievementType at tag 2 are distinct ints; setting one never
        /// changes the other.
        /// </summary>
        private int _mAchievementKind = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mAchievementKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mAchievementKind
        {
            get { return _mAchievementKind; }
            set { _mAchievementKind = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Container for AchievementItem, the last of the five item and container pairs in this file.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Achievement")]
    public class Achievement : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<AchievementItem> _mSzDataList = new global::System.Collections.Generic.List<AchievementItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AchievementItem> mSzDataList
        {
            get { return _mSzDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
