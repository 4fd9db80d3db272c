/*
 * Declares protobuf-net message contracts: plain classes whose private fields sit behind get/set
 * properties tagged with ProtoMember numbers, which protobuf-net reads to turn each object into
 * protocol buffer bytes and back. AccountAssets is the central record. It holds scalar counters
 * plus lists of the smaller RuleGold, ChestItem, ShopItem, GiftBagItem and stChestBoxSequence
 * records declared here, and it travels nested inside CMD_QUERY_ASSETS_SC and
 * CMD_DO_BINDACCOUNT_SC. Each CMD_ class carries one to four fields: result codes, GameAccount,
 * AccountSegment or AccountAssets references, or a single counter. No class has logic beyond its
 * accessors and the IExtensible hook, so there is no shared state and no required call order;
 * every field value is set by whoever builds or deserializes the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GSProto
	{
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleGold")]
		public partial class RuleGold : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// RuleGold is one entry of AccountAssets.szRuleGold. Tags 1 to 3 are IsRequired, so
			/// protobuf-net writes them even when they hold zero. Tags 4 and 5 are optional and are
			/// left out while zero, so for those two a receiver sees zero either way.
			/// </summary>
			private int _iRuleId;
			/// <summary>
			/// The tag number, not the property name, identifies the field on the wire, and the
			/// Name strings only feed schema output. A rename is harmless, but changing a tag makes
			/// existing peers misread or drop the value. TwosComplement is a plain varint: 5 takes
			/// one byte, but any negative value such as -1 is sign-extended and takes ten bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRuleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iRuleId
			{
				get { return _iRuleId; }
				set { _iRuleId = value; }
			}
			private int _iLastGetSec;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iLastGetSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iLastGetSec
			{
				get { return _iLastGetSec; }
				set { _iLastGetSec = value; }
			}
			private int _iGoldNum;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iGoldNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iGoldNum
			{
				get { return _iGoldNum; }
				set { _iGoldNum = value; }
			}
			/// <summary>
			/// The initializer must match DefaultValue. protobuf-net skips writing a value equal to
			/// DefaultValue and, when the field is absent, leaves whatever the initializer set. If
			/// the initializer were 5, a sender holding 0 would write nothing and the receiver
			/// would read 5.
			/// </summary>
			private int _iIronNum = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iIronNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iIronNum
			{
				get { return _iIronNum; }
				set { _iIronNum = value; }
			}
			private int _iSourceNum = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iSourceNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iSourceNum
			{
				get { return _iSourceNum; }
				set { _iSourceNum = value; }
			}
			/// <summary>
			/// Holds fields whose tags this class does not declare, so data from a peer with a
			/// larger schema is kept and written back out when this object is reserialized.
			/// Extensible.GetExtensionObject allocates it only when createIfMissing is true;
			/// otherwise it can stay null.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestItem")]
		public partial class ChestItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// ChestItem is one entry of AccountAssets.szChestList. Only iChestId is required; the
			/// other five ints are optional and omitted while zero. Worked bytes: iChestId = 7 with
			/// every other field zero serializes to 08 07. Here 08 is the key (1 &lt;&lt; 3 with
			/// varint wire type 0) and 07 is the value.
			/// </summary>
			private int _iChestId;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iChestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iChestId
			{
				get { return _iChestId; }
				set { _iChestId = value; }
			}
			/// <summary>
			/// Because zero is not written, a receiver cannot tell a zero iChestStartTime from one
			/// that was never sent. The same holds for iChestLeftSec, iTimeToOpen, iMedalToOpen and
			/// iType.
			/// </summary>
			private int _iChestStartTime = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iChestStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iChestStartTime
			{
				get { return _iChestStartTime; }
				set { _iChestStartTime = value; }
			}
			private int _iChestLeftSec = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iChestLeftSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iChestLeftSec
			{
				get { return _iChestLeftSec; }
				set { _iChestLeftSec = value; }
			}
			private int _iTimeToOpen = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTimeToOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iTimeToOpen
			{
				get { return _iTimeToOpen; }
				set { _iTimeToOpen = value; }
			}
			private int _iMedalToOpen = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iMedalToOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iMedalToOpen
			{
				get { return _iMedalToOpen; }
				set { _iMedalToOpen = value; }
			}
			private int _iType = default(int);
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iType
			{
				get { return _iType; }
				set { _iType = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopItem")]
		public partial class ShopItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// ShopItem is one entry of AccountAssets.szShopedItemList, and both of its fields are
			/// required. With iProductID = 3 and bAlreadyBuy = false it serializes to 08 03 10 00.
			/// The false is still written because IsRequired forces it, and 10 is the key for tag 2
			/// (2 &lt;&lt; 3).
			/// </summary>
			private int _iProductID;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iProductID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iProductID
			{
				get { return _iProductID; }
				set { _iProductID = value; }
			}
			private bool _bAlreadyBuy;
			/// <summary>
			/// DataFormat.Default for a bool encodes a one-byte varint, 0 for false and 1 for true.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bAlreadyBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool bAlreadyBuy
			{
				get { return _bAlreadyBuy; }
				set { _bAlreadyBuy = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GiftBagItem")]
		public partial class GiftBagItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// GiftBagItem is one entry of AccountAssets.vecGiftBagItem. A string under
			/// DataFormat.Default is written as a length prefix followed by its UTF-8 bytes. This
			/// field has no initializer, so a newly constructed GiftBagItem holds null here until
			/// the field is set or filled by deserialization.
			/// </summary>
			private string _strProductID;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strProductID", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string strProductID
			{
				get { return _strProductID; }
				set { _strProductID = value; }
			}
			/// <summary>
			/// Required, so false is written as well, unlike the optional bools in AccountAssets
			/// that vanish from the wire when false.
			/// </summary>
			private bool _bShopOrStore;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bShopOrStore", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool bShopOrStore
			{
				get { return _bShopOrStore; }
				set { _bShopOrStore = value; }
			}
			private int _iBuyTime;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iBuyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iBuyTime
			{
				get { return _iBuyTime; }
				set { _iBuyTime = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"stChestBoxSequence")]
		public partial class stChestBoxSequence : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// stChestBoxSequence is one entry of AccountAssets.lstChestBoxSequence. Both ints are
			/// required and are written on every serialization, zero included, so each entry costs
			/// at least four bytes.
			/// </summary>
			private int _iBoxSequence;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iBoxSequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iBoxSequence
			{
				get { return _iBoxSequence; }
				set { _iBoxSequence = value; }
			}
			private int _iGameRule;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iGameRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iGameRule
			{
				get { return _iGameRule; }
				set { _iGameRule = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccountAssets")]
		public partial class AccountAssets : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// AccountAssets uses tags 1 to 36 without gaps. A new member must take a tag not used
			/// here, because reusing one would make old and new peers read each other's bytes as
			/// the wrong field. Only tags 1 to 3 are required; the rest are optional scalars,
			/// nullable sub-messages or repeated lists.
			/// </summary>
			private int _iGold;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iGold
			{
				get { return _iGold; }
				set { _iGold = value; }
			}
			private int _iDiamond;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iDiamond
			{
				get { return _iDiamond; }
				set { _iDiamond = value; }
			}
			private int _iCurrentTank;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iCurrentTank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iCurrentTank
			{
				get { return _iCurrentTank; }
				set { _iCurrentTank = value; }
			}
			/// <summary>
			/// Each list is readonly and exposed by a getter only, so it is never null and starts
			/// empty. protobuf-net fills it by adding items to the existing instance. Deserializing
			/// into a fresh AccountAssets yields just the sent items, while merging into one that
			/// already has items appends to them. An empty list writes nothing, and each element is
			/// written as its own length-prefixed entry under tag 4.
			/// </summary>
			private readonly global::System.Collections.Generic.List<TankInfo> _szTankList = new global::System.Collections.Generic.List<TankInfo>();
			[global::ProtoBuf.ProtoMember(4, Name=@"szTankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<TankInfo> szTankList
			{
				get { return _szTankList; }
			}
		  
			/// <summary>
			/// Same list rules as szTankList, with ItemInfo entries under tag 5.
			/// </summary>
			private readonly global::System.Collections.Generic.List<ItemInfo> _szItemList = new global::System.Collections.Generic.List<ItemInfo>();
			[global::ProtoBuf.ProtoMember(5, Name=@"szItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<ItemInfo> szItemList
			{
				get { return _szItemList; }
			}
		  
			/// <summary>
			/// A nested message reference: null is not written, and a missing tag 6 leaves it null
			/// after deserialization, so readers must check it before use.
			/// </summary>
			private AccountActivity _activityInfo = null;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"activityInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public AccountActivity activityInfo
			{
				get { return _activityInfo; }
				set { _activityInfo = value; }
			}
			private int _iKekedou = default(int);
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iKekedou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iKekedou
			{
				get { return _iKekedou; }
				set { _iKekedou = value; }
			}
			/// <summary>
			/// Same null-when-absent behavior as activityInfo, under tag 8.
			/// </summary>
			private ShareAwardKeke _shareAwardKeke = null;
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shareAwardKeke", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public ShareAwardKeke shareAwardKeke
			{
				get { return _shareAwardKeke; }
				set { _shareAwardKeke = value; }
			}
			private int _iWater = default(int);
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iWater", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iWater
			{
				get { return _iWater; }
				set { _iWater = value; }
			}
			/// <summary>
			/// Holds the RuleGold records declared above. Each is written as a separate tag 10
			/// entry in list order and read back in the same order.
			/// </summary>
			private readonly global::System.Collections.Generic.List<RuleGold> _szRuleGold = new global::System.Collections.Generic.List<RuleGold>();
			[global::ProtoBuf.ProtoMember(10, Name=@"szRuleGold", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<RuleGold> szRuleGold
			{
				get { return _szRuleGold; }
			}
		  
			private int _iChip = default(int);
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iChip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iChip
			{
				get { return _iChip; }
				set { _iChip = value; }
			}
			/// <summary>
			/// Nothing in this class links iChestBuyCount to iChestBuyDateTime or to the other
			/// chest counters below. Every setter accepts any int, negatives included, so any
			/// consistency between these fields must be kept by the code that fills them.
			/// </summary>
			private int _iChestBuyCount = default(int);
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iChestBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iChestBuyCount
			{
				get { return _iChestBuyCount; }
				set { _iChestBuyCount = value; }
			}
			private int _iChestBuyDateTime = default(int);
			[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"iChestBuyDateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iChestBuyDateTime
			{
				get { return _iChestBuyDateTime; }
				set { _iChestBuyDateTime = value; }
			}
			private int _iOnlineChestLeftTime = default(int);
			[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"iOnlineChestLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iOnlineChestLeftTime
			{
				get { return _iOnlineChestLeftTime; }
				set { _iOnlineChestLeftTime = value; }
			}
			private int _iOnlineChestLastTime = default(int);
			[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iOnlineChestLastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iOnlineChestLastTime
			{
				get { return _iOnlineChestLastTime; }
				set { _iOnlineChestLastTime = value; }
			}
			/// <summary>
			/// List of the ChestItem records declared above, under tag 16. The same never-null,
			/// append-on-merge rules as szTankList apply.
			/// </summary>
			private readonly global::System.Collections.Generic.List<ChestItem> _szChestList = new global::System.Collections.Generic.List<ChestItem>();
			[global::ProtoBuf.ProtoMember(16, Name=@"szChestList", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<ChestItem> szChestList
			{
				get { return _szChestList; }
			}
		  
			/// <summary>
			/// This scalar and the lstChestBoxSequence list at tag 33 are independent wire fields;
			/// setting one does not update the other.
			/// </summary>
			private int _iChestBoxSequence = default(int);
			[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"iChestBoxSequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iChestBoxSequence
			{
				get { return _iChestBoxSequence; }
				set { _iChestBoxSequence = value; }
			}
			/// <summary>
			/// The class does not cap iDoublerGoldTotal at iDoublerGoldMax; both are plain optional
			/// ints that accept any value.
			/// </summary>
			private int _iDoublerGoldMax = default(int);
			[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"iDoublerGoldMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iDoublerGoldMax
			{
				get { return _iDoublerGoldMax; }
				set { _iDoublerGoldMax = value; }
			}
			private int _iDoublerGoldTotal = default(int);
			[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"iDoublerGoldTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iDoublerGoldTotal
			{
				get { return _iDoublerGoldTotal; }
				set { _iDoublerGoldTotal = value; }
			}
			/// <summary>
			/// List of ShopItem records under tag 20, with the same list rules as szTankList.
			/// </summary>
			private readonly global::System.Collections.Generic.List<ShopItem> _szShopedItemList = new global::System.Collections.Generic.List<ShopItem>();
			[global::ProtoBuf.ProtoMember(20, Name=@"szShopedItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<ShopItem> szShopedItemList
			{
				get { return _szShopedItemList; }
			}
		  
			private int _iShopedItemListLastTime = default(int);
			[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"iShopedItemListLastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iShopedItemListLastTime
			{
				get { return _iShopedItemListLastTime; }
				set { _iShopedItemListLastTime = value; }
			}
			private int _iChestFightTeamLastTime = default(int);
			[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"iChestFightTeamLastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iChestFightTeamLastTime
			{
				get { return _iChestFightTeamLastTime; }
				set { _iChestFightTeamLastTime = value; }
			}
			private int _iRestoreData = default(int);
			[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"iRestoreData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iRestoreData
			{
				get { return _iRestoreData; }
				set { _iRestoreData = value; }
			}
			private int _iOpenChestCount = default(int);
			[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"iOpenChestCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iOpenChestCount
			{
				get { return _iOpenChestCount; }
				set { _iOpenChestCount = value; }
			}
			/// <summary>
			/// Optional bools default to false, and false is not written, so only true costs bytes.
			/// For tag 25 the key is 25 &lt;&lt; 3 = 200, which needs two varint bytes (C8 01). A
			/// true value therefore takes three bytes in all: C8 01 01.
			/// </summary>
			private bool _bIsGetNewPlayerGiftBag = default(bool);
			[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"bIsGetNewPlayerGiftBag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool bIsGetNewPlayerGiftBag
			{
				get { return _bIsGetNewPlayerGiftBag; }
				set { _bIsGetNewPlayerGiftBag = value; }
			}
			private bool _bIsGetNewPlayerChest = default(bool);
			[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"bIsGetNewPlayerChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool bIsGetNewPlayerChest
			{
				get { return _bIsGetNewPlayerChest; }
				set { _bIsGetNewPlayerChest = value; }
			}
			private int _iLastUpdateTime = default(int);
			[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"iLastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iLastUpdateTime
			{
				get { return _iLastUpdateTime; }
				set { _iLastUpdateTime = value; }
			}
			private bool _bIsGotRewardOpenChestCount = default(bool);
			[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"bIsGotRewardOpenChestCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool bIsGotRewardOpenChestCount
			{
				get { return _bIsGotRewardOpenChestCount; }
				set { _bIsGotRewardOpenChestCount = value; }
			}
			/// <summary>
			/// List of GiftBagItem records under tag 29. Each entry's fields are written inside its
			/// own length-prefixed block.
			/// </summary>
			private readonly global::System.Collections.Generic.List<GiftBagItem> _vecGiftBagItem = new global::System.Collections.Generic.List<GiftBagItem>();
			[global::ProtoBuf.ProtoMember(29, Name=@"vecGiftBagItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<GiftBagItem> vecGiftBagItem
			{
				get { return _vecGiftBagItem; }
			}
		  
			/// <summary>
			/// List of TankInfoCommander entries under tag 30, kept apart from szTankList at tag 4;
			/// the class does not relate the two lists.
			/// </summary>
			private readonly global::System.Collections.Generic.List<TankInfoCommander> _lstTankListCommander = new global::System.Collections.Generic.List<TankInfoCommander>();
			[global::ProtoBuf.ProtoMember(30, Name=@"lstTankListCommander", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<TankInfoCommander> lstTankListCommander
			{
				get { return _lstTankListCommander; }
			}
		  
			private int _iCostIron = default(int);
			[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"iCostIron", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iCostIron
			{
				get { return _iCostIron; }
				set { _iCostIron = value; }
			}
			private int _iCostSource = default(int);
			[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"iCostSource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iCostSource
			{
				get { return _iCostSource; }
				set { _iCostSource = value; }
			}
			private readonly global::System.Collections.Generic.List<stChestBoxSequence> _lstChestBoxSequence = new global::System.Collections.Generic.List<stChestBoxSequence>();
			[global::ProtoBuf.ProtoMember(33, Name=@"lstChestBoxSequence", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<stChestBoxSequence> lstChestBoxSequence
			{
				get { return _lstChestBoxSequence; }
			}
		  
			private int _iMedalCount = default(int);
			[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"iMedalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iMedalCount
			{
				get { return _iMedalCount; }
				set { _iMedalCount = value; }
			}
			/// <summary>
			/// Stored and sent as one whole int; this class gives no meaning to individual bits.
			/// </summary>
			private int _iFlags = default(int);
			[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"iFlags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iFlags
			{
				get { return _iFlags; }
				set { _iFlags = value; }
			}
			private int _iOpenChestLastTime = default(int);
			[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"iOpenChestLastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int iOpenChestLastTime
			{
				get { return _iOpenChestLastTime; }
				set { _iOpenChestLastTime = value; }
			}
			/// <summary>
			/// Same unknown-field store as in RuleGold, so fields beyond tag 36 sent by a peer
			/// survive a read and rewrite.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_QUERY_ASSETS_SC")]
		public partial class CMD_QUERY_ASSETS_SC : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Wraps an AccountAssets record with a result code. iResult is required and always
			/// written, so a zero result still reaches the receiver.
			/// </summary>
			private int _iResult;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iResult
			{
				get { return _iResult; }
				set { _iResult = value; }
			}
			/// <summary>
			/// Optional and null by default. When the sender leaves it null, tag 2 is not written
			/// and the receiver's assets is null, so check it before touching any of its lists.
			/// When present, the whole AccountAssets graph is nested as one length-prefixed block.
			/// </summary>
			private AccountAssets _assets = null;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"assets", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public AccountAssets assets
			{
				get { return _assets; }
				set { _assets = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DO_BINDACCOUNT_CS")]
		public partial class CMD_DO_BINDACCOUNT_CS : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Required, but there is no initializer, so a new CMD_DO_BINDACCOUNT_CS starts with
			/// account null until the caller sets it.
			/// </summary>
			private GameAccount _account;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public GameAccount account
			{
				get { return _account; }
				set { _account = value; }
			}
			/// <summary>
			/// Optional bool: false is not written, so omitting it and sending false look the same
			/// to the receiver.
			/// </summary>
			private bool _useCurrentData = default(bool);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"useCurrentData", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool useCurrentData
			{
				get { return _useCurrentData; }
				set { _useCurrentData = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DO_BINDACCOUNT_SC")]
		public partial class CMD_DO_BINDACCOUNT_SC : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Carries a required iResult plus three optional references. Each of account, segment
			/// and assets may be absent independently of the others and of iResult, and each
			/// arrives as null when not sent.
			/// </summary>
			private int _iResult;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iResult
			{
				get { return _iResult; }
				set { _iResult = value; }
			}
			private GameAccount _account = null;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public GameAccount account
			{
				get { return _account; }
				set { _account = value; }
			}
			private AccountSegment _segment = null;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"segment", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public AccountSegment segment
			{
				get { return _segment; }
				set { _segment = value; }
			}
			private AccountAssets _assets = null;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"assets", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public AccountAssets assets
			{
				get { return _assets; }
				set { _assets = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_QUERY_BINDACCOUNT_CS")]
		public partial class CMD_QUERY_BINDACCOUNT_CS : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// A single required GameAccount reference with no initializer, so it is null on a new
			/// instance until set.
			/// </summary>
			private GameAccount _account;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public GameAccount account
			{
				get { return _account; }
				set { _account = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_QUERY_BINDACCOUNT_SC")]
		public partial class CMD_QUERY_BINDACCOUNT_SC : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// iResult is always written, bAccountHaveData only when true, and netAccountSegment
			/// only when non-null. A receiver therefore sees false and null for anything the sender
			/// left out.
			/// </summary>
			private int _iResult;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iResult
			{
				get { return _iResult; }
				set { _iResult = value; }
			}
			private bool _bAccountHaveData = default(bool);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bAccountHaveData", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool bAccountHaveData
			{
				get { return _bAccountHaveData; }
				set { _bAccountHaveData = value; }
			}
			private AccountSegment _netAccountSegment = null;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"netAccountSegment", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public AccountSegment netAccountSegment
			{
				get { return _netAccountSegment; }
				set { _netAccountSegment = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_QUIT_TEAMQUEUE_SC")]
		public partial class CMD_QUIT_TEAMQUEUE_SC : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Only a required iResult. With iResult = 0 the message still serializes to two bytes,
			/// 08 00, because required fields are written even at their default.
			/// </summary>
			private int _iResult;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iResult
			{
				get { return _iResult; }
				set { _iResult = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_TEAM_QUEUE_SC")]
		public partial class CMD_TEAM_QUEUE_SC : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Required int written as a plain varint. For example, iWaitedSecond = 300 encodes as
			/// key 08 then AC 02, three bytes in total, since 300 needs two 7-bit groups.
			/// </summary>
			private int _iWaitedSecond;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iWaitedSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iWaitedSecond
			{
				get { return _iWaitedSecond; }
				set { _iWaitedSecond = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
}
