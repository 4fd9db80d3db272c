/*
 * Identifiers for archive counters and achievements exchanged through protobuf, each given an
 * explicit number. For every member the ProtoEnum Value equals its C# value and the Name string
 * equals its C# name, so the number alone identifies a value when serialized and must not change
 * once stored or sent data uses it. No member is 0, so default(ArchiveType) is an unnamed value
 * that matches no case in a switch over this enum.
 */
using ProtoBuf;

namespace GSProto
{
	[ProtoContract(Name = "ArchiveType")]
	public enum ArchiveType
	{
		[ProtoEnum(Value = 1, Name = "en_ArchiveType_TotalLogin")]
		en_ArchiveType_TotalLogin = 1,
		[ProtoEnum(Value = 2, Name = "en_ArchiveType_TotalDead")]
		en_ArchiveType_TotalDead = 2,
		[ProtoEnum(Value = 3, Name = "en_ArchiveType_TotalFans")]
		en_ArchiveType_TotalFans = 3,
		[ProtoEnum(Value = 4, Name = "en_ArchiveType_TotalMixAndTeamBattle")]
		en_ArchiveType_TotalMixAndTeamBattle = 4,
		[ProtoEnum(Value = 5, Name = "en_ArchiveType_SeasonTeamSegment")]
		en_ArchiveType_SeasonTeamSegment = 5,
		/// <summary>
		/// The Name strings copy each member's spelling exactly, including the lowercase t in
		/// Archivetype used here and by several later members, so any lookup by name must match
		/// that casing.
		/// </summary>
		[ProtoEnum(Value = 6, Name = "en_Archivetype_SeasonSegment")]
		en_Archivetype_SeasonSegment = 6,
		[ProtoEnum(Value = 7, Name = "en_ArchiveType_Total1V1Wins")]
		en_ArchiveType_Total1V1Wins = 7,
		[ProtoEnum(Value = 8, Name = "en_Archivetype_KillInOneBattle")]
		en_Archivetype_KillInOneBattle = 8,
		[ProtoEnum(Value = 9, Name = "en_ArchiveType_RankFirstInMiscBattle")]
		en_ArchiveType_RankFirstInMiscBattle = 9,
		[ProtoEnum(Value = 10, Name = "en_ArchiveType_RankSecondInMiscBattle")]
		en_ArchiveType_RankSecondInMiscBattle = 10,
		[ProtoEnum(Value = 11, Name = "en_ArchiveType_RankLastInMiscBattle")]
		en_ArchiveType_RankLastInMiscBattle = 11,
		[ProtoEnum(Value = 12, Name = "en_ArchiveType_WinTeamBattleWithoutKill")]
		en_ArchiveType_WinTeamBattleWithoutKill = 12,
		[ProtoEnum(Value = 13, Name = "en_Archivetype_WinTeamBattleWithoutDead")]
		en_Archivetype_WinTeamBattleWithoutDead = 13,
		[ProtoEnum(Value = 14, Name = "en_ArchiveType_InBattleKillWithoutSkill")]
		en_ArchiveType_InBattleKillWithoutSkill = 14,
		[ProtoEnum(Value = 15, Name = "en_Archivetype_TotalJoinChampionShip")]
		en_Archivetype_TotalJoinChampionShip = 15,
		[ProtoEnum(Value = 16, Name = "en_ArchiveType_CommandJoinChampionShip")]
		en_ArchiveType_CommandJoinChampionShip = 16,
		[ProtoEnum(Value = 17, Name = "en_ArchiveType_FailedWithMostKillAndLessDead")]
		en_ArchiveType_FailedWithMostKillAndLessDead = 17,
		[ProtoEnum(Value = 18, Name = "en_ArchiveType_BothFireTank")]
		en_ArchiveType_BothFireTank = 18,
		[ProtoEnum(Value = 19, Name = "en_ArchiveType_FirstJoinTeam")]
		en_ArchiveType_FirstJoinTeam = 19,
		[ProtoEnum(Value = 20, Name = "en_ArchiveType_TotalJoinTeamHours")]
		en_ArchiveType_TotalJoinTeamHours = 20,
		[ProtoEnum(Value = 21, Name = "en_ArchiveType_FirstBeVoiceCommand")]
		en_ArchiveType_FirstBeVoiceCommand = 21,
		/// <summary>
		/// Value 22 is skipped and belongs to no member, so Enum.IsDefined returns false for it and
		/// a loop over a numeric range must skip it. A new member should take a number no existing
		/// member uses, since that number is what identifies it when serialized.
		/// </summary>
		[ProtoEnum(Value = 23, Name = "en_ArchiveType_FireTankKilledAfterUseSkill")]
		en_ArchiveType_FireTankKilledAfterUseSkill = 23,
		[ProtoEnum(Value = 24, Name = "en_ArchiveType_KilledByFireTankSkill")]
		en_ArchiveType_KilledByFireTankSkill = 24,
		[ProtoEnum(Value = 25, Name = "en_ArchiveType_UseShieldSkillDefendBullet")]
		en_ArchiveType_UseShieldSkillDefendBullet = 25,
		[ProtoEnum(Value = 26, Name = "en_ArchiveType_KilledByLaser")]
		en_ArchiveType_KilledByLaser = 26,
		[ProtoEnum(Value = 27, Name = "en_ArchiveType_KilledByGrenade")]
		en_ArchiveType_KilledByGrenade = 27,
		[ProtoEnum(Value = 28, Name = "en_ArchiveType_KilledByMine")]
		en_ArchiveType_KilledByMine = 28,
		[ProtoEnum(Value = 29, Name = "en_ArchiveType_CleanMine")]
		en_ArchiveType_CleanMine = 29,
		[ProtoEnum(Value = 30, Name = "en_ArchiveType_KilledByRevenge")]
		en_ArchiveType_KilledByRevenge = 30,
		[ProtoEnum(Value = 31, Name = "en_ArchiveType_UseVoice")]
		en_ArchiveType_UseVoice = 31,
		[ProtoEnum(Value = 32, Name = "en_ArchiveType_WinTeamBattleWithoutPoints")]
		en_ArchiveType_WinTeamBattleWithoutPoints = 32,
		/// <summary>
		/// Value 33 is skipped, like 22 above, so the numbering here runs 31, 32, 34.
		/// </summary>
		[ProtoEnum(Value = 34, Name = "en_ArchiveType_FailTeamBattleKillOver")]
		en_ArchiveType_FailTeamBattleKillOver = 34,
		[ProtoEnum(Value = 35, Name = "en_ArchiveType_WatchFriend")]
		en_ArchiveType_WatchFriend = 35,
		/// <summary>
		/// Value 36 is skipped too, so the numbering runs 34, 35, 37.
		/// </summary>
		[ProtoEnum(Value = 37, Name = "en_ArchiveType_GetSpeedItem")]
		en_ArchiveType_GetSpeedItem = 37,
		[ProtoEnum(Value = 38, Name = "en_ArchiveType_GetBulletItem")]
		en_ArchiveType_GetBulletItem = 38,
		[ProtoEnum(Value = 39, Name = "en_ArchiveType_GetSkillItem")]
		en_ArchiveType_GetSkillItem = 39,
		/// <summary>
		/// Values 40 to 43 are consecutive, so a range check from TotalStarFightWins to
		/// TotalTeamWins selects exactly these four members and nothing else.
		/// </summary>
		[ProtoEnum(Value = 40, Name = "en_ArchiveType_TotalStarFightWins")]
		en_ArchiveType_TotalStarFightWins = 40,
		[ProtoEnum(Value = 41, Name = "en_ArchiveType_TotalSurviveWins")]
		en_ArchiveType_TotalSurviveWins = 41,
		[ProtoEnum(Value = 42, Name = "en_ArchiveType_TotalDefenseWins")]
		en_ArchiveType_TotalDefenseWins = 42,
		[ProtoEnum(Value = 43, Name = "en_ArchiveType_TotalTeamWins")]
		en_ArchiveType_TotalTeamWins = 43,
		[ProtoEnum(Value = 44, Name = "en_ArchiveType_UpgradeHeroSkills")]
		en_ArchiveType_UpgradeHeroSkills = 44,
		[ProtoEnum(Value = 45, Name = "en_ArchiveType_ColletHeros")]
		en_ArchiveType_ColletHeros = 45,
		[ProtoEnum(Value = 46, Name = "en_ArchiveType_ColletCups")]
		en_ArchiveType_ColletCups = 46,
		[ProtoEnum(Value = 47, Name = "en_ArchiveType_PlayCustonRoom")]
		en_ArchiveType_PlayCustonRoom = 47,
		[ProtoEnum(Value = 48, Name = "en_ArchiveType_OpenFightTeamChest")]
		en_ArchiveType_OpenFightTeamChest = 48,
		[ProtoEnum(Value = 49, Name = "en_ArchiveType_BossTimeInStarfight")]
		en_ArchiveType_BossTimeInStarfight = 49,
		[ProtoEnum(Value = 50, Name = "en_ArchiveType_MVP")]
		en_ArchiveType_MVP = 50,
		[ProtoEnum(Value = 51, Name = "en_ArchiveType_GetCrystalBottle")]
		en_ArchiveType_GetCrystalBottle = 51,
		[ProtoEnum(Value = 52, Name = "en_ArchiveType_GoalCount")]
		en_ArchiveType_GoalCount = 52,
		[ProtoEnum(Value = 53, Name = "en_ArchiveType_KillBossCount")]
		en_ArchiveType_KillBossCount = 53,
		[ProtoEnum(Value = 54, Name = "en_ArchiveType_GemstoneCount")]
		en_ArchiveType_GemstoneCount = 54,
		[ProtoEnum(Value = 55, Name = "en_ArchiveType_DestroyBuildingCountInDefense")]
		en_ArchiveType_DestroyBuildingCountInDefense = 55,
		[ProtoEnum(Value = 56, Name = "en_ArchiveType_KillPlayerCountInStarFight")]
		en_ArchiveType_KillPlayerCountInStarFight = 56,
		[ProtoEnum(Value = 57, Name = "en_ArchiveType_FirstBlood")]
		en_ArchiveType_FirstBlood = 57,
		[ProtoEnum(Value = 58, Name = "en_ArchiveType_TotalDIYChampionshipWins")]
		en_ArchiveType_TotalDIYChampionshipWins = 58,
		[ProtoEnum(Value = 59, Name = "en_ArchiveType_TotalCommandershipWins")]
		en_ArchiveType_TotalCommandershipWins = 59,
		/// <summary>
		/// Numbering jumps from 59 to 101, leaving 60 to 100 unused. Members 101 to 104 form a
		/// separate block for invited players reaching levels 1, 10, 40 and 80, ordered by that
		/// threshold.
		/// </summary>
		[ProtoEnum(Value = 101, Name = "en_ArchiveType_InvitedPlayerReach1levels")]
		en_ArchiveType_InvitedPlayerReach1levels = 101,
		[ProtoEnum(Value = 102, Name = "en_ArchiveType_InvitedPlayerReach10levels")]
		en_ArchiveType_InvitedPlayerReach10levels = 102,
		[ProtoEnum(Value = 103, Name = "en_ArchiveType_InvitedPlayerReach40levels")]
		en_ArchiveType_InvitedPlayerReach40levels = 103,
		[ProtoEnum(Value = 104, Name = "en_ArchiveType_InvitedPlayerReach80levels")]
		en_ArchiveType_InvitedPlayerReach80levels = 104,
		/// <summary>
		/// LevelLine stands alone at 201, after a second unused range from 105 to 200, and is the
		/// largest value in the enum.
		/// </summary>
		[ProtoEnum(Value = 201, Name = "en_ArchiveType_LevelLine")]
		en_ArchiveType_LevelLine = 201
	}
}
