/*
 * Declares the integer codes shared by the GSProto message contracts for entity kinds, daily task
 * kinds, reasons for currency spending and gain, chat channels and request results. Each enum
 * carries protobuf-net attributes so it can be a field in serialized messages. Protobuf encodes
 * only an enum's numeric value, so these numbers are the contract between the ends that exchange
 * GSProto messages. Names and the attribute Name strings can be edited for readability, but
 * changing or reusing a Value breaks any peer built against the old numbers. The file holds no
 * logic or state, only type and value definitions.
 */
namespace GSProto
{
    using global::System;
    using global::System.Collections.Generic;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// The ProtoContract Name string, not the C# identifier, is the name protobuf-net uses for this
    /// enum in schema output; the bytes written for a field of this type are only the member's
    /// number, so a rename here leaves encoded data unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EntityType")]
    public enum EntityType
    {
        /// <summary>
        /// Zero is the value default(EntityType) takes, so an uninitialized C# field of this type
        /// reads as this member rather than as one of the kinds numbered 1 to 6.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enEntityType_Begin", Value=0)]
        enEntityType_Begin = 0,
        /// <summary>
        /// Values 1 through 6 run without gaps, so the check 1 &lt;= value &lt;= 6 accepts exactly
        /// the named non-zero kinds; a new kind added at 7 keeps every existing number stable.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enEntityType_Tank", Value=1)]
        enEntityType_Tank = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"enEntityType_Bullet", Value=2)]
        enEntityType_Bullet = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"enEntityType_SceneEntity", Value=3)]
        enEntityType_SceneEntity = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"enEntityType_Npc", Value=4)]
        enEntityType_Npc = 4,
        /// <summary>
        /// The two tile members are plain values 5 and 6, not flag bits, so code that treats both
        /// as tiles has to test each value on its own.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"enEntityType_Tile_Grass", Value=5)]
        enEntityType_Tile_Grass = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"enEntityType_Tile_Brick", Value=6)]
        enEntityType_Tile_Brick = 6
    }
    
    /// <summary>
    /// Numbering starts at 1, so 0 names no member: default(DayTaskType) and a cast of 0 give a
    /// value for which Enum.IsDefined returns false and ToString prints "0".
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DayTaskType")]
    public enum DayTaskType
    {

        /// <summary>
        /// Values run from 1 to 18 with no gaps, so a table stored by value minus one has one slot
        /// per task type, e.g. en_DayTaskType_KillCount = 6 lands at index 5; this holds only while
        /// new members extend the sequence.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_Login", Value=1)]
        en_DayTaskType_Login = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_TimeOnLine", Value=2)]
        en_DayTaskType_TimeOnLine = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinMiscMatch", Value=3)]
        en_DayTaskType_JoinMiscMatch = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinTeamMatch", Value=4)]
        en_DayTaskType_JoinTeamMatch = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinChampionShip", Value=5)]
        en_DayTaskType_JoinChampionShip = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_KillCount", Value=6)]
        en_DayTaskType_KillCount = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_UseSkillCount", Value=7)]
        en_DayTaskType_UseSkillCount = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinCustomMatch", Value=8)]
        en_DayTaskType_JoinCustomMatch = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_Join1V1Match", Value=9)]
        en_DayTaskType_Join1V1Match = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_ShareGame", Value=10)]
        en_DayTaskType_ShareGame = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinGrabItemMatch", Value=11)]
        en_DayTaskType_JoinGrabItemMatch = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinDefenseMatch", Value=12)]
        en_DayTaskType_JoinDefenseMatch = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinSurviveMatch", Value=13)]
        en_DayTaskType_JoinSurviveMatch = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinStarFightMatch", Value=14)]
        en_DayTaskType_JoinStarFightMatch = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinBossFightMatch", Value=15)]
        en_DayTaskType_JoinBossFightMatch = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinSoccerMatch", Value=16)]
        en_DayTaskType_JoinSoccerMatch = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinDIYChampionshipMatch", Value=17)]
        en_DayTaskType_JoinDIYChampionshipMatch = 17,
        /// <summary>
        /// At 18 this is the highest task number; a new task type would take 19, so peers built
        /// against the older list see an unfamiliar number instead of a changed meaning for an
        /// existing one.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"en_DayTaskType_JoinCommanderMatch", Value=18)]
        en_DayTaskType_JoinCommanderMatch = 18
    }
    
    /// <summary>
    /// As with DayTaskType there is no zero member, so default(BIConsumeAnndGainReason) is the
    /// undefined value 0, and code that switches on a reason needs a default branch to handle it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BIConsumeAnndGainReason")]
    public enum BIConsumeAnndGainReason
    {
        
        /// <summary>
        /// Each reason has its own number from 1 to 23, with no gaps and no shared values, so
        /// Enum.GetName maps any received number in that range back to exactly one name, unlike
        /// ChatChannelType below.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_BuyTank", Value=1)]
        en_Reason_BuyTank = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_BuyItem", Value=2)]
        en_Reason_BuyItem = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_Activity", Value=3)]
        en_Reason_Activity = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_welfare", Value=4)]
        en_Reason_welfare = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_FightWin", Value=5)]
        en_Reason_FightWin = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_MailGet", Value=6)]
        en_Reason_MailGet = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_Archivement", Value=7)]
        en_Reason_Archivement = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_Team", Value=8)]
        en_Reason_Team = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_CreateChampionship", Value=9)]
        en_Reason_CreateChampionship = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_SevenDayAward", Value=10)]
        en_Reason_SevenDayAward = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_DayTask", Value=11)]
        en_Reason_DayTask = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_SignInAward", Value=12)]
        en_Reason_SignInAward = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_OpenOneChest", Value=13)]
        en_Reason_OpenOneChest = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_OpenMultiChest", Value=14)]
        en_Reason_OpenMultiChest = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_CovertCDKEY", Value=15)]
        en_Reason_CovertCDKEY = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_SellRuneItem", Value=16)]
        en_Reason_SellRuneItem = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_CreateRunePage", Value=17)]
        en_Reason_CreateRunePage = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_OpenRuneSlot", Value=18)]
        en_Reason_OpenRuneSlot = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_Fight", Value=19)]
        en_Reason_Fight = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_WebGM", Value=20)]
        en_Reason_WebGM = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_Cash", Value=21)]
        en_Reason_Cash = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_Season", Value=22)]
        en_Reason_Season = 22,
        /// <summary>
        /// 23 is the current top value; reasons appended after it leave the earlier numbers, and
        /// their meanings on the wire, unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"en_Reason_UpgradeDIYMap", Value=23)]
        en_Reason_UpgradeDIYMap = 23
    }
    
    /// <summary>
    /// Two plain aliases at the end reuse values 3 and 1, so this enum has five names for three
    /// distinct numbers, and 0 again names no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ChatChannelType")]
    public enum ChatChannelType
    {

        /// <summary>
        /// ChatChannelType_Team is declared equal to this member, so (ChatChannelType)1 ==
        /// ChatChannelType.ChatChannelType_Team is true and either name works in comparisons; one
        /// switch cannot label both, because their case values would be duplicates.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"en_ChatChannel_FightTeam", Value=1)]
        en_ChatChannel_FightTeam = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ChatChannel_System", Value=2)]
        en_ChatChannel_System = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ChatChannel_Room", Value=3)]
        en_ChatChannel_Room = 3,
        /// <summary>
        /// An alias carries no ProtoEnum attribute and adds no new number; .NET does not specify
        /// which name ToString or Enum.GetName returns when members share a value, so 3 may print
        /// as either en_ChatChannel_Room or ChatChannelType_Room, and logs or lookups keyed on the
        /// name string should not rely on one spelling.
        /// </summary>
        ChatChannelType_Room = en_ChatChannel_Room,
        /// <summary>
        /// Team resolves to the FightTeam value 1, not to a number of its own, so sending
        /// ChatChannelType_Team puts 1 on the wire and the receiver decodes it as the same value as
        /// en_ChatChannel_FightTeam.
        /// </summary>
        ChatChannelType_Team = en_ChatChannel_FightTeam
    }
    
    /// <summary>
    /// Unlike the enums above, this one defines 0, as enErrorCode_Success near the end, so
    /// default(ErrorCode) reads as that member; source order does not affect values, and
    /// Enum.GetValues lists members sorted by value, so Success comes first although it is declared
    /// after 80.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ErrorCode")]
    public enum ErrorCode
    {

        /// <summary>
        /// The attributed members run from 1 to 80 with one gap; on every line the ProtoEnum Value
        /// and the C# initializer agree, and they should be changed together so the number
        /// protobuf-net maps matches the one the C# code compares against.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_RoomFull", Value=1)]
        en_ErrorCode_RoomFull = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_RoomStarted", Value=2)]
        en_ErrorCode_RoomStarted = 2,
        /// <summary>
        /// This differs from en_ErrorCode_RoomPassWDError only by an underscore, yet it is 3 while
        /// that one is 7; they are separate codes, so a handler that matches one does not catch the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_Room_PassWDError", Value=3)]
        en_ErrorCode_Room_PassWDError = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_ResumeFail", Value=4)]
        en_ErrorCode_ResumeFail = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_ExistRoom", Value=5)]
        en_ErrorCode_ExistRoom = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_RoomNotExist", Value=6)]
        en_ErrorCode_RoomNotExist = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_RoomPassWDError", Value=7)]
        en_ErrorCode_RoomPassWDError = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_TargetSideFull", Value=8)]
        en_ErrorCode_TargetSideFull = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NotInTeamQueue", Value=9)]
        en_ErrorCode_NotInTeamQueue = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_INQUEUE", Value=10)]
        en_ErrorCode_INQUEUE = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_GetRolDataFail", Value=11)]
        en_ErrorCode_GetRolDataFail = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_SYSERROR", Value=12)]
        en_ErrorCode_SYSERROR = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NotRoomOwner", Value=13)]
        en_ErrorCode_NotRoomOwner = 13,
        /// <summary>
        /// This is 14, a different code from en_ErrorCode_RoomStarted at 2, so a test for a started
        /// room has to name whichever value it means, or both.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_ClcikedRoomStarted", Value=14)]
        en_ErrorCode_ClcikedRoomStarted = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NoCurrentTank", Value=15)]
        en_ErrorCode_NoCurrentTank = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NotInOnePKOneQueue", Value=16)]
        en_ErrorCode_NotInOnePKOneQueue = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NotInRoom", Value=17)]
        en_ErrorCode_NotInRoom = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_RoomOwnerCanNotBeForceLeave", Value=18)]
        en_ErrorCode_RoomOwnerCanNotBeForceLeave = 18,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_RoomNotHaveMemberByID", Value=19)]
        en_ErrorCode_RoomNotHaveMemberByID = 19,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_FollowCountLimit", Value=20)]
        en_ErrorCode_FollowCountLimit = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_Actor_NotExist", Value=21)]
        en_ErrorCode_Actor_NotExist = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_FollowError", Value=22)]
        en_ErrorCode_FollowError = 22,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_GetRelationList", Value=23)]
        en_ErrorCode_GetRelationList = 23,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_SpectatorLimit", Value=24)]
        en_ErrorCode_SpectatorLimit = 24,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_WatchFail", Value=25)]
        en_ErrorCode_WatchFail = 25,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_WatchNotInGame", Value=26)]
        en_ErrorCode_WatchNotInGame = 26,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_TeamNameRepeated", Value=27)]
        en_ErrorCode_TeamNameRepeated = 27,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NoEngoughGold", Value=28)]
        en_ErrorCode_NoEngoughGold = 28,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NotInReport", Value=29)]
        en_ErrorCode_NotInReport = 29,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_MaxDirectorCount", Value=30)]
        en_ErrorCode_MaxDirectorCount = 30,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_MaxTeamMemberCount", Value=31)]
        en_ErrorCode_MaxTeamMemberCount = 31,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_AlreadyInTeam", Value=32)]
        en_ErrorCode_AlreadyInTeam = 32,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_StartGame", Value=33)]
        en_ErrorCode_StartGame = 33,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_TeamHaveGroupReport", Value=34)]
        en_ErrorCode_TeamHaveGroupReport = 34,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_WeedOut", Value=35)]
        en_ErrorCode_WeedOut = 35,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_Chamapionship_GameOver", Value=36)]
        en_ErrorCode_Chamapionship_GameOver = 36,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_TeamOrGroup_NotExist", Value=37)]
        en_ErrorCode_TeamOrGroup_NotExist = 37,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NotTeamLeader", Value=38)]
        en_ErrorCode_NotTeamLeader = 38,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NeedFiveMember", Value=39)]
        en_ErrorCode_NeedFiveMember = 39,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_HaveReport", Value=40)]
        en_ErrorCode_HaveReport = 40,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_TeamLimit", Value=41)]
        en_ErrorCode_TeamLimit = 41,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_ApplyInfoOverTime", Value=42)]
        en_ErrorCode_ApplyInfoOverTime = 42,
        /// <summary>
        /// No member has value 43, since the list jumps from 42 to 44; a received 43 decodes to an
        /// ErrorCode for which Enum.IsDefined is false and ToString prints the bare number.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_InChampionShip", Value=44)]
        en_ErrorCode_InChampionShip = 44,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_TeamGroupIsFull", Value=45)]
        en_ErrorCode_TeamGroupIsFull = 45,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_AlreadyInGroup", Value=46)]
        en_ErrorCode_AlreadyInGroup = 46,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_ActorChampionshipLimit", Value=47)]
        en_ErrorCode_ActorChampionshipLimit = 47,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_ActorChampionshipTotalLimit", Value=48)]
        en_ErrorCode_ActorChampionshipTotalLimit = 48,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_ActorChampionshipCreateTime", Value=49)]
        en_ErrorCode_ActorChampionshipCreateTime = 49,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_SearchChampionshipNotExist", Value=50)]
        en_ErrorCode_SearchChampionshipNotExist = 50,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_ChampionshipKeyError", Value=51)]
        en_ErrorCode_ChampionshipKeyError = 51,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_TeamFightNoSegment", Value=52)]
        en_ErrorCode_TeamFightNoSegment = 52,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_CDKEY", Value=53)]
        en_ErrorCode_CDKEY = 53,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_CDKEY_HAVEUSED", Value=54)]
        en_ErrorCode_CDKEY_HAVEUSED = 54,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_Permission", Value=55)]
        en_ErrorCode_Permission = 55,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_OverTime", Value=56)]
        en_ErrorCode_OverTime = 56,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_CurRuneSlotNotOpen", Value=57)]
        en_ErrorCode_CurRuneSlotNotOpen = 57,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_OpenChestFailed", Value=58)]
        en_ErrorCode_OpenChestFailed = 58,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NoItemInRuneBag", Value=59)]
        en_ErrorCode_NoItemInRuneBag = 59,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_RuneNotEnougthCount", Value=60)]
        en_ErrorCode_RuneNotEnougthCount = 60,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_SendMoreRuneItem", Value=61)]
        en_ErrorCode_SendMoreRuneItem = 61,
        /// <summary>
        /// Shortage results are split per currency: 28, 62, 63 and 67 are four distinct values, so
        /// a check for any insufficient-balance result must test each of them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NoEngoughDiamond", Value=62)]
        en_ErrorCode_NoEngoughDiamond = 62,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NoEngoughKeKeDou", Value=63)]
        en_ErrorCode_NoEngoughKeKeDou = 63,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NotHaveRunePage", Value=64)]
        en_ErrorCode_NotHaveRunePage = 64,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_MaxRunePage", Value=65)]
        en_ErrorCode_MaxRunePage = 65,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_PreRuneSlotNotOpen", Value=66)]
        en_ErrorCode_PreRuneSlotNotOpen = 66,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NoEngoughChip", Value=67)]
        en_ErrorCode_NoEngoughChip = 67,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_ExceedChestLimit", Value=68)]
        en_ErrorCode_ExceedChestLimit = 68,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_TeamCupNumMin", Value=69)]
        en_ErrorCode_TeamCupNumMin = 69,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_ViceCaptainCountLimit", Value=70)]
        en_ErrorCode_ViceCaptainCountLimit = 70,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_AlreadyGotChest", Value=71)]
        en_ErrorCode_AlreadyGotChest = 71,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NotEnoughPlayers", Value=72)]
        en_ErrorCode_NotEnoughPlayers = 72,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_TimenotReachGotChest", Value=73)]
        en_ErrorCode_TimenotReachGotChest = 73,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_NoEnoughReachGotChest", Value=74)]
        en_ErrorCode_NoEnoughReachGotChest = 74,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_DuplicateInvitationCode", Value=75)]
        en_ErrorCode_DuplicateInvitationCode = 75,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_IncorrectInvitationCode", Value=76)]
        en_ErrorCode_IncorrectInvitationCode = 76,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_DIYMap_NotEnough_Time", Value=77)]
        en_ErrorCode_DIYMap_NotEnough_Time = 77,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_DIYMap_NotEnough_Cost", Value=78)]
        en_ErrorCode_DIYMap_NotEnough_Cost = 78,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_DIYMap_NotReach_CrystalLevel", Value=79)]
        en_ErrorCode_DIYMap_NotReach_CrystalLevel = 79,
        [global::ProtoBuf.ProtoEnum(Name=@"en_ErrorCode_DIYMap_NotReach_TurretLevel", Value=80)]
        en_ErrorCode_DIYMap_NotReach_TurretLevel = 80,
        /// <summary>
        /// Success carries no ProtoEnum attribute, unlike codes 1 to 80, but its C# value is still
        /// 0, so result == ErrorCode.enErrorCode_Success holds for any ErrorCode whose value is 0.
        /// </summary>
        enErrorCode_Success = 0,
        /// <summary>
        /// 81 follows on from 80 and, like Success, has no ProtoEnum attribute; a further code
        /// would take 82 so that it stays distinct from every existing member.
        /// </summary>
        enErrorCode_CannotQueueCauseLevel = 81
    }
    
}
