/*
 * These are protobuf-net message contracts for a game service protocol. One class is a request
 * (CMD_QUERY_SEGMENT_CS), which carries a GameAccount. The other classes are records: a season
 * record, per-mode fight statistics, a set of counters each paired with a reward flag, and two
 * invitation descriptors. The classes hold no logic beyond property storage, so the serializer
 * drives everything from the attributes. ProtoMember tag numbers and wire formats define the
 * binary layout, and DefaultValue and IsRequired decide which fields are written. Each class keeps
 * an extension object so that fields it does not declare are kept across a read and rewrite.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace GSProto
{
    /// <summary>
    /// The contract Name and member Names only label the message in generated schemas. On the wire,
    /// only tag numbers identify fields, so renaming a property is harmless but renumbering a tag
    /// breaks compatibility with existing peers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "GameAccount")]
    [Serializable]
    public class GameAccount : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each account sub-message defaults to null, and a null reference member is simply not
        /// written. A GameAccount with all of these unset, iAccountType 0 and strUUID "" therefore
        /// serializes to zero bytes.
        /// </summary>
        private AccountMsSDK _qqwxAccount;
        private int _iAccountType;
        private AccountGoogle _googleAccount;
        private AccountGameCenter _gameCenterAccount;
        private AccountYouJiu _youjiuAccount;
        private AccountUC _ucAccount;
        private AccountMI _miAccount;
        private AccountOppo _oppoAccount;
        private AccountCustom _customAccount;
        /// <summary>
        /// Set lazily by GetExtensionObject and used by protobuf-net to hold fields whose tags this
        /// class does not declare, so they survive being read and written back.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Initialized to string.Empty to match the DefaultValue("") on strUUID. When tag 1 is
        /// absent, deserialization leaves this initial value in place, so readers see "" rather
        /// than null.
        /// </summary>
        private string _strUUID = string.Empty;

        public GameAccount()
        {
        }

        /// <summary>
        /// The value is optional and is omitted from output when it equals "". On the wire it is a
        /// length-delimited field with key byte 0x0A, from (1 &lt;&lt; 3) | 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strUUID
        {
            get => this._strUUID;
            set => this._strUUID = value;
        }

        /// <summary>
        /// This and tags 4 to 10 are nested messages written length-delimited. Nothing in this
        /// class links iAccountType to which of the eight account properties is populated, so
        /// callers must keep them consistent themselves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "qqwxAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AccountMsSDK qqwxAccount
        {
            get => this._qqwxAccount;
            set => this._qqwxAccount = value;
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint with key byte 0x18, from (3 &lt;&lt; 3)
        /// | 0. For example, 5 takes one byte and 300 takes two, but any negative value takes ten
        /// bytes. A value of 0 is omitted because it matches the DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iAccountType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iAccountType
        {
            get => this._iAccountType;
            set => this._iAccountType = value;
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "googleAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AccountGoogle googleAccount
        {
            get => this._googleAccount;
            set => this._googleAccount = value;
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "gameCenterAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AccountGameCenter gameCenterAccount
        {
            get => this._gameCenterAccount;
            set => this._gameCenterAccount = value;
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "youjiuAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AccountYouJiu youjiuAccount
        {
            get => this._youjiuAccount;
            set => this._youjiuAccount = value;
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "ucAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AccountUC ucAccount
        {
            get => this._ucAccount;
            set => this._ucAccount = value;
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "miAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AccountMI miAccount
        {
            get => this._miAccount;
            set => this._miAccount = value;
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "oppoAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AccountOppo oppoAccount
        {
            get => this._oppoAccount;
            set => this._oppoAccount = value;
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "customAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AccountCustom customAccount
        {
            get => this._customAccount;
            set => this._customAccount = value;
        }

        /// <summary>
        /// protobuf-net calls this explicit interface member. With createIfMissing true,
        /// Extensible.GetExtensionObject allocates the store into extensionObject by reference, and
        /// with false it can return null when no unknown fields were read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}

namespace GSProto
{
    /// <summary>
    /// A request message whose only declared content is the account to look up.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "CMD_QUERY_SEGMENT_CS")]
    [global::System.Serializable]
    public class CMD_QUERY_SEGMENT_CS : global::ProtoBuf.IExtensible
    {
        private GameAccount _accountInfo;

        public CMD_QUERY_SEGMENT_CS()
        {
        }

        /// <summary>
        /// IsRequired makes the serializer write this member without a default-value check, so a
        /// populated GameAccount is always emitted under tag 1, even one whose own fields are all
        /// defaults.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "accountInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public GameAccount accountInfo
        {
            get => this._accountInfo;
            set => this._accountInfo = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>

            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        /// <summary>
        /// This is declared after the interface method that uses it, but field order in a class has
        /// no effect on serialization, since layout comes from the tags.
        /// </summary>
        private IExtension extensionObject;
    }
}

namespace GSProto
{
    /// <summary>
    /// A pair of ints keyed by tag. A record with both values 0 serializes to nothing, and an empty
    /// record reads back as 0 and 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "SeasonRecord")]
    [global::System.Serializable]
    public class SeasonRecord : global::ProtoBuf.IExtensible
    {
        private int _iSeasonID;
        private int _iValue;
        private IExtension extensionObject;

        public SeasonRecord()
        {
        }

        /// <summary>
        /// Both fields use varint encoding with key bytes 0x08 and 0x10. For example, iSeasonID 3
        /// and iValue 7 encode as 08 03 10 07, four bytes in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iSeasonID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iSeasonID
        {
            get => this._iSeasonID;
            set => this._iSeasonID = value;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iValue
        {
            get => this._iValue;
            set => this._iValue = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 

            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}

namespace GSProto
{
    /// <summary>
    /// Fight statistics for one mode. The first two tags are required and the rest are optional
    /// counters that are dropped when zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "ActorFightRecord")]
    [global::System.Serializable]
    public class ActorFightRecord : global::ProtoBuf.IExtensible
    {
        private int _iModeId;
        private int _iWinFirstCnt;
        private int _iWinCount;
        private int _iBattleCount;
        private int _iMVPCount;
        private int _iMatchPoint;
        private IExtension extensionObject;

        public ActorFightRecord()
        {
        }

        /// <summary>
        /// Because iModeId and iWinFirstCnt are required, they are written even when zero. A
        /// freshly constructed record therefore serializes to 08 00 10 00 rather than an empty
        /// payload.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "iModeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iModeId
        {
            get => this._iModeId;
            set => this._iModeId = value;
        }

        /// <summary>
        /// Shares the required rule of iModeId: it is always emitted, unlike the optional counters
        /// that follow.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "iWinFirstCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iWinFirstCnt
        {
            get => this._iWinFirstCnt;
            set => this._iWinFirstCnt = value;
        }

        /// <summary>
        /// Tags 3 to 6 follow the usual optional pattern: each is omitted when 0 and left at 0 by
        /// deserialization when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iWinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iWinCount
        {
            get => this._iWinCount;
            set => this._iWinCount = value;
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iBattleCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iBattleCount
        {
            get => this._iBattleCount;
            set => this._iBattleCount = value;
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "iMVPCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iMVPCount
        {
            get => this._iMVPCount;
            set => this._iMVPCount = value;
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "iMatchPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iMatchPoint
        {
            get => this._iMatchPoint;
            set => this._iMatchPoint = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}

namespace GSProto
{
    /// <summary>
    /// Counters stored next to boolean flags of matching names. Tags 1 to 8 are counters, and tags
    /// 9 to 16 are flags in the same order. The later pair of counters takes tags 17 and 18, and
    /// its flags take 19 and 20. Adding another pair means adding new tags, not reordering existing
    /// ones.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "NumbericalRankRecord")]
    [global::System.Serializable]
    public class NumbericalRankRecord : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All twenty backing fields rely on C# zero initialization, which equals every member's
        /// DefaultValue, so absent fields and omitted fields read back the same.
        /// </summary>
        private int _iGrabItemCount;
        private int _iDestroyBuildingCountInDefense;
        private int _iGetDiamondCountInDefense;
        private int _iGetDiamondCountInSurvive;
        private int _iGoalCount;
        private int _iKillBossCount;
        private int _iLiveBossTime;
        private int _iKillPlayerCountInStarFight;
        /// <summary>
        /// The bool fields are encoded as one-byte varints, 0 or 1, and a false value is never
        /// written because false is the declared default.
        /// </summary>
        private bool _bIsGotRewardGrabItemCount;
        private bool _bIsGotRewardDestroyBuildingCountInDefense;
        private bool _bIsGotRewardGetDiamondCountInDefense;
        private bool _bIsGotRewardGetDiamondCountInSurvive;
        private bool _bIsGotRewardGoalCount;
        private bool _bIsGotRewardKillBossCount;
        private bool _bIsGotRewardLiveBossTime;
        private bool _bIsGotRewardKillPlayerCountInStarFight;
        private int _iDestroyBuildingCountInDIYChampionship;
        private int _iGetDiamondCountInDIYChampionship;
        private bool _bIsGotRewardDestroyBuildingCountInDIYChampionship;
        private bool _bIsGotRewardGetDiamondCountInDIYChampionship;
        private IExtension extensionObject;

        public NumbericalRankRecord()
        {
        }

        /// <summary>
        /// A set of counters cannot be told apart from all-zero counters after a round trip,
        /// because zero values are not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iGrabItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iGrabItemCount
        {
            get => this._iGrabItemCount;
            set => this._iGrabItemCount = value;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iDestroyBuildingCountInDefense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iDestroyBuildingCountInDefense
        {
            get => this._iDestroyBuildingCountInDefense;
            set => this._iDestroyBuildingCountInDefense = value;
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iGetDiamondCountInDefense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iGetDiamondCountInDefense
        {
            get => this._iGetDiamondCountInDefense;
            set => this._iGetDiamondCountInDefense = value;
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iGetDiamondCountInSurvive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iGetDiamondCountInSurvive
        {
            get => this._iGetDiamondCountInSurvive;
            set => this._iGetDiamondCountInSurvive = value;
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "iGoalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iGoalCount
        {
            get => this._iGoalCount;
            set => this._iGoalCount = value;
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "iKillBossCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iKillBossCount
        {
            get => this._iKillBossCount;
            set => this._iKillBossCount = value;
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "iLiveBossTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iLiveBossTime
        {
            get => this._iLiveBossTime;
            set => this._iLiveBossTime = value;
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "iKillPlayerCountInStarFight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iKillPlayerCountInStarFight
        {
            get => this._iKillPlayerCountInStarFight;
            set => this._iKillPlayerCountInStarFight = value;
        }

        /// <summary>
        /// This flag is stored separately from iGrabItemCount. Nothing here updates one when the
        /// other changes, so callers must set both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "bIsGotRewardGrabItemCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool bIsGotRewardGrabItemCount
        {
            get => this._bIsGotRewardGrabItemCount;
            set => this._bIsGotRewardGrabItemCount = value;
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "bIsGotRewardDestroyBuildingCountInDefense", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool bIsGotRewardDestroyBuildingCountInDefense
        {
            get => this._bIsGotRewardDestroyBuildingCountInDefense;
            set => this._bIsGotRewardDestroyBuildingCountInDefense = value;
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "bIsGotRewardGetDiamondCountInDefense", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool bIsGotRewardGetDiamondCountInDefense
        {
            get => this._bIsGotRewardGetDiamondCountInDefense;
            set => this._bIsGotRewardGetDiamondCountInDefense = value;
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "bIsGotRewardGetDiamondCountInSurvive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool bIsGotRewardGetDiamondCountInSurvive
        {
            get => this._bIsGotRewardGetDiamondCountInSurvive;
            set => this._bIsGotRewardGetDiamondCountInSurvive = value;
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "bIsGotRewardGoalCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool bIsGotRewardGoalCount
        {
            get => this._bIsGotRewardGoalCount;
            set => this._bIsGotRewardGoalCount = value;
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "bIsGotRewardKillBossCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool bIsGotRewardKillBossCount
        {
            get => this._bIsGotRewardKillBossCount;
            set => this._bIsGotRewardKillBossCount = value;
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "bIsGotRewardLiveBossTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool bIsGotRewardLiveBossTime
        {
            get => this._bIsGotRewardLiveBossTime;
            set => this._bIsGotRewardLiveBossTime = value;
        }

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "bIsGotRewardKillPlayerCountInStarFight", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool bIsGotRewardKillPlayerCountInStarFight
        {
            get => this._bIsGotRewardKillPlayerCountInStarFight;
            set => this._bIsGotRewardKillPlayerCountInStarFight = value;
        }

        /// <summary>
        /// The DIY pair was added at tags 17 and 18, after the flag block, which keeps tags 1 to 16
        /// unchanged for older readers. Those readers will see tags 17 to 20 only as unknown fields
        /// in their extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = "iDestroyBuildingCountInDIYChampionship", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iDestroyBuildingCountInDIYChampionship
        {
            get => this._iDestroyBuildingCountInDIYChampionship;
            set => this._iDestroyBuildingCountInDIYChampionship = value;
        }

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = "iGetDiamondCountInDIYChampionship", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iGetDiamondCountInDIYChampionship
        {
            get => this._iGetDiamondCountInDIYChampionship;
            set => this._iGetDiamondCountInDIYChampionship = value;
        }

        /// <summary>
        /// This and tag 20 close the set. The next free tag number in this message is 21.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = "bIsGotRewardDestroyBuildingCountInDIYChampionship", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool bIsGotRewardDestroyBuildingCountInDIYChampionship
        {
            get => this._bIsGotRewardDestroyBuildingCountInDIYChampionship;
            set => this._bIsGotRewardDestroyBuildingCountInDIYChampionship = value;
        }

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = "bIsGotRewardGetDiamondCountInDIYChampionship", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool bIsGotRewardGetDiamondCountInDIYChampionship
        {
            get => this._bIsGotRewardGetDiamondCountInDIYChampionship;
            set => this._bIsGotRewardGetDiamondCountInDIYChampionship = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 

            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}

namespace GSProto
{
    /// <summary>
    /// Carries one identifier, marked required.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "InvitationTeamInfo")]
    [global::System.Serializable]
    public class InvitationTeamInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This field has no initializer, unlike strUUID in GameAccount, so it stays null until
        /// assigned or read from a message containing tag 1.
        /// </summary>
        private string _strUUID;
        private IExtension extensionObject;

        public InvitationTeamInfo()
        {
        }

        /// <summary>
        /// IsRequired disables the default-value check, so any non-null value, including "", is
        /// written to the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUUID
        {
            get => this._strUUID;
            set => this._strUUID = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 

            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}

namespace GSProto
{
    /// <summary>
    /// The identifier is required, while the nickname and head fields are optional and omitted when
    /// they hold their defaults.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "InvitationInfo")]
    [global::System.Serializable]
    public class InvitationInfo : global::ProtoBuf.IExtensible
    {
        private string _strUUID;
        private int _iHead;
        private IExtension extensionObject;
        /// <summary>
        /// Initialized to string.Empty so that an absent tag 2 reads back as "" and matches the
        /// DefaultValue on strNickName.
        /// </summary>
        private string _strNickName = string.Empty;

        public InvitationInfo()
        {
        }

        /// <summary>
        /// This has no initializer, so it stays null on a new object until set. It is written under
        /// key byte 0x0A whenever it holds a value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strUUID
        {
            get => this._strUUID;
            set => this._strUUID = value;
        }

        /// <summary>
        /// An empty nickname is omitted from the output, and on reading, a missing tag 2 is
        /// restored as "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "strNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strNickName
        {
            get => this._strNickName;
            set => this._strNickName = value;
        }

        /// <summary>
        /// This is a varint under key byte 0x18. A value of 0 is not written, so 0 and an absent
        /// field cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iHead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iHead
        {
            get => this._iHead;
            set => this._iHead = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 

            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
