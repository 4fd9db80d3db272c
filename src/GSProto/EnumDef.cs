/*
 * Defines the integer enums that the GSProto contracts share, each marked with protobuf-net
 * attributes so that its members carry fixed wire names and numbers. Most members map one to one
 * to a ProtoEnum entry. Some are extra members with no attribute, and several are second names for
 * a value already listed, which C# allows because enum members may share a value. Nothing here
 * holds state or runs logic, so the numbers themselves are the rules: changing one breaks
 * agreement with any peer that reads or writes the same contract. Reordering members changes
 * nothing, because every number is written out explicitly.
 */
using ProtoBuf;

namespace GSProto
{
    /// <summary>
    /// Each ProtoContract name and each ProtoEnum name in this file repeats the C# type or member
    /// name, and each ProtoEnum Value repeats the C# value. Renaming or renumbering a member
    /// therefore means changing the attribute as well. None is 0, so it is what
    /// default(GameScoreRule) and an unset field of this type hold.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GameScoreRule")]
    public enum GameScoreRule : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enGameScoreRule_None", Value = 0)]
        enGameScoreRule_None = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enGameScoreRule_Kill", Value = 1)]
        enGameScoreRule_Kill = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enGameScoreRule_TakePoint", Value = 2)]
        enGameScoreRule_TakePoint = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enGameScoreRule_DestroyTarget", Value = 3)]
        enGameScoreRule_DestroyTarget = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enGameScoreRule_GrabItem", Value = 4)]
        enGameScoreRule_GrabItem = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enGameScoreRule_BossKill", Value = 5)]
        enGameScoreRule_BossKill = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"enGameScoreRule_Soccer", Value = 6)]
        enGameScoreRule_Soccer = 6
    }

    /// <summary>
    /// Normal is 0, so it is the default, not None.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GameSecondType")]
    public enum GameSecondType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"GameSecondType_Normal", Value = 0)]
        GameSecondType_Normal = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"GameSecondType_KillingDown", Value = 1)]
        GameSecondType_KillingDown = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"GameSecondType_Training", Value = 2)]
        GameSecondType_Training = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"GameSecondType_TeamTraining", Value = 3)]
        GameSecondType_TeamTraining = 3,
        /// <summary>
        /// GameSecondType_None is the only member here without a ProtoEnum attribute and the only
        /// negative one; the protobuf varint format writes a negative 32-bit value as ten bytes.
        /// </summary>
        GameSecondType_None = -1
    }

    /// <summary>
    /// Numbering starts at 1, so default(GetRewardStatus), which is 0, matches no member; its
    /// ToString() gives "0" and Enum.IsDefined returns false for it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GetRewardStatus")]
    public enum GetRewardStatus : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"en_GetRewardStatus_CanGetReward", Value = 1)]
        en_GetRewardStatus_CanGetReward = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"en_GetRewardStatus_NotGetReward", Value = 2)]
        en_GetRewardStatus_NotGetReward = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"en_GetRewardStatus_AlreadyGetReward", Value = 3)]
        en_GetRewardStatus_AlreadyGetReward = 3
    }

    /// <summary>
    /// Members hold plain numbers rather than a set of choices; code that needs them as numbers
    /// must cast, for example (int)GlobalDef.MAXPLAYER_PERGAME yields 10.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GlobalDef")]
    public enum GlobalDef : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"LOGIC_FRAMETIME", Value = 40)]
        LOGIC_FRAMETIME = 40,
        [global::ProtoBuf.ProtoEnum(Name = @"MAXPLAYER_PERGAME", Value = 10)]
        MAXPLAYER_PERGAME = 10
    }

    /// <summary>
    /// Numbered from 1, so 0 is no member and default(KillFlag) has no name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"KillFlag")]
    public enum KillFlag : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enKillFlag_FirstBlood", Value = 1)]
        enKillFlag_FirstBlood = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enKillFlag_Ace", Value = 2)]
        enKillFlag_Ace = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enKillFlag_ShutDown", Value = 3)]
        enKillFlag_ShutDown = 3
    }

    /// <summary>
    /// Also numbered from 1; a zero value of this type is not one of the three events.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MobileAdEvent")]
    public enum MobileAdEvent : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"en_MobileAd_Open", Value = 1)]
        en_MobileAd_Open = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"en_MobileAd_Watched", Value = 2)]
        en_MobileAd_Watched = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"en_MobileAd_Clicked", Value = 3)]
        en_MobileAd_Clicked = 3
    }

    /// <summary>
    /// Values 1 to 4 with no zero member, so an unset value is not one of the message types.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"NoticeTeamMsgType")]
    public enum NoticeTeamMsgType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"en_TeamMsgType_PlayerJoin", Value = 1)]
        en_TeamMsgType_PlayerJoin = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"en_TeamMsgType_RightChange", Value = 2)]
        en_TeamMsgType_RightChange = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"en_TeamMsgType_PlayerLeave", Value = 3)]
        en_TeamMsgType_PlayerLeave = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"en_TeamMsgType_ApplyDirector", Value = 4)]
        en_TeamMsgType_ApplyDirector = 4
    }

    /// <summary>
    /// One is 1 and Multi is 2; 0 is no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"OpenType")]
    public enum OpenType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"en_OpenType_One", Value = 1)]
        en_OpenType_One = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"en_OpenType_Multi", Value = 2)]
        en_OpenType_Multi = 2
    }

    /// <summary>
    /// Begin is 0 and so is also default(PlayerState); the other states run 1 to 5 without gaps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PlayerState")]
    public enum PlayerState : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enPlayerState_Begin", Value = 0)]
        enPlayerState_Begin = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enPlayerState_InGame", Value = 1)]
        enPlayerState_InGame = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enPlayerState_InRoom", Value = 2)]
        enPlayerState_InRoom = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enPlayerState_InTeamQueue", Value = 3)]
        enPlayerState_InTeamQueue = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enPlayerState_InOnePkOneQueue", Value = 4)]
        enPlayerState_InOnePkOneQueue = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enPlayerState_InChampionship", Value = 5)]
        enPlayerState_InChampionship = 5
    }

    /// <summary>
    /// The numbers do not follow period length: twoWeeks is 3, after month at 2, so comparing
    /// values does not order periods by duration.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RankStatPeriod")]
    public enum RankStatPeriod : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enRankStatPeriod_forever", Value = 0)]
        enRankStatPeriod_forever = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enRankStatPeriod_week", Value = 1)]
        enRankStatPeriod_week = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enRankStatPeriod_month", Value = 2)]
        enRankStatPeriod_month = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enRankStatPeriod_twoWeeks", Value = 3)]
        enRankStatPeriod_twoWeeks = 3
    }

    /// <summary>
    /// Values fall in three separate bands: 0 to 8, 1001 to 1011, and 2000. Because of the gaps, a
    /// RankType cannot index an array sized by member count, and a loop from 0 up to a count misses
    /// the upper bands.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RankType")]
    public enum RankType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enRankType_Fans", Value = 0)]
        enRankType_Fans = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enRankType_Segment", Value = 1)]
        enRankType_Segment = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enRankType_TeamSegment", Value = 2)]
        enRankType_TeamSegment = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enRankType_FightTeam", Value = 3)]
        enRankType_FightTeam = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enRankType_CpuCnt", Value = 4)]
        enRankType_CpuCnt = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enRankType_HeroCupCnt", Value = 5)]
        enRankType_HeroCupCnt = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"enRankType_PlayerNumberical", Value = 6)]
        enRankType_PlayerNumberical = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"enRankType_Valiant", Value = 7)]
        enRankType_Valiant = 7,
        /// <summary>
        /// The second band starts at 1001, leaving 9 to 1000 unused.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enGrabItemCount", Value = 1001)]
        enGrabItemCount = 1001,
        [global::ProtoBuf.ProtoEnum(Name = @"enDestroyBuildingCountInDefense", Value = 1002)]
        enDestroyBuildingCountInDefense = 1002,
        [global::ProtoBuf.ProtoEnum(Name = @"enGetDiamondCountInDefense", Value = 1003)]
        enGetDiamondCountInDefense = 1003,
        [global::ProtoBuf.ProtoEnum(Name = @"enGetDiamondCountInSurvive", Value = 1004)]
        enGetDiamondCountInSurvive = 1004,
        [global::ProtoBuf.ProtoEnum(Name = @"enGoalCount", Value = 1005)]
        enGoalCount = 1005,
        [global::ProtoBuf.ProtoEnum(Name = @"enKillBossCount", Value = 1006)]
        enKillBossCount = 1006,
        [global::ProtoBuf.ProtoEnum(Name = @"enLiveBossTime", Value = 1007)]
        enLiveBossTime = 1007,
        [global::ProtoBuf.ProtoEnum(Name = @"enKillPlayerCountInStarFight", Value = 1008)]
        enKillPlayerCountInStarFight = 1008,
        [global::ProtoBuf.ProtoEnum(Name = @"enOpenChestCount", Value = 1009)]
        enOpenChestCount = 1009,
        [global::ProtoBuf.ProtoEnum(Name = @"enGetDiamondCountInDIYChampionship", Value = 1010)]
        enGetDiamondCountInDIYChampionship = 1010,
        [global::ProtoBuf.ProtoEnum(Name = @"enDestroyBuildingCountInDIYChampionship", Value = 1011)]
        enDestroyBuildingCountInDIYChampionship = 1011,
        /// <summary>
        /// enHeroKillCount stands alone at 2000, apart from the 1001 band.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enHeroKillCount", Value = 2000)]
        enHeroKillCount = 2000,
        /// <summary>
        /// RankType_Card_Number has no ProtoEnum attribute and sits at 8, just after
        /// enRankType_Valiant (7), although it is written last; Enum.GetValues returns values in
        /// numeric order, so there it comes before enGrabItemCount.
        /// </summary>
        RankType_Card_Number = 8
    }

    /// <summary>
    /// Values are single choices and the enum has no [Flags] attribute; combining them with |
    /// yields unrelated members, for example Follow | Rival is 1 | 4 = 5, which is
    /// en_RelationType_Member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RelationType")]
    public enum RelationType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"en_RelationType_NULL", Value = 0)]
        en_RelationType_NULL = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"en_RelationType_Follow", Value = 1)]
        en_RelationType_Follow = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"en_RelationType_Follower", Value = 2)]
        en_RelationType_Follower = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"en_RelationType_MutualFollowing", Value = 3)]
        en_RelationType_MutualFollowing = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"en_RelationType_Rival", Value = 4)]
        en_RelationType_Rival = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"en_RelationType_Member", Value = 5)]
        en_RelationType_Member = 5
    }

    /// <summary>
    /// Only None is negative; default(RoomGameRule) is 0, which is Misc and not None, so an unset
    /// field of this type reads as Misc.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RoomGameRule")]
    public enum RoomGameRule : int
    {
        /// <summary>
        /// As a negative 32-bit value, -1 takes ten bytes in the protobuf varint format.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_None", Value = -1)]
        enRoomGameRule_None = -1,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_Misc", Value = 0)]
        enRoomGameRule_Misc = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_Team", Value = 1)]
        enRoomGameRule_Team = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_OnePKOne", Value = 2)]
        enRoomGameRule_OnePKOne = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_Championship", Value = 3)]
        enRoomGameRule_Championship = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_Survive", Value = 4)]
        enRoomGameRule_Survive = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_Defense", Value = 5)]
        enRoomGameRule_Defense = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_StarFight", Value = 6)]
        enRoomGameRule_StarFight = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_BossFight", Value = 7)]
        enRoomGameRule_BossFight = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_Soccer", Value = 8)]
        enRoomGameRule_Soccer = 8,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_DIYChampionship", Value = 9)]
        enRoomGameRule_DIYChampionship = 9,
        /// <summary>
        /// Commander at 10 is the highest wire value; the aliases after it add no new numbers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomGameRule_Commander", Value = 10)]
        enRoomGameRule_Commander = 10,

        /// <summary>
        /// Other names the client files use for the free-for-all rule.
        /// </summary>
        enRoomGameRule_Null = enRoomGameRule_Misc,
        /// <summary>
        /// Each alias has value 0, so it compares equal to enRoomGameRule_Misc and to
        /// default(RoomGameRule); ToString on 0 may return any of these names, because .NET does
        /// not define which name it picks for a shared value.
        /// </summary>
        enRoomGameRule_Normal = enRoomGameRule_Misc,
        enRoomGameRule_Single = enRoomGameRule_Misc,
        /// <summary>
        /// Two names with one value cannot both be case labels in the same switch; the compiler
        /// rejects the duplicate constant, so a switch can test only one of Misc and its aliases.
        /// </summary>
        enRoomGameRule_1VS1 = enRoomGameRule_Misc,
        enRoomGameRule_Person = enRoomGameRule_Misc,
        enRoomGameRule_Radom = enRoomGameRule_Misc,
        enRoomGameRule_RoadMap = enRoomGameRule_Misc,
        /// <summary>
        /// Enum.Parse accepts any of these names and returns 0, and Enum.GetNames lists every alias
        /// as its own entry.
        /// </summary>
        enRoomGameRule_IceBreak = enRoomGameRule_Misc
    }

    /// <summary>
    /// Error is 0, so default(RoomGameThirdType) is the Error member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RoomGameThirdType")]
    public enum RoomGameThirdType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"RoomGameThirdType_Error", Value = 0)]
        RoomGameThirdType_Error = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"RoomGameThirdType_SingleRoom", Value = 1)]
        RoomGameThirdType_SingleRoom = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"RoomGameThirdType_InvitationRoom", Value = 2)]
        RoomGameThirdType_InvitationRoom = 2
    }

    /// <summary>
    /// None is -1 and Red is 0, so default(RoomSide) is Red, not None; a value meaning no side must
    /// be set to None explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RoomSide")]
    public enum RoomSide : int
    {
        /// <summary>
        /// Enum.GetValues sorts by unsigned magnitude, so -1 (0xFFFFFFFF) comes after AllEnemy, not
        /// first.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomSide_None", Value = -1)]
        enRoomSide_None = -1,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomSide_Red", Value = 0)]
        enRoomSide_Red = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomSide_Blue", Value = 1)]
        enRoomSide_Blue = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enRoomSide_AllEnemy", Value = 2)]
        enRoomSide_AllEnemy = 2
    }

    /// <summary>
    /// Error is 0 and is the default; the wire values run only up to MatchRoom at 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RoomType")]
    public enum RoomType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"RoomType_Error", Value = 0)]
        RoomType_Error = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"RoomType_PlayerRoom", Value = 1)]
        RoomType_PlayerRoom = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"RoomType_MatchRoom", Value = 2)]
        RoomType_MatchRoom = 2,

        /// <summary>
        /// Room types the client sends beside the wire values above; the first four are other
        /// names of RoomType_Error and RoomType_PlayerRoom.
        /// </summary>
        RoomType_None = RoomType_Error,
        /// <summary>
        /// Room_Normal, en_Room_Normal and ROOMTYPE_INVITE are all 1, so each tests equal to
        /// RoomType_PlayerRoom, and a switch may list only one of them.
        /// </summary>
        Room_Normal = RoomType_PlayerRoom,
        en_Room_Normal = RoomType_PlayerRoom,
        ROOMTYPE_INVITE = RoomType_PlayerRoom,
        /// <summary>
        /// en_Room_FightTeam (3) and Room_SinglePVE (4) are new numbers past MatchRoom (2) and
        /// carry no ProtoEnum attribute, unlike the values before them.
        /// </summary>
        en_Room_FightTeam = 3,
        Room_SinglePVE = 4
    }


    /// <summary>
    /// Active is 0 and so is also the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SkillType")]
    public enum SkillType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enSkillType_Active", Value = 0)]
        enSkillType_Active = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enSkillType_Passive", Value = 1)]
        enSkillType_Passive = 1
    }

    /// <summary>
    /// The first four values, 1 to 4, carry ProtoEnum attributes; 0 is no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SystemMessageType")]
    public enum SystemMessageType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"en_SystemMessageType_Fans", Value = 1)]
        en_SystemMessageType_Fans = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"en_SystemMessageType_ThumbUp", Value = 2)]
        en_SystemMessageType_ThumbUp = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"en_SystemMessageType_Segment", Value = 3)]
        en_SystemMessageType_Segment = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"en_SystemMessageType_TeamSegment", Value = 4)]
        en_SystemMessageType_TeamSegment = 4,
        /// <summary>
        /// Values 5 to 8 continue the numbering past TeamSegment but carry no ProtoEnum attribute
        /// and use the prefix SystemMessage_Broadcast_ instead of en_SystemMessageType_.
        /// </summary>
        SystemMessage_Broadcast_Victory = 5,
        SystemMessage_Broadcast_ChampioninKill = 6,
        SystemMessage_Broadcast_ChampioninSegment = 7,
        SystemMessage_Broadcast_ChampioninTeamSegment = 8
    }

    /// <summary>
    /// Access is 1 and Reject is 2; 0 is no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TeamApplyOpType")]
    public enum TeamApplyOpType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"en_TeamApplyOpType_Access", Value = 1)]
        en_TeamApplyOpType_Access = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"en_TeamApplyOpType_Reject", Value = 2)]
        en_TeamApplyOpType_Reject = 2
    }

    /// <summary>
    /// The rights run Captain 1, ViceCaptain 2, Elder 3, Member 4, so a numeric test such as right
    /// &lt;= en_Right_Elder picks Captain, ViceCaptain and Elder.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TeamMemberRight")]
    public enum TeamMemberRight : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"en_Right_Captain", Value = 1)]
        en_Right_Captain = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"en_Right_ViceCaptain", Value = 2)]
        en_Right_ViceCaptain = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"en_Right_Elder", Value = 3)]
        en_Right_Elder = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"en_Right_Member", Value = 4)]
        en_Right_Member = 4,
        /// <summary>
        /// en_Right_Element has no attribute and equals en_Right_Member (4); the two names cannot
        /// share one switch.
        /// </summary>
        en_Right_Element = en_Right_Member
    }

    /// <summary>
    /// Nomal is 0 and so is the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"emTaskType")]
    public enum emTaskType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"emTaskType_Nomal", Value = 0)]
        emTaskType_Nomal = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"emTaskType_Multistep", Value = 1)]
        emTaskType_Multistep = 1
    }

    /// <summary>
    /// Open is 0, so an unset value of this type is open.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"em_team_type")]
    public enum em_team_type : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"em_team_type_open", Value = 0)]
        em_team_type_open = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"em_team_type_close", Value = 1)]
        em_team_type_close = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"em_team_type_aprove", Value = 2)]
        em_team_type_aprove = 2
    }

    /// <summary>
    /// Guest is 0, so an account type that was never set reads as Guest.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enAccountType")]
    public enum enAccountType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enAccountType_Guest", Value = 0)]
        enAccountType_Guest = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enAccountType_WX", Value = 1)]
        enAccountType_WX = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enAccountType_QQ", Value = 2)]
        enAccountType_QQ = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enAccountType_GOOGLE", Value = 3)]
        enAccountType_GOOGLE = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enAccountType_GAMECENTER", Value = 4)]
        enAccountType_GAMECENTER = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enAccountType_YOUJIU", Value = 5)]
        enAccountType_YOUJIU = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"enAccountType_UC", Value = 6)]
        enAccountType_UC = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"enAccountType_MI", Value = 7)]
        enAccountType_MI = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"enAccountType_OPPO", Value = 8)]
        enAccountType_OPPO = 8,
        /// <summary>
        /// CUSTOM at 9 is the last value; 0 to 9 run without gaps.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enAccountType_CUSTOM", Value = 9)]
        enAccountType_CUSTOM = 9
    }

    /// <summary>
    /// Here CanGetReward is 1 and AlreadyGetReward is 2, while GetRewardStatus uses 1 and 3, so a
    /// value cannot be cast from one enum to the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enAchievementChildItem")]
    public enum enAchievementChildItem : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"en_AchievementChildItem_None", Value = 0)]
        en_AchievementChildItem_None = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"en_AchievementChildItem_CanGetReward", Value = 1)]
        en_AchievementChildItem_CanGetReward = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"en_AchievementChildItem_AlreadyGetReward", Value = 2)]
        en_AchievementChildItem_AlreadyGetReward = 2
    }

    [global::ProtoBuf.ProtoContract(Name = @"enAchievementItemType")]
    public enum enAchievementItemType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enAchievementItemType_Normal", Value = 0)]
        enAchievementItemType_Normal = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enAchievementItemType_Invitation", Value = 1)]
        enAchievementItemType_Invitation = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enAchievementItemType_LevelLine", Value = 2)]
        enAchievementItemType_LevelLine = 2,
        /// <summary>
        /// RankReward (3) follows LevelLine but has no ProtoEnum attribute.
        /// </summary>
        enAchievementItemType_RankReward = 3
    }

    /// <summary>
    /// Day is 0 and so is the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enActivityCircle")]
    public enum enActivityCircle : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enActivityCircle_Day", Value = 0)]
        enActivityCircle_Day = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enActivityCircle_Week", Value = 1)]
        enActivityCircle_Week = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enActivityCircle_Forever", Value = 2)]
        enActivityCircle_Forever = 2
    }

    /// <summary>
    /// CanGet is 0, so default(enActivityState) is CanGet.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enActivityState")]
    public enum enActivityState : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enActivityState_CanGet", Value = 0)]
        enActivityState_CanGet = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enActivityState_Geted", Value = 1)]
        enActivityState_Geted = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enActivityState_CD", Value = 2)]
        enActivityState_CD = 2,
        /// <summary>
        /// WaitGet (3) has no ProtoEnum attribute, unlike the three values before it.
        /// </summary>
        enActivityState_WaitGet = 3
    }

    [global::ProtoBuf.ProtoContract(Name = @"enActivityType")]
    public enum enActivityType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enActivityType_Free", Value = 0)]
        enActivityType_Free = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enActivityType_WelFare", Value = 1)]
        enActivityType_WelFare = 1
    }

    /// <summary>
    /// Numbered from 1, so 0 is no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enAwardType")]
    public enum enAwardType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enAwardType_Prop", Value = 1)]
        enAwardType_Prop = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enAwardType_Item", Value = 2)]
        enAwardType_Item = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enAwardType_Tank", Value = 3)]
        enAwardType_Tank = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enAwardType_Rune", Value = 4)]
        enAwardType_Rune = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enAwardType_Skin", Value = 5)]
        enAwardType_Skin = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"enAwardType_Shell", Value = 6)]
        enAwardType_Shell = 6,
        /// <summary>
        /// GameEntry (7) continues past Shell (6) without a ProtoEnum attribute.
        /// </summary>
        enAwardType_GameEntry = 7
    }

    /// <summary>
    /// NotFull is 0 and so is the default; the four states run 0 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enBigSkillState")]
    public enum enBigSkillState : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enBigSkillState_NotFull", Value = 0)]
        enBigSkillState_NotFull = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enBigSkillState_Full", Value = 1)]
        enBigSkillState_Full = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enBigSkillState_ReadySend", Value = 2)]
        enBigSkillState_ReadySend = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enBigSkillState_CancelSend", Value = 3)]
        enBigSkillState_CancelSend = 3
    }

    /// <summary>
    /// enBulletType_3 has value 1, not 3; the digit in its name is not its number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enBulletType")]
    public enum enBulletType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enBulletType_Normal", Value = 0)]
        enBulletType_Normal = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enBulletType_3", Value = 1)]
        enBulletType_3 = 1
    }

    /// <summary>
    /// enState_NULL is 0 and so is the default; states 1 to 5 follow without gaps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enChampionshipState")]
    public enum enChampionshipState : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enState_NULL", Value = 0)]
        enState_NULL = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enState_BeforReport", Value = 1)]
        enState_BeforReport = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enState_InReport", Value = 2)]
        enState_InReport = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enState_InFight", Value = 3)]
        enState_InFight = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enState_FightOver", Value = 4)]
        enState_FightOver = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enState_Dissolve", Value = 5)]
        enState_Dissolve = 5
    }

    /// <summary>
    /// Self is 10, leaving 3 to 9 unused; 0 is no member, so default(enChampionshipType) has no
    /// name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enChampionshipType")]
    public enum enChampionshipType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enChampionshipType_Official", Value = 1)]
        enChampionshipType_Official = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enChampionshipType_Customer", Value = 2)]
        enChampionshipType_Customer = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enChampionshipType_Self", Value = 10)]
        enChampionshipType_Self = 10
    }

    /// <summary>
    /// Time is 0 and so is the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enChestType")]
    public enum enChestType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enChestType_Time", Value = 0)]
        enChestType_Time = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enChestType_Medal", Value = 1)]
        enChestType_Medal = 1
    }

    /// <summary>
    /// Begin is 0 and values 1 to 16 follow without gaps, with Invincible at 17, so an array
    /// indexed by (int)value needs 18 entries to reach every member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enClientAtt")]
    public enum enClientAtt : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_Begin", Value = 0)]
        enClientAtt_Begin = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_Speed", Value = 1)]
        enClientAtt_Speed = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_BulletResume", Value = 2)]
        enClientAtt_BulletResume = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_BanMove", Value = 3)]
        enClientAtt_BanMove = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_HP", Value = 4)]
        enClientAtt_HP = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_Assistant", Value = 5)]
        enClientAtt_Assistant = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_InVisible", Value = 6)]
        enClientAtt_InVisible = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_MaxHP", Value = 7)]
        enClientAtt_MaxHP = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_Level", Value = 8)]
        enClientAtt_Level = 8,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_Side", Value = 9)]
        enClientAtt_Side = 9,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_BulletMaxDistance", Value = 10)]
        enClientAtt_BulletMaxDistance = 10,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_BulletDamage", Value = 11)]
        enClientAtt_BulletDamage = 11,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_SpeedAdd", Value = 12)]
        enClientAtt_SpeedAdd = 12,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_CurExp", Value = 13)]
        enClientAtt_CurExp = 13,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_CurAnger", Value = 14)]
        enClientAtt_CurAnger = 14,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_HP_Damage_Crit", Value = 15)]
        enClientAtt_HP_Damage_Crit = 15,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_HP_Damage_Self", Value = 16)]
        enClientAtt_HP_Damage_Self = 16,

        /// <summary>
        /// Other names TankActor uses for the values above, and the invincible flag the guide battle
        /// sets locally.
        /// </summary>
        enClientAtt_Angr = enClientAtt_CurAnger,
        /// <summary>
        /// Each alias equals a member above, so Angr and CurAnger, or MaxHp and MaxHP, cannot both
        /// be case labels in one switch, and ToString on a shared value may return either name.
        /// </summary>
        enClientAtt_BulletMaxDis = enClientAtt_BulletMaxDistance,
        enClientAtt_Exp = enClientAtt_CurExp,
        enClientAtt_Invisible = enClientAtt_InVisible,
        enClientAtt_MaxHp = enClientAtt_MaxHP,
        /// <summary>
        /// Invincible takes 17, the next number after HP_Damage_Self (16), and has no ProtoEnum
        /// attribute.
        /// </summary>
        enClientAtt_Invincible = 17
    }

    /// <summary>
    /// Int is 0 and so is the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enClientAttType")]
    public enum enClientAttType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_Int", Value = 0)]
        enClientAtt_Int = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enClientAtt_Float", Value = 1)]
        enClientAtt_Float = 1,
        /// <summary>
        /// EN_ATTDATA_INT and EN_ATTDATA_FLOAT are second names for 0 and 1 and add no values.
        /// </summary>
        EN_ATTDATA_INT = enClientAtt_Int,
        EN_ATTDATA_FLOAT = enClientAtt_Float
    }

    /// <summary>
    /// OK is 0 and Fail is 1, so zero means success here, and default(enCommonResult) is OK.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enCommonResult")]
    public enum enCommonResult : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enCommonResult_OK", Value = 0)]
        enCommonResult_OK = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enCommonResult_Fail", Value = 1)]
        enCommonResult_Fail = 1
    }

    /// <summary>
    /// DiamondToGold is 0 and so is the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enExchangeCommand")]
    public enum enExchangeCommand : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enExchange_DiamondToGold", Value = 0)]
        enExchange_DiamondToGold = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enExchange_DiamondToMaterial_BeginUpgradeItem", Value = 1)]
        enExchange_DiamondToMaterial_BeginUpgradeItem = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enExchange_DiamondToMaterial_ImmediatelyUpgradeItem", Value = 2)]
        enExchange_DiamondToMaterial_ImmediatelyUpgradeItem = 2
    }

    /// <summary>
    /// Numbered from 1; 0 is no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enFightTeamOperation")]
    public enum enFightTeamOperation : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enFightTeamOperation_OpenPlayerInfo", Value = 1)]
        enFightTeamOperation_OpenPlayerInfo = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enFightTeamOperation_OpenFightTeam", Value = 2)]
        enFightTeamOperation_OpenFightTeam = 2
    }

    /// <summary>
    /// Fortresses A, B and C are 0, 1 and 2, so A is the default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enFortress")]
    public enum enFortress : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enFortress_A", Value = 0)]
        enFortress_A = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enFortress_B", Value = 1)]
        enFortress_B = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enFortress_C", Value = 2)]
        enFortress_C = 2
    }

    /// <summary>
    /// Numbered from 1 to 3; 0 is no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enFuncType")]
    public enum enFuncType : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"en_FuncType_AnZhuang", Value = 1)]
        en_FuncType_AnZhuang = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"en_FuncType_BeiBao", Value = 2)]
        en_FuncType_BeiBao = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"en_FuncType_HuoQu", Value = 3)]
        en_FuncType_HuoQu = 3
    }

    /// <summary>
    /// Win is 0, Draw 1 and Fail 2, so default(enGameResule) is Win.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"enGameResule")]
    public enum enGameResule : int
    {
        [global::ProtoBuf.ProtoEnum(Name = @"enGameResule_Win", Value = 0)]
        enGameResule_Win = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"enGameResule_Draw", Value = 1)]
        enGameResule_Draw = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enGameResule_Fail", Value = 2)]
        enGameResule_Fail = 2
    }
}
