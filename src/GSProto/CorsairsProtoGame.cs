/*
 * Defines protobuf-net message contracts for tank, shop, buff and account data, each a plain
 * property bag that the library reads and writes by tag number. Most command types come in request
 * and reply pairs. The request carries identifiers. The reply puts a required iResult at tag 1 and
 * repeats those identifiers as optional fields under tags shifted past it. Required fields are
 * always written, while optional int and bool fields with a zero or false default are skipped when
 * they hold that default, so a reader cannot tell zero from absent. Every type keeps unrecognised
 * fields in its own extension object so they survive a read-and-rewrite.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace GSProto
{
	/// <summary>
	/// Both fields are required and so always written. buffInfo uses the Default format, so the
	/// nested BuffInfo travels as a length-prefixed embedded message under tag 2.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_ADD_BUFF_SC")]
	public class CMD_ADD_BUFF_SC : IExtensible
	{
        private int _iEntityHandle;
        private BuffInfo _buffInfo;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. 300 becomes the two bytes 0xAC 0x02,
        /// while a negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"iEntityHandle", DataFormat = DataFormat.TwosComplement)]
        public int iEntityHandle
        {
            get { return _iEntityHandle; }
            set { _iEntityHandle = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"buffInfo", DataFormat = DataFormat.Default)]
        public BuffInfo buffInfo
        {
            get { return _buffInfo; }
            set { _buffInfo = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare. It stays null until something asks
        /// for it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Passes the field by reference so the shared helper can create the extension lazily and
        /// store it back here. With createIfMissing false it returns what is stored, which may be
        /// null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// iShopID is required. iChestColumn is optional and left out of the bytes whenever it is zero,
	/// so a column of 0 and an unset column read back the same.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_BUY_SHOPITEM_CS")]
	public class CMD_BUY_SHOPITEM_CS : IExtensible
	{
        private int _iShopID;
        private int _iChestColumn;
        [ProtoMember(1, IsRequired = true, Name = @"iShopID", DataFormat = DataFormat.TwosComplement)]
        public int iShopID
        {
            get { return _iShopID; }
            set { _iShopID = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iChestColumn", DataFormat = DataFormat.TwosComplement)]
        public int iChestColumn
        {
            get { return _iChestColumn; }
            set { _iChestColumn = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The shop fields sit under different tags here than in the request: iShopID is tag 1 there
	/// and tag 3 here, and iChestColumn is tag 2 there and tag 5 here. Values must therefore be
	/// copied property by property, never by reusing bytes or tag numbers.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_BUY_SHOPITEM_SC")]
	public class CMD_BUY_SHOPITEM_SC : IExtensible
	{
        private int _iResult;
        private AccountAssets _updateAssets;
        private int _iShopID;
        private int _iChestColumn;
        /// <summary>
        /// iResult is the only required field, so a reply holding just a result code is a complete
        /// message. iResult 0 alone encodes as the key byte 0x08 followed by 0x00.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// default(AccountAssets) is null, so an unset asset block is simply omitted, and a reader
        /// sees updateAssets as null and must check it before use.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(AccountAssets))]
        [ProtoMember(2, IsRequired = false, Name = @"updateAssets", DataFormat = DataFormat.Default)]
        public AccountAssets updateAssets
        {
            get { return _updateAssets; }
            set { _updateAssets = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iShopID", DataFormat = DataFormat.TwosComplement)]
        public int iShopID
        {
            get { return _iShopID; }
            set { _iShopID = value; }
        }
        /// <summary>
        /// The list is created once and has no setter, so reading fills this existing instance.
        /// Each AwardUnit is written as its own length-prefixed entry under tag 4, even though this
        /// tag is declared before tag 5. An empty list writes nothing, so empty and absent look the
        /// same.
        /// </summary>
        private readonly List<AwardUnit> _szAwardList = new List<AwardUnit>();
        [ProtoMember(4, Name = @"szAwardList", DataFormat = DataFormat.Default)]
        public List<AwardUnit> szAwardList
        {
            get { return _szAwardList; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"iChestColumn", DataFormat = DataFormat.TwosComplement)]
        public int iChestColumn
        {
            get { return _iChestColumn; }
            set { _iChestColumn = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only the tank id, which is required and so written even when it is 0.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_FILL_BULLET_CS")]
	public class CMD_FILL_BULLET_CS : IExtensible
	{
        private int _iTankID;
        [ProtoMember(1, IsRequired = true, Name = @"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Beside the required result, every field is optional. Any count or currency value of zero is
	/// dropped on write and reads back as zero, not as a missing value.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_FILL_BULLET_SC")]
	public class CMD_FILL_BULLET_SC : IExtensible
	{
        private int _iResult;
        private int _iTankID;
        private int _iNormalCount;
        /// <summary>
        /// The binary encoding knows this field only as tag 4, so renaming the property alone
        /// leaves the bytes unchanged. Changing the tag breaks every peer still using 4.
        /// </summary>
        private int _iSpeicalCount;
        private int _iGold;
        private int _iDiamond;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iNormalCount", DataFormat = DataFormat.TwosComplement)]
        public int iNormalCount
        {
            get { return _iNormalCount; }
            set { _iNormalCount = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"iSpeicalCount", DataFormat = DataFormat.TwosComplement)]
        public int iSpeicalCount
        {
            get { return _iSpeicalCount; }
            set { _iSpeicalCount = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"iGold", DataFormat = DataFormat.TwosComplement)]
        public int iGold
        {
            get { return _iGold; }
            set { _iGold = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"iDiamond", DataFormat = DataFormat.TwosComplement)]
        public int iDiamond
        {
            get { return _iDiamond; }
            set { _iDiamond = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same shape as the fill-bullet request, with a single required tank id at tag 1.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_UPGRADE_TANK_CS")]
	public class CMD_UPGRADE_TANK_CS : IExtensible
	{
        private int _iTankID;
        [ProtoMember(1, IsRequired = true, Name = @"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Like the fill-bullet reply, but tag 3 holds iLevel and there is no tag 6. Bytes of a
	/// fill-bullet reply decoded into this class would read the normal count as iLevel, the special
	/// count as iGold and the gold as iDiamond, and iDiamond's tag 6 would land in the extension
	/// object.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_UPGRADE_TANK_SC")]
	public class CMD_UPGRADE_TANK_SC : IExtensible
	{
        private int _iResult;
        private int _iTankID;
        private int _iLevel;
        private int _iGold;
        private int _iDiamond;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iLevel", DataFormat = DataFormat.TwosComplement)]
        public int iLevel
        {
            get { return _iLevel; }
            set { _iLevel = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"iGold", DataFormat = DataFormat.TwosComplement)]
        public int iGold
        {
            get { return _iGold; }
            set { _iGold = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"iDiamond", DataFormat = DataFormat.TwosComplement)]
        public int iDiamond
        {
            get { return _iDiamond; }
            set { _iDiamond = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// All three ids are required, so this request always carries the tank, the new id and the old
	/// id, even when one of them is 0.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_EQUIP_TANK_CS")]
	public class CMD_EQUIP_TANK_CS : IExtensible
	{
        private int _iTankID;
        private int _iNewID;
        private int _iOldID;
        [ProtoMember(1, IsRequired = true, Name = @"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"iNewID", DataFormat = DataFormat.TwosComplement)]
        public int iNewID
        {
            get { return _iNewID; }
            set { _iNewID = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"iOldID", DataFormat = DataFormat.TwosComplement)]
        public int iOldID
        {
            get { return _iOldID; }
            set { _iOldID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Only iResult is required here. The three ids move down to tags 2 to 4 and become optional,
	/// so a zero id is not sent and reads back as 0.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_EQUIP_TANK_SC")]
	public class CMD_EQUIP_TANK_SC : IExtensible
	{
        private int _iResult;
        private int _iTankID;
        private int _iNewID;
        private int _iOldID;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iNewID", DataFormat = DataFormat.TwosComplement)]
        public int iNewID
        {
            get { return _iNewID; }
            set { _iNewID = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"iOldID", DataFormat = DataFormat.TwosComplement)]
        public int iOldID
        {
            get { return _iOldID; }
            set { _iOldID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Only the tank id is required. The shell and skin ids at tags 2 and 3 are left out when 0, so
	/// a receiver cannot tell an explicit 0 from no choice.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_SELECT_TANK_CS")]
	public class CMD_SELECT_TANK_CS : IExtensible
	{
        private int _iTankID;
        private int _iShellId;
        private int _iSkinId;
        [ProtoMember(1, IsRequired = true, Name = @"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iShellId", DataFormat = DataFormat.TwosComplement)]
        public int iShellId
        {
            get { return _iShellId; }
            set { _iShellId = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iSkinId", DataFormat = DataFormat.TwosComplement)]
        public int iSkinId
        {
            get { return _iSkinId; }
            set { _iSkinId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Holds the request's three ids shifted down one tag behind iResult. iTankID is tag 1 in the
	/// request but tag 2 here, and iSkinId is tag 3 there but tag 4 here.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"CMD_SELECT_TANK_SC")]
	public class CMD_SELECT_TANK_SC : IExtensible
	{
        private int _iResult;
        private int _iTankID;
        private int _iShellId;
        private int _iSkinId;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iShellId", DataFormat = DataFormat.TwosComplement)]
        public int iShellId
        {
            get { return _iShellId; }
            set { _iShellId = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"iSkinId", DataFormat = DataFormat.TwosComplement)]
        public int iSkinId
        {
            get { return _iSkinId; }
            set { _iSkinId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Only iTankID and iLevel are required; the three int lists and all other scalars are
	/// optional. List tags 3, 5 and 7 are interleaved with scalar tags 4 to 15, so a new field
	/// needs a number never used before, such as 16 or above.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"TankInfo")]
	public class TankInfo : IExtensible
	{
        private int _iTankID;
        private int _iLevel;
        private int _iCurSkin;
        private int _iCurShell;
        private int _iHealthLv;
        private int _iCommonAttackLv;
        private int _iSuperSkillLv;
        private int _iCupCnt;
        private int _iChip;
        private bool _bisLock;
        private int _iKillPlayerCount;
        private bool _bIsGotRewardKillPlayerCount;
        [ProtoMember(1, IsRequired = true, Name = @"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        /// <summary>
        /// Required, so a level of 0 is still written, unlike the optional per-stat levels below.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"iLevel", DataFormat = DataFormat.TwosComplement)]
        public int iLevel
        {
            get { return _iLevel; }
            set { _iLevel = value; }
        }
        /// <summary>
        /// Int lists use TwosComplement without packing, so each entry is written as its own
        /// key-and-varint pair: [1, 2] under tag 3 becomes 0x18 0x01 0x18 0x02. An empty list
        /// writes nothing.
        /// </summary>
        private readonly List<int> _szEquipList = new List<int>();
        [ProtoMember(3, Name = @"szEquipList", DataFormat = DataFormat.TwosComplement)]
        public List<int> szEquipList
        {
            get { return _szEquipList; }
        }
        /// <summary>
        /// Optional with a zero default, so a skin id of 0 is never sent and cannot be told apart
        /// from no current skin.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"iCurSkin", DataFormat = DataFormat.TwosComplement)]
        public int iCurSkin
        {
            get { return _iCurSkin; }
            set { _iCurSkin = value; }
        }
        private readonly List<int> _szSkinList = new List<int>();
        [ProtoMember(5, Name = @"szSkinList", DataFormat = DataFormat.TwosComplement)]
        public List<int> szSkinList
        {
            get { return _szSkinList; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"iCurShell", DataFormat = DataFormat.TwosComplement)]
        public int iCurShell
        {
            get { return _iCurShell; }
            set { _iCurShell = value; }
        }
        /// <summary>
        /// Filled in place on read like the other getter-only lists. Its entries are written under
        /// tag 7, between iCurShell at tag 6 and iHealthLv at tag 8.
        /// </summary>
        private readonly List<int> _szShellList = new List<int>();
        [ProtoMember(7, Name = @"szShellList", DataFormat = DataFormat.TwosComplement)]
        public List<int> szShellList
        {
            get { return _szShellList; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(8, IsRequired = false, Name = @"iHealthLv", DataFormat = DataFormat.TwosComplement)]
        public int iHealthLv
        {
            get { return _iHealthLv; }
            set { _iHealthLv = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"iCommonAttackLv", DataFormat = DataFormat.TwosComplement)]
        public int iCommonAttackLv
        {
            get { return _iCommonAttackLv; }
            set { _iCommonAttackLv = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(10, IsRequired = false, Name = @"iSuperSkillLv", DataFormat = DataFormat.TwosComplement)]
        public int iSuperSkillLv
        {
            get { return _iSuperSkillLv; }
            set { _iSuperSkillLv = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(11, IsRequired = false, Name = @"iCupCnt", DataFormat = DataFormat.TwosComplement)]
        public int iCupCnt
        {
            get { return _iCupCnt; }
            set { _iCupCnt = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(12, IsRequired = false, Name = @"iChip", DataFormat = DataFormat.TwosComplement)]
        public int iChip
        {
            get { return _iChip; }
            set { _iChip = value; }
        }
        /// <summary>
        /// A bool is written as a varint 0 or 1. With a false default only true is sent, so true
        /// under tag 13 becomes 0x68 0x01.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        [ProtoMember(13, IsRequired = false, Name = @"bisLock", DataFormat = DataFormat.Default)]
        public bool bisLock
        {
            get { return _bisLock; }
            set { _bisLock = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(14, IsRequired = false, Name = @"iKillPlayerCount", DataFormat = DataFormat.TwosComplement)]
        public int iKillPlayerCount
        {
            get { return _iKillPlayerCount; }
            set { _iKillPlayerCount = value; }
        }
        /// <summary>
        /// As with bisLock, false is never written. A true value under tag 15 encodes as 0x78 0x01.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        [ProtoMember(15, IsRequired = false, Name = @"bIsGotRewardKillPlayerCount", DataFormat = DataFormat.Default)]
        public bool bIsGotRewardKillPlayerCount
        {
            get { return _bIsGotRewardKillPlayerCount; }
            set { _bIsGotRewardKillPlayerCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Both id and count are required, so each item entry carries two fields even when the count is
	/// 0.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"ItemInfo")]
	public class ItemInfo : IExtensible
	{
        private int _iItemID;
        private int _iCount;
        [ProtoMember(1, IsRequired = true, Name = @"iItemID", DataFormat = DataFormat.TwosComplement)]
        public int iItemID
        {
            get { return _iItemID; }
            set { _iItemID = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"iCount", DataFormat = DataFormat.TwosComplement)]
        public int iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// All three ints are required and always written, so a reader always gets explicit values for
	/// id, iGetTime and count.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"AccountActivityItem")]
	public class AccountActivityItem : IExtensible
	{
        private int _iID;
        private int _iGetTime;
        private int _iCount;
        [ProtoMember(1, IsRequired = true, Name = @"iID", DataFormat = DataFormat.TwosComplement)]
        public int iID
        {
            get { return _iID; }
            set { _iID = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"iGetTime", DataFormat = DataFormat.TwosComplement)]
        public int iGetTime
        {
            get { return _iGetTime; }
            set { _iGetTime = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"iCount", DataFormat = DataFormat.TwosComplement)]
        public int iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// iTimeZone is declared after the two lists but holds tag 1. Tags, not declaration order,
	/// define the contract, so reordering the properties does not change the format.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"AccountActivity")]
	public class AccountActivity : IExtensible
	{
        private int _iTimeZone;
        /// <summary>
        /// Neither list has a setter. Reading appends into the instances created here, and an empty
        /// list produces no bytes for its tag.
        /// </summary>
        private readonly List<AccountActivityItem> _szActivityList = new List<AccountActivityItem>();
        [ProtoMember(2, Name = @"szActivityList", DataFormat = DataFormat.Default)]
        public List<AccountActivityItem> szActivityList
        {
            get { return _szActivityList; }
        }
        /// <summary>
        /// Each id in this list is written as a separate varint entry under tag 3, following the
        /// same unpacked rule as the TankInfo lists.
        /// </summary>
        private readonly List<int> _szWelFareList = new List<int>();
        [ProtoMember(3, Name = @"szWelFareList", DataFormat = DataFormat.TwosComplement)]
        public List<int> szWelFareList
        {
            get { return _szWelFareList; }
        }
        [ProtoMember(1, IsRequired = true, Name = @"iTimeZone", DataFormat = DataFormat.TwosComplement)]
        public int iTimeZone
        {
            get { return _iTimeZone; }
            set { _iTimeZone = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The first four values are required and always sent. Only iHisGetVal at tag 5 is optional and
	/// is dropped when it is 0.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"ShareAwardKeke")]
	public class ShareAwardKeke : IExtensible
	{
        private int _iWeekRefreshSec;
        private int _iDayRefreshSec;
        private int _iDayGetVal;
        private int _iWeekGetVal;
        private int _iHisGetVal;
        /// <summary>
        /// Like every int here this is a signed varint, so a value that went negative would cost
        /// ten bytes on the wire instead of one to five.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"iWeekRefreshSec", DataFormat = DataFormat.TwosComplement)]
        public int iWeekRefreshSec
        {
            get { return _iWeekRefreshSec; }
            set { _iWeekRefreshSec = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"iDayRefreshSec", DataFormat = DataFormat.TwosComplement)]
        public int iDayRefreshSec
        {
            get { return _iDayRefreshSec; }
            set { _iDayRefreshSec = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"iDayGetVal", DataFormat = DataFormat.TwosComplement)]
        public int iDayGetVal
        {
            get { return _iDayGetVal; }
            set { _iDayGetVal = value; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"iWeekGetVal", DataFormat = DataFormat.TwosComplement)]
        public int iWeekGetVal
        {
            get { return _iWeekGetVal; }
            set { _iWeekGetVal = value; }
        }
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"iHisGetVal", DataFormat = DataFormat.TwosComplement)]
        public int iHisGetVal
        {
            get { return _iHisGetVal; }
            set { _iHisGetVal = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
