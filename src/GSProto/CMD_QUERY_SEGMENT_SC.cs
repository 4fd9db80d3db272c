/*
 * Contracts for a segment query reply. The outer message nests one GameAccount and one
 * AccountSegment as required sub-messages. AccountSegment gathers counters, strings, nested
 * records and repeated lists under field numbers 1 to 41. ItemData and ItemSystemData form a
 * separate item-list contract built the same way. Optional members are skipped on the wire when
 * they equal their DefaultValue, so each backing field's initial value has to match that attribute
 * for an omitted field to come back with the right value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GSProto;

[Serializable]
[ProtoContract(Name = "AccountSegment")]
public class AccountSegment : IExtensible
{
    /// <summary>
    /// Every repeated member is a readonly list created here, so a fresh instance always has an
    /// empty list for the deserializer to append to. A list with no entries writes nothing for its
    /// field number.
    /// </summary>
    private readonly List<SeasonRecord> _stSeasonSegmentRecord = new List<SeasonRecord>();
    private readonly List<SeasonRecord> _stSeasonTeamSegmentRecord = new List<SeasonRecord>();
    /// <summary>
    /// Starts as string.Empty to match the DefaultValue("") on the property. An empty name is
    /// skipped when writing, and the receiver relies on this same initializer to restore it.
    /// </summary>
    private string _strTeamUUID = string.Empty;
    private string _strTeamName = string.Empty;
    private readonly List<int> _alreadyFuncOpenList = new List<int>();
    private readonly List<ActorFightRecord> _szActorFightRecord = new List<ActorFightRecord>();
    private string _strInvitationCode = string.Empty;
    private readonly List<InvitationInfo> _lstInvitationList = new List<InvitationInfo>();
    private readonly List<InvitationInfo> _lstInvitationListOwner = new List<InvitationInfo>();
    private int _iSegment;
    private int _iStar;
    private int _iCup;
    private int _iExp;
    /// <summary>
    /// Starts at 1 to match DefaultValue(1). A team segment of 1 is left out of the output and the
    /// reader's initializer supplies the 1 again; a value of 3, by contrast, is written as field 5.
    /// If this initializer changed without the attribute, an omitted 1 would read back as the new
    /// initial value.
    /// </summary>
    private int _iTeamSegment = 1;
    private int _iTeamStar;
    private int _iKillCount;
    private int _iDeathCount;
    private int _iCurSeason;
    /// <summary>
    /// Fields 1 to 4 are required, so they are written on every serialize even when zero, unlike
    /// the optional counters that follow.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = "iSegment", DataFormat = DataFormat.TwosComplement)]
    public int iSegment
    {
        get => _iSegment;
        set => _iSegment = value;
    }

    [ProtoMember(2, IsRequired = true, Name = "iStar", DataFormat = DataFormat.TwosComplement)]
    public int iStar
    {
        get => _iStar;
        set => _iStar = value;
    }

    [ProtoMember(3, IsRequired = true, Name = "iCup", DataFormat = DataFormat.TwosComplement)]
    public int iCup
    {
        get => _iCup;
        set => _iCup = value;
    }

    [ProtoMember(4, IsRequired = true, Name = "iExp", DataFormat = DataFormat.TwosComplement)]
    public int iExp
    {
        get => _iExp;
        set => _iExp = value;
    }

    [ProtoMember(5, IsRequired = false, Name = "iTeamSegment", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(1)]
    public int iTeamSegment
    {
        get => _iTeamSegment;
        set => _iTeamSegment = value;
    }

    [ProtoMember(6, IsRequired = false, Name = "iTeamStar", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iTeamStar
    {
        get => _iTeamStar;
        set => _iTeamStar = value;
    }

    [ProtoMember(7, IsRequired = false, Name = "iKillCount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iKillCount
    {
        get => _iKillCount;
        set => _iKillCount = value;
    }

    [ProtoMember(8, IsRequired = false, Name = "iDeathCount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iDeathCount
    {
        get => _iDeathCount;
        set => _iDeathCount = value;
    }

    [ProtoMember(9, IsRequired = false, Name = "iCurSeason", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iCurSeason
    {
        get => _iCurSeason;
        set => _iCurSeason = value;
    }

    [ProtoMember(10, Name = "stSeasonSegmentRecord", DataFormat = DataFormat.Default)]
    public List<SeasonRecord> stSeasonSegmentRecord => _stSeasonSegmentRecord;

    [ProtoMember(11, Name = "stSeasonTeamSegmentRecord", DataFormat = DataFormat.Default)]
    public List<SeasonRecord> stSeasonTeamSegmentRecord => _stSeasonTeamSegmentRecord;

    /// <summary>
    /// Fields declared further down the class still take their place on the wire from the
    /// ProtoMember number alone. Moving a member within the class changes nothing, but renumbering
    /// one breaks compatibility with existing peers.
    /// </summary>
    private bool _bReset;
    [ProtoMember(12, IsRequired = false, Name = "bReset", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool bReset
    {
        get => _bReset;
        set => _bReset = value;
    }

    /// <summary>
    /// Unsigned, but still encoded as a plain varint under TwosComplement. Values above
    /// int.MaxValue need at most five bytes, since a uint never reaches the sign-extended ten-byte
    /// form.
    /// </summary>
    private uint _iVoteCount;
    [ProtoMember(13, IsRequired = false, Name = "iVoteCount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0L)]
    public uint iVoteCount
    {
        get => _iVoteCount;
        set => _iVoteCount = value;
    }

    private int _iHistoryMaxSegment;
    [ProtoMember(14, IsRequired = false, Name = "iHistoryMaxSegment", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iHistoryMaxSegment
    {
        get => _iHistoryMaxSegment;
        set => _iHistoryMaxSegment = value;
    }

    private int _iHistoryMaxTeamSegment;
    [ProtoMember(15, IsRequired = false, Name = "iHistoryMaxTeamSegment", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iHistoryMaxTeamSegment
    {
        get => _iHistoryMaxTeamSegment;
        set => _iHistoryMaxTeamSegment = value;
    }

    /// <summary>
    /// An empty identifier equals the default and is omitted; any other text is written as
    /// length-delimited UTF-8 under field 16.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name = "strTeamUUID", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string strTeamUUID
    {
        get => _strTeamUUID;
        set => _strTeamUUID = value;
    }

    [ProtoMember(17, IsRequired = false, Name = "strTeamName", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string strTeamName
    {
        get => _strTeamName;
        set => _strTeamName = value;
    }

    private int _iQuitTeamTime;
    [ProtoMember(18, IsRequired = false, Name = "iQuitTeamTime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iQuitTeamTime
    {
        get => _iQuitTeamTime;
        set => _iQuitTeamTime = value;
    }

    private bool _bFinishGuide;
    [ProtoMember(19, IsRequired = false, Name = "bFinishGuide", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool bFinishGuide
    {
        get => _bFinishGuide;
        set => _bFinishGuide = value;
    }

    private int _iPlayerLevel;
    [ProtoMember(20, IsRequired = false, Name = "iPlayerLevel", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iPlayerLevel
    {
        get => _iPlayerLevel;
        set => _iPlayerLevel = value;
    }

    private int _iPlayerExp;
    [ProtoMember(21, IsRequired = false, Name = "iPlayerExp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iPlayerExp
    {
        get => _iPlayerExp;
        set => _iPlayerExp = value;
    }

    private int _iLastUseRunePageId;
    [ProtoMember(22, IsRequired = false, Name = "iLastUseRunePageId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iLastUseRunePageId
    {
        get => _iLastUseRunePageId;
        set => _iLastUseRunePageId = value;
    }

    private int _iJoinTeamTraingCount;
    [ProtoMember(23, IsRequired = false, Name = "iJoinTeamTraingCount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iJoinTeamTraingCount
    {
        get => _iJoinTeamTraingCount;
        set => _iJoinTeamTraingCount = value;
    }

    private int _iContinueWinMiscCount;
    [ProtoMember(24, IsRequired = false, Name = "iContinueWinMiscCount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iContinueWinMiscCount
    {
        get => _iContinueWinMiscCount;
        set => _iContinueWinMiscCount = value;
    }

    /// <summary>
    /// The repeated ints are not marked packed, so each entry gets its own tag and varint. Three
    /// function ids, for example, produce three separate field-25 entries.
    /// </summary>
    [ProtoMember(25, Name = "alreadyFuncOpenList", DataFormat = DataFormat.TwosComplement)]
    public List<int> alreadyFuncOpenList => _alreadyFuncOpenList;

    private int _iJoinMiscGamesCount;
    [ProtoMember(26, IsRequired = false, Name = "iJoinMiscGamesCount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iJoinMiscGamesCount
    {
        get => _iJoinMiscGamesCount;
        set => _iJoinMiscGamesCount = value;
    }

    /// <summary>
    /// Each record is a length-delimited sub-message. Decoding appends one ActorFightRecord per
    /// occurrence of field 27, in the order received.
    /// </summary>
    [ProtoMember(27, Name = "szActorFightRecord", DataFormat = DataFormat.Default)]
    public List<ActorFightRecord> szActorFightRecord => _szActorFightRecord;

    private int _iCupsWeek;
    [ProtoMember(28, IsRequired = false, Name = "iCupsWeek", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iCupsWeek
    {
        get => _iCupsWeek;
        set => _iCupsWeek = value;
    }

    private int _iCupsMonth;
    [ProtoMember(29, IsRequired = false, Name = "iCupsMonth", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iCupsMonth
    {
        get => _iCupsMonth;
        set => _iCupsMonth = value;
    }

    private int _iLastUpdateCupTime;
    [ProtoMember(30, IsRequired = false, Name = "iLastUpdateCupTime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iLastUpdateCupTime
    {
        get => _iLastUpdateCupTime;
        set => _iLastUpdateCupTime = value;
    }

    private int _accMaxRecord;
    [ProtoMember(31, IsRequired = false, Name = "accMaxRecord", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int accMaxRecord
    {
        get => _accMaxRecord;
        set => _accMaxRecord = value;
    }

    private int _iLastLoginTime;
    [ProtoMember(32, IsRequired = false, Name = "iLastLoginTime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iLastLoginTime
    {
        get => _iLastLoginTime;
        set => _iLastLoginTime = value;
    }

    private int _iCurSeasonLeftSec;
    [ProtoMember(33, IsRequired = false, Name = "iCurSeasonLeftSec", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iCurSeasonLeftSec
    {
        get => _iCurSeasonLeftSec;
        set => _iCurSeasonLeftSec = value;
    }

    private int _iValiantPoint;
    [ProtoMember(34, IsRequired = false, Name = "iValiantPoint", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iValiantPoint
    {
        get => _iValiantPoint;
        set => _iValiantPoint = value;
    }

    /// <summary>
    /// Optional nested message: a null reference writes nothing for field 35. Code reading
    /// RankRecord needs to allow for null, because nothing in this class creates a default
    /// instance.
    /// </summary>
    private NumbericalRankRecord _RankRecord;
    [ProtoMember(35, IsRequired = false, Name = "RankRecord", DataFormat = DataFormat.Default)]
    [DefaultValue((string)null)]
    public NumbericalRankRecord RankRecord
    {
        get => _RankRecord;
        set => _RankRecord = value;
    }

    [ProtoMember(36, IsRequired = false, Name = "strInvitationCode", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string strInvitationCode
    {
        get => _strInvitationCode;
        set => _strInvitationCode = value;
    }

    /// <summary>
    /// Fields 37 and 38 hold the same element type in two separate lists. The field number alone
    /// decides which list a decoded entry is added to.
    /// </summary>
    [ProtoMember(37, Name = "lstInvitationList", DataFormat = DataFormat.Default)]
    public List<InvitationInfo> lstInvitationList => _lstInvitationList;

    [ProtoMember(38, Name = "lstInvitationListOwner", DataFormat = DataFormat.Default)]
    public List<InvitationInfo> lstInvitationListOwner => _lstInvitationListOwner;

    private int _iFlagSynData;
    [ProtoMember(39, IsRequired = false, Name = "iFlagSynData", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iFlagSynData
    {
        get => _iFlagSynData;
        set => _iFlagSynData = value;
    }

    private int _iUpgradeTankCount;
    [ProtoMember(40, IsRequired = false, Name = "iUpgradeTankCount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iUpgradeTankCount
    {
        get => _iUpgradeTankCount;
        set => _iUpgradeTankCount = value;
    }

    private int _iGuideStep;
    [ProtoMember(41, IsRequired = false, Name = "iGuideStep", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iGuideStep
    {
        get => _iGuideStep;
        set => _iGuideStep = value;
    }

    /// <summary>
    /// Holds incoming fields whose numbers this contract does not declare, such as 42. It is
    /// created lazily, only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "ItemData")]
public class ItemData : IExtensible
{
    /// <summary>
    /// Both members are required and always written, so an item with a count of 0 still puts both
    /// fields on the wire.
    /// </summary>
    private int _iItemID;
    [ProtoMember(1, IsRequired = true, Name = "iItemID", DataFormat = DataFormat.TwosComplement)]
    public int iItemID
    {
        get => _iItemID;
        set => _iItemID = value;
    }

    private int _iCount;
    [ProtoMember(2, IsRequired = true, Name = "iCount", DataFormat = DataFormat.TwosComplement)]
    public int iCount
    {
        get => _iCount;
        set => _iCount = value;
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "ItemSystemData")]
public class ItemSystemData : IExtensible
{
    private IExtension extensionObject;
    /// <summary>
    /// One ItemData sub-message is appended per occurrence of field 1. Item ids are not checked for
    /// repeats, so duplicates are kept as separate entries.
    /// </summary>
    private readonly List<ItemData> _szItemList = new List<ItemData>();
    [ProtoMember(1, Name = "szItemList", DataFormat = DataFormat.Default)]
    public List<ItemData> szItemList => _szItemList;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "CMD_QUERY_SEGMENT_SC")]
public class CMD_QUERY_SEGMENT_SC : IExtensible
{
    /// <summary>
    /// Both members are length-delimited sub-messages. Under protobuf rules, if the same field
    /// arrives twice, the later copy is merged into the existing object rather than replacing it.
    /// </summary>
    private GameAccount _accountInfo;
    private AccountSegment _segmentInfo;
    [ProtoMember(1, IsRequired = true, Name = "accountInfo", DataFormat = DataFormat.Default)]
    public GameAccount accountInfo
    {
        get => _accountInfo;
        set => _accountInfo = value;
    }

    [ProtoMember(2, IsRequired = true, Name = "segmentInfo", DataFormat = DataFormat.Default)]
    public AccountSegment segmentInfo
    {
        get => _segmentInfo;
        set => _segmentInfo = value;
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
