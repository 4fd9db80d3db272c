/*
 * Defines protobuf-net message contracts for tabular data. PropUpgradeItem, TankItem and
 * TankShellItem each describe one row of scalar ints, floats and strings bound to fixed tag
 * numbers. PropLvUp, PropUpgrade and Tank each wrap a single repeated tag 1 that holds a list of
 * rows. When reading, protobuf-net constructs each object, so field initialisers run first, and
 * then fills it member by member, calling Add on the container's get-only list once per row. Every
 * class keeps its own extension object, so tags it does not map are kept while reading and written
 * out again on save.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace FenbeNex
{
    /// <summary>
    /// Table container whose only member is the repeated tag 1 of PropLvUpItem rows. A table of
    /// three rows is three consecutive tag-1 entries, and a table with no rows and no extension
    /// data serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PropLvUp")]
    [global::System.Serializable]
    public class PropLvUp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created with the object and readonly, so this list is never null and its reference never
        /// changes. protobuf-net fills it through the getter by calling Add for each row it reads.
        /// Deserializing into an instance that already holds rows appends to them and does not
        /// replace them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PropLvUpItem> _mSzDataList = new global::System.Collections.Generic.List<PropLvUpItem>();
        /// <summary>
        /// The wire carries only the tag number, never the Name. Renaming the property leaves
        /// stored data readable, but changing the tag number breaks it. An empty list writes
        /// nothing, and an absent tag leaves the list empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PropLvUpItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not map. protobuf-net stores them here while
        /// reading and writes them back when saving, so unknown data survives a load-and-save
        /// cycle. The field stays null until something needs storing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. The helper creates the backing object on first use only when
        /// createIfMissing is true. Otherwise it returns the current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// One row with five optional members tagged 1 to 5. Every key fits in one byte because tags
    /// below 16 do: tag 5 as a varint gives key (5 &lt;&lt; 3) | 0 = 40.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PropUpgradeItem")]
    [global::System.Serializable]
    public class PropUpgradeItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nothing records whether the field was present. A row that explicitly sets mID to 0 and a
        /// row that never set it therefore deserialize identically.
        /// </summary>
        private int _mID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]

        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }

        /// <summary>
        /// Initialised to the empty string, so a new or deserialized row never returns null here.
        /// The setter does accept null; protobuf-net skips a null string on write, so it reads back
        /// as empty.
        /// </summary>
        private string _mValue = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]

        public string mValue
        {
            get { return _mValue; }
            set { _mValue = value; }
        }

        /// <summary>
        /// Strings go on the wire as length-prefixed UTF-8 with wire type 2. Tag 3 therefore gives
        /// key (3 &lt;&lt; 3) | 2 = 26, followed by the byte length and the bytes.
        /// </summary>
        private string _mShowIcon = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mShowIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]

        public string mShowIcon
        {
            get { return _mShowIcon; }
            set { _mShowIcon = value; }
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint. A small positive value such as 100
        /// takes one byte, but any negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        private int _mTipID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mTipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mTipID
        {
            get { return _mTipID; }
            set { _mTipID = value; }
        }

        /// <summary>
        /// Stored independently of mTipID. Nothing in this class checks either value against
        /// another table.
        /// </summary>
        private int _mTipClickID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mTipClickID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mTipClickID
        {
            get { return _mTipClickID; }
            set { _mTipClickID = value; }
        }

        /// <summary>
        /// Per-row store for unmapped tags, separate for each instance. Unknown fields read with
        /// one row stay with that row only.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Table container for PropUpgradeItem rows, laid out like PropLvUp. It has a single repeated
    /// tag 1, and the row order on the wire is the order of the list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PropUpgrade")]
    [global::System.Serializable]
    public class PropUpgrade : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The property has no setter, so callers change rows by editing this list in place. The
        /// list is never null, even after reading data that has no rows.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PropUpgradeItem> _mSzDataList = new global::System.Collections.Generic.List<PropUpgradeItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PropUpgradeItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Row with tags 1 to 49 and tag 51, mixing varint ints, fixed 32-bit floats and strings. Tag
    /// 50 is not mapped, so a field 50 in incoming data goes into the extension object rather than
    /// into any property.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TankItem")]
    [global::System.Serializable]
    public class TankItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Values of mNPCType; 0 is an ordinary tank (TankActorManager.enNPCType.MAIN_PLAYER).
        /// </summary>
        public enum enTankType
        {
            /// <summary>
            /// Nothing in this class converts mTankType or mNPCType to this enum; both stay plain
            /// ints. This member equals the int default, so a row holding 0 in either field writes
            /// nothing for it.
            /// </summary>
            enTankType_Normal = 0
        }

        /// <summary>
        /// All int members use the varint default rule: 0 is omitted on write and comes back as 0

        /// when absent.
        /// </summary>
        private int _mID;
        /// <summary>
        /// protobuf-net writes members in ascending tag order, so when mID is non-zero it comes
        /// first in each serialized row.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }
        /// <summary>
        /// With the empty-string default, a tank with no name adds no bytes for tag 2.
        /// </summary>
        private string _mName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mName
        {
            get { return _mName; }
            set { _mName = value; }
        }
        private int _mSkillID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mSkillID
        {
            get { return _mSkillID; }
            set { _mSkillID = value; }
        }
        private int _mSkillItem;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mSkillItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mSkillItem
        {
            get { return _mSkillItem; }
            set { _mSkillItem = value; }
        }
        /// <summary>
        /// A plain int with no range check here. A negative value is accepted as is and costs ten
        /// bytes on the wire.
        /// </summary>
        private int _mEquipCount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mEquipCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mEquipCount
        {
            get { return _mEquipCount; }
            set { _mEquipCount = value; }
        }
        /// <summary>
        /// mArtName and mUIArtName are separate strings. Setting one leaves the other unchanged,
        /// and each is written only when non-empty.
        /// </summary>
        private string _mArtName = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mArtName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mArtName
        {
            get { return _mArtName; }
            set { _mArtName = value; }
        }
        private string _mUIArtName = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mUIArtName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mUIArtName
        {
            get { return _mUIArtName; }
            set { _mUIArtName = value; }
        }
        private int _mNameLocID;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mNameLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mNameLocID
        {
            get { return _mNameLocID; }
            set { _mNameLocID = value; }
        }
        /// <summary>
        /// Free text carried byte for byte. Nothing here limits its length, apart from the length
        /// prefix that protobuf-net writes in front of it.
        /// </summary>
        private string _mDes = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"mDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mDes
        {
            get { return _mDes; }
            set { _mDes = value; }
        }
        private int _mDesLocID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mDesLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mDesLocID
        {
            get { return _mDesLocID; }
            set { _mDesLocID = value; }
        }
        private int _mLanchObj;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mLanchObj", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mLanchObj
        {
            get { return _mLanchObj; }
            set { _mLanchObj = value; }
        }
        private string _mKillUIArtName = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mKillUIArtName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mKillUIArtName
        {
            get { return _mKillUIArtName; }
            set { _mKillUIArtName = value; }
        }
        private string _mMainDisplayID = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mMainDisplayID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mMainDisplayID
        {
            get { return _mMainDisplayID; }
            set { _mMainDisplayID = value; }
        }
        private string _m3DDisplay = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"m3DDisplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m3DDisplay
        {
            get { return _m3DDisplay; }
            set { _m3DDisplay = value; }
        }
        private int _mItemID;
        /// <summary>
        /// Tag 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120, below 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"mItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mItemID
        {
            get { return _mItemID; }
            set { _mItemID = value; }
        }
        /// <summary>
        /// From tag 16 on, keys need two varint bytes. Tag 16 gives (16 &lt;&lt; 3) | 0 = 128, just
        /// past the one-byte limit, so each later member costs an extra byte per row whenever it is
        /// written.
        /// </summary>
        private int _mShopID;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"mShopID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mShopID
        {
            get { return _mShopID; }
            set { _mShopID = value; }
        }

        private string _mDeathEffect = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"mDeathEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mDeathEffect
        {
            get { return _mDeathEffect; }
            set { _mDeathEffect = value; }
        }

        private int _mFrieCD;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"mFrieCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mFrieCD
        {
            get { return _mFrieCD; }
            set { _mFrieCD = value; }
        }

        private string _mBecureEffect = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"mBecureEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mBecureEffect
        {
            get { return _mBecureEffect; }
            set { _mBecureEffect = value; }
        }

        /// <summary>
        /// FixedSize stores the float as four little-endian bytes whatever its value. Tag 20 with
        /// wire type 5 gives key (20 &lt;&lt; 3) | 5 = 165, so a non-zero mHitArea costs six bytes,
        /// and 0 is skipped because it matches the default.
        /// </summary>
        private float _mHitArea;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"mHitArea", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mHitArea
        {
            get { return _mHitArea; }
            set { _mHitArea = value; }
        }

        /// <summary>
        /// Signed int with no bound in this class. For example, 500 encodes as the two varint bytes
        /// 0xF4 0x03: the low seven bits 116 with the continuation bit set, then 500 &gt;&gt; 7 =
        /// 3.
        /// </summary>
        private int _mHp;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"mHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mHp
        {
            get { return _mHp; }
            set { _mHp = value; }
        }

        private int _mAttackDamage;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"mAttackDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mAttackDamage
        {
            get { return _mAttackDamage; }
            set { _mAttackDamage = value; }
        }

        /// <summary>
        /// Stored as a 32-bit IEEE float, so a value such as 0.1 comes back as the nearest float
        /// rather than an exact decimal. Compare it with a tolerance, not with ==.
        /// </summary>
        private float _mAttackSpeed;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"mAttackSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mAttackSpeed
        {
            get { return _mAttackSpeed; }
            set { _mAttackSpeed = value; }
        }

        private float _mSpeed;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"mSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mSpeed
        {
            get { return _mSpeed; }
            set { _mSpeed = value; }
        }

        private string _mTankShowProperty = "";
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"mTankShowProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mTankShowProperty
        {
            get { return _mTankShowProperty; }
            set { _mTankShowProperty = value; }
        }

        /// <summary>
        /// Declared as int, not as enTankType. Values outside that enum's single member pass
        /// through unchanged, and converting them is up to the caller.
        /// </summary>
        private int _mTankType;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"mTankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mTankType
        {
            get { return _mTankType; }
            set { _mTankType = value; }
        }

        private string _mTankAllSkinShow = "";
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"mTankAllSkinShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mTankAllSkinShow
        {
            get { return _mTankAllSkinShow; }
            set { _mTankAllSkinShow = value; }
        }

        /// <summary>
        /// Independent of the string mTankAllSkinShow. The class does not check that this ID
        /// appears in that string, and the same holds for the shell pair below.
        /// </summary>
        private int _mTankDefaultSkinID;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"mTankDefaultSkinID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mTankDefaultSkinID
        {
            get { return _mTankDefaultSkinID; }
            set { _mTankDefaultSkinID = value; }
        }

        private string _mTankAllShellShow = "";
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"mTankAllShellShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mTankAllShellShow
        {
            get { return _mTankAllShellShow; }
            set { _mTankAllShellShow = value; }
        }

        private int _mTankDefaultShellID;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"mTankDefaultShellID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mTankDefaultShellID
        {
            get { return _mTankDefaultShellID; }
            set { _mTankDefaultShellID = value; }
        }

        /// <summary>
        /// A plain int like mTankType. The enum above is not applied to it anywhere in this class.
        /// </summary>
        private int _mNPCType;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"mNPCType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mNPCType
        {
            get { return _mNPCType; }
            set { _mNPCType = value; }
        }

        /// <summary>
        /// Fixed 32-bit float like mHitArea, omitted only when exactly 0.
        /// </summary>
        private float _mWarnTime;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"mWarnTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float mWarnTime
        {
            get { return _mWarnTime; }
            set { _mWarnTime = value; }
        }

        private string _mDeviationVars = "";
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"mDeviationVars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mDeviationVars
        {
            get { return _mDeviationVars; }
            set { _mDeviationVars = value; }
        }

        private string _mTipsID = "";
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"mTipsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mTipsID
        {
            get { return _mTipsID; }
            set { _mTipsID = value; }
        }

        private int _mAttackSkillID;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"mAttackSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mAttackSkillID
        {
            get { return _mAttackSkillID; }
            set { _mAttackSkillID = value; }
        }

        /// <summary>
        /// A plain int. The class places no limit on its range and keeps the member name as
        /// spelled.
        /// </summary>
        private int _mQuilty;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"mQuilty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mQuilty
        {
            get { return _mQuilty; }
            set { _mQuilty = value; }
        }

        /// <summary>
        /// An int, not a bool. Any value passes through unchanged, and only 0 is left off the wire.
        /// </summary>
        private int _mIsHero;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"mIsHero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mIsHero
        {
            get { return _mIsHero; }
            set { _mIsHero = value; }
        }

        /// <summary>
        /// mToChips and mBuyChips are separate counts. Setting one never changes the other, and
        /// neither is validated here.
        /// </summary>
        private int _mToChips;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"mToChips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mToChips
        {
            get { return _mToChips; }
            set { _mToChips = value; }
        }
        private int _mBuyChips;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"mBuyChips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mBuyChips
        {
            get { return _mBuyChips; }
            set { _mBuyChips = value; }
        }
        private int _mAngryReinstate;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"mAngryReinstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mAngryReinstate
        {
            get { return _mAngryReinstate; }
            set { _mAngryReinstate = value; }
        }
        private int _mBulletBaseReinstate;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"mBulletBaseReinstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mBulletBaseReinstate
        {
            get { return _mBulletBaseReinstate; }
            set { _mBulletBaseReinstate = value; }
        }
        private int _mBuyHeroShopID;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"mBuyHeroShopID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mBuyHeroShopID
        {
            get { return _mBuyHeroShopID; }
            set { _mBuyHeroShopID = value; }
        }
        /// <summary>
        /// The four sound strings tagged 43 to 46 are independent, and each defaults to empty. An
        /// unset one adds nothing to the serialized row.
        /// </summary>
        private string _mSfxStart = "";
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"mSfxStart", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mSfxStart
        {
            get { return _mSfxStart; }
            set { _mSfxStart = value; }
        }
        private string _mSfxStart2 = "";
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"mSfxStart2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mSfxStart2
        {
            get { return _mSfxStart2; }
            set { _mSfxStart2 = value; }
        }
        private string _mSfxHurt = "";
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"mSfxHurt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mSfxHurt
        {
            get { return _mSfxHurt; }
            set { _mSfxHurt = value; }
        }
        private string _mSfxDie = "";
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"mSfxDie", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mSfxDie
        {
            get { return _mSfxDie; }
            set { _mSfxDie = value; }
        }
        private string _mGunPoint = "";
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"mGunPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mGunPoint
        {
            get { return _mGunPoint; }
            set { _mGunPoint = value; }
        }
        /// <summary>
        /// A signed int, so a negative offset is legal here but takes ten bytes in TwosComplement
        /// form.
        /// </summary>
        private int _mGunOffset;
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"mGunOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mGunOffset
        {
            get { return _mGunOffset; }
            set { _mGunOffset = value; }
        }
        private int _mEnergyPoint;
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"mEnergyPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mEnergyPoint
        {
            get { return _mEnergyPoint; }
            set { _mEnergyPoint = value; }
        }
        /// <summary>
        /// Tag 51 follows tag 49 directly in this class. Its key is (51 &lt;&lt; 3) | 2 = 410,
        /// written as two bytes.
        /// </summary>
        private string _mADType = "";
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"mADType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mADType
        {
            get { return _mADType; }
            set { _mADType = value; }
        }
        /// <summary>
        /// Receives any tag not listed above, including tag 50, and keeps it for this row so saving
        /// the row writes it back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Table container for TankItem rows, with the same repeated tag 1 layout as PropLvUp and
    /// PropUpgrade. Rows are only appended, so their order matches the data, and rows with
    /// duplicate mID values are kept as separate entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Tank")]
    [global::System.Serializable]
    public class Tank : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and never null. A reader that needs lookup by ID must search this list or build
        /// its own index, because nothing here does that.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TankItem> _mSzDataList = new global::System.Collections.Generic.List<TankItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TankItem> mSzDataList
        {
            get { return _mSzDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Row tagged 1 to 18, holding only ints and strings. Tags 16 to 18 take two-byte keys, like
    /// TankItem's higher tags.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TankShellItem")]
    [global::System.Serializable]
    public class TankShellItem : global::ProtoBuf.IExtensible
    {
        private int _mID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mID
        {
            get { return _mID; }
            set { _mID = value; }
        }
        private string _mName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mName
        {
            get { return _mName; }
            set { _mName = value; }
        }
        private string _mArtName = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mArtName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mArtName
        {
            get { return _mArtName; }
            set { _mArtName = value; }
        }
        private string _mUIArtName = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mUIArtName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mUIArtName
        {
            get { return _mUIArtName; }
            set { _mUIArtName = value; }
        }
        private int _mNameLocID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mNameLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mNameLocID
        {
            get { return _mNameLocID; }
            set { _mNameLocID = value; }
        }
        private string _mDes = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mDes
        {
            get { return _mDes; }
            set { _mDes = value; }
        }
        private int _mDesLocID;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mDesLocID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mDesLocID
        {
            get { return _mDesLocID; }
            set { _mDesLocID = value; }
        }
        /// <summary>
        /// A plain int. The class does not look it up in Tank or check that a TankItem with this
        /// mID exists.
        /// </summary>
        private int _mTankID;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mTankID
        {
            get { return _mTankID; }
            set { _mTankID = value; }
        }
        private string _mTankProperty = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"mTankProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mTankProperty
        {
            get { return _mTankProperty; }
            set { _mTankProperty = value; }
        }
        /// <summary>
        /// mSelfBullet and mOtherBullet are set and serialized separately, and either may be empty
        /// without affecting the other.
        /// </summary>
        private string _mSelfBullet = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mSelfBullet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mSelfBullet
        {
            get { return _mSelfBullet; }
            set { _mSelfBullet = value; }
        }
        private string _mOtherBullet = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mOtherBullet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mOtherBullet
        {
            get { return _mOtherBullet; }
            set { _mOtherBullet = value; }
        }
        /// <summary>
        /// The numbered pairs here and below, such as mShootEffect and mShootEffect2, are separate
        /// members with no fallback from one to the other in this class.
        /// </summary>
        private string _mShootEffect = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mShootEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mShootEffect
        {
            get { return _mShootEffect; }
            set { _mShootEffect = value; }
        }
        private string _mShootEffect2 = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mShootEffect2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mShootEffect2
        {
            get { return _mShootEffect2; }
            set { _mShootEffect2 = value; }
        }
        private string _mNomalBombEffect = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"mNomalBombEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mNomalBombEffect
        {
            get { return _mNomalBombEffect; }
            set { _mNomalBombEffect = value; }
        }
        private string _mNomalBombEffect2 = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"mNomalBombEffect2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mNomalBombEffect2
        {
            get { return _mNomalBombEffect2; }
            set { _mNomalBombEffect2 = value; }
        }
        private string _mHitBombEffect = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"mHitBombEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mHitBombEffect
        {
            get { return _mHitBombEffect; }
            set { _mHitBombEffect = value; }
        }
        private string _mHitBombEffect2 = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"mHitBombEffect2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mHitBombEffect2
        {
            get { return _mHitBombEffect2; }
            set { _mHitBombEffect2 = value; }
        }
        /// <summary>
        /// Tag 18 is the highest in this class, with key (18 &lt;&lt; 3) | 0 = 144, written as two
        /// bytes. The value has no upper bound here, and 0 is omitted.
        /// </summary>
        private int _mBulletMaxNum;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"mBulletMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mBulletMaxNum
        {
            get { return _mBulletMaxNum; }
            set { _mBulletMaxNum = value; }
        }
        /// <summary>
        /// Per-row store for unmapped tags. Any field numbered 19 or above in incoming data lands
        /// here rather than in a property.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
