/*
 * Assigns fixed integer command codes to symbolic names and marks them with protobuf-net
 * attributes, so the enum can be serialized and described in a .proto schema under the name
 * GAMECMD. Each member carries a ProtoEnum attribute whose Name and Value repeat its C# identifier
 * and constant, and a serialized message carries only that number, never the name. Most codes lie
 * between 10001 and 12051, and related names often sit at neighbouring values, such as the MAIL
 * codes 11069 to 11073 and the CHAMPIONSHIP codes 11200 to 11207. The enum holds only constants,
 * with no state, methods or required call order.
 */
using ProtoBuf;

namespace GSProto
{
	/// <summary>
	/// The ProtoContract Name fixes the enum's schema name as GAMECMD whatever the C# type is
	/// called. The underlying type is the default int, which matches the 32-bit range protobuf uses
	/// for enums. No member has the value 0, so default(GAMECMD), an uninitialized field or a new
	/// array element holds 0, which matches no named code.
	/// </summary>
	[ProtoContract(Name = "GAMECMD")]
	public enum GAMECMD
	{
		/// <summary>
		/// Each attribute repeats the member's name and number, so keep the two in agreement when
		/// editing, or the schema and the C# constant will name different numbers. Protobuf writes
		/// an enum value as a varint of 7 bits per byte, so 10001, which is below 16383, takes two
		/// bytes on the wire.
		/// </summary>
		[ProtoEnum(Name = "CMD_FAST_JOINGAME", Value = 10001)]
		CMD_FAST_JOINGAME = 10001,
		[ProtoEnum(Name = "CMD_MOVE", Value = 10002)]
		CMD_MOVE = 10002,
		[ProtoEnum(Name = "CMD_PLAYER_APPEAR", Value = 10003)]
		CMD_PLAYER_APPEAR = 10003,
		/// <summary>
		/// Value 10004 is skipped between CMD_PLAYER_APPEAR and CMD_GAME_FINISH. C# accepts
		/// (GAMECMD)10004 without error, but Enum.IsDefined returns false for it, ToString gives
		/// "10004", and a switch over the members sends it to its default branch.
		/// </summary>
		[ProtoEnum(Name = "CMD_GAME_FINISH", Value = 10005)]
		CMD_GAME_FINISH = 10005,
		[ProtoEnum(Name = "CMD_REPLICATE_MOVE", Value = 10006)]
		CMD_REPLICATE_MOVE = 10006,
		[ProtoEnum(Name = "CMD_BULLET_APPEAR", Value = 10007)]
		CMD_BULLET_APPEAR = 10007,
		[ProtoEnum(Name = "CMD_BULLET_MOVE", Value = 10008)]
		CMD_BULLET_MOVE = 10008,
		[ProtoEnum(Name = "CMD_BULLET_DISAPPEAR", Value = 10009)]
		CMD_BULLET_DISAPPEAR = 10009,
		[ProtoEnum(Name = "CMD_DEATH", Value = 10010)]
		CMD_DEATH = 10010,
		[ProtoEnum(Name = "CMD_RELIVE", Value = 10011)]
		CMD_RELIVE = 10011,
		/// <summary>
		/// The values run without a gap from 10005 to 10067. Inserting a new member inside this run
		/// would need a number already taken, so new codes belong in an unused slot.
		/// </summary>
		[ProtoEnum(Name = "CMD_PING", Value = 10012)]
		CMD_PING = 10012,
		[ProtoEnum(Name = "CMD_GET_RSLIST", Value = 10013)]
		CMD_GET_RSLIST = 10013,
		[ProtoEnum(Name = "CMD_ECHO", Value = 10014)]
		CMD_ECHO = 10014,
		[ProtoEnum(Name = "CMD_BULLET_CHANGE", Value = 10015)]
		CMD_BULLET_CHANGE = 10015,
		[ProtoEnum(Name = "CMD_EMOTION", Value = 10016)]
		CMD_EMOTION = 10016,
		[ProtoEnum(Name = "CMD_NOTIFY", Value = 10017)]
		CMD_NOTIFY = 10017,
		[ProtoEnum(Name = "CMD_QUERY_SEGMENT", Value = 10018)]
		CMD_QUERY_SEGMENT = 10018,
		[ProtoEnum(Name = "CMD_ERROR_MSG", Value = 10019)]
		CMD_ERROR_MSG = 10019,
		[ProtoEnum(Name = "CMD_QUERY_ROOMLIST", Value = 10020)]
		CMD_QUERY_ROOMLIST = 10020,
		[ProtoEnum(Name = "CMD_CREATE_ROOM", Value = 10021)]
		CMD_CREATE_ROOM = 10021,
		[ProtoEnum(Name = "CMD_JOIN_ROOM", Value = 10022)]
		CMD_JOIN_ROOM = 10022,
		[ProtoEnum(Name = "CMD_ROOM_START", Value = 10023)]
		CMD_ROOM_START = 10023,
		[ProtoEnum(Name = "CMD_QUIT_ROOM", Value = 10024)]
		CMD_QUIT_ROOM = 10024,
		[ProtoEnum(Name = "CMD_QUERY_CURSTATE", Value = 10025)]
		CMD_QUERY_CURSTATE = 10025,
		[ProtoEnum(Name = "CMD_RESUME_CURSTATE", Value = 10026)]
		CMD_RESUME_CURSTATE = 10026,
		[ProtoEnum(Name = "CMD_RS_AUTH", Value = 10027)]
		CMD_RS_AUTH = 10027,
		[ProtoEnum(Name = "CMD_ROOM_OPEN", Value = 10028)]
		CMD_ROOM_OPEN = 10028,
		[ProtoEnum(Name = "CMD_ROOM_OTHERJOIN", Value = 10029)]
		CMD_ROOM_OTHERJOIN = 10029,
		[ProtoEnum(Name = "CMD_DO_SHARE", Value = 10030)]
		CMD_DO_SHARE = 10030,
		[ProtoEnum(Name = "CMD_CHANGE_TEAMSIDE", Value = 10031)]
		CMD_CHANGE_TEAMSIDE = 10031,
		[ProtoEnum(Name = "CMD_BEGIN_HOLD", Value = 10032)]
		CMD_BEGIN_HOLD = 10032,
		[ProtoEnum(Name = "CMD_FINISH_HOLD", Value = 10033)]
		CMD_FINISH_HOLD = 10033,
		[ProtoEnum(Name = "CMD_CANCEL_HOLD", Value = 10034)]
		CMD_CANCEL_HOLD = 10034,
		[ProtoEnum(Name = "CMD_UPDATE_TEAMSCORTE", Value = 10035)]
		CMD_UPDATE_TEAMSCORTE = 10035,
		[ProtoEnum(Name = "CMD_TEAM_QUEUE", Value = 10036)]
		CMD_TEAM_QUEUE = 10036,
		[ProtoEnum(Name = "CMD_QUIT_TEAMQUEUE", Value = 10037)]
		CMD_QUIT_TEAMQUEUE = 10037,
		[ProtoEnum(Name = "CMD_VERSION_MUSTUPDATE", Value = 10038)]
		CMD_VERSION_MUSTUPDATE = 10038,
		[ProtoEnum(Name = "CMD_QUERY_BINDACCOUNT", Value = 10039)]
		CMD_QUERY_BINDACCOUNT = 10039,
		[ProtoEnum(Name = "CMD_DO_BINDACCOUNT", Value = 10040)]
		CMD_DO_BINDACCOUNT = 10040,
		[ProtoEnum(Name = "CMD_BACK_LOGIN", Value = 10041)]
		CMD_BACK_LOGIN = 10041,
		[ProtoEnum(Name = "CMD_QUERY_ASSETS", Value = 10042)]
		CMD_QUERY_ASSETS = 10042,
		[ProtoEnum(Name = "CMD_SELECT_TANK", Value = 10043)]
		CMD_SELECT_TANK = 10043,
		[ProtoEnum(Name = "CMD_EQUIP_TANK", Value = 10044)]
		CMD_EQUIP_TANK = 10044,
		[ProtoEnum(Name = "CMD_UPGRADE_TANK", Value = 10045)]
		CMD_UPGRADE_TANK = 10045,
		[ProtoEnum(Name = "CMD_FILL_BULLET", Value = 10046)]
		CMD_FILL_BULLET = 10046,
		[ProtoEnum(Name = "CMD_BUY_SHOPITEM", Value = 10047)]
		CMD_BUY_SHOPITEM = 10047,
		[ProtoEnum(Name = "CMD_ADD_BUFF", Value = 10048)]
		CMD_ADD_BUFF = 10048,
		[ProtoEnum(Name = "CMD_SCENEENTITY_APPEAR", Value = 10049)]
		CMD_SCENEENTITY_APPEAR = 10049,
		[ProtoEnum(Name = "CMD_SCENEENTITY_DISAPPEAR", Value = 10050)]
		CMD_SCENEENTITY_DISAPPEAR = 10050,
		[ProtoEnum(Name = "CMD_USE_SKILL", Value = 10051)]
		CMD_USE_SKILL = 10051,
		[ProtoEnum(Name = "CMD_SKILLCOUNT_CHG", Value = 10052)]
		CMD_SKILLCOUNT_CHG = 10052,
		[ProtoEnum(Name = "CMD_DEL_BUFF", Value = 10053)]
		CMD_DEL_BUFF = 10053,
		[ProtoEnum(Name = "CMD_NOTIFY_BUYBULLET", Value = 10054)]
		CMD_NOTIFY_BUYBULLET = 10054,
		[ProtoEnum(Name = "CMD_QUERY_ACTIVITY", Value = 10055)]
		CMD_QUERY_ACTIVITY = 10055,
		[ProtoEnum(Name = "CMD_GET_ACTIVITY", Value = 10056)]
		CMD_GET_ACTIVITY = 10056,
		[ProtoEnum(Name = "CMD_ATT_CHANGE", Value = 10057)]
		CMD_ATT_CHANGE = 10057,
		[ProtoEnum(Name = "CMD_BUY_RECEIPT", Value = 10058)]
		CMD_BUY_RECEIPT = 10058,
		[ProtoEnum(Name = "CMD_EXCHANGE_SOMETHING", Value = 10059)]
		CMD_EXCHANGE_SOMETHING = 10059,
		[ProtoEnum(Name = "CMD_ONEPKONE_QUEUE", Value = 10060)]
		CMD_ONEPKONE_QUEUE = 10060,
		[ProtoEnum(Name = "CMD_ONEPKONE_QUITQUEUE", Value = 10061)]
		CMD_ONEPKONE_QUITQUEUE = 10061,
		[ProtoEnum(Name = "CMD_RESUME_PLAYCONTROL", Value = 10062)]
		CMD_RESUME_PLAYCONTROL = 10062,
		[ProtoEnum(Name = "CMD_NOTIFY_AICONTROL", Value = 10063)]
		CMD_NOTIFY_AICONTROL = 10063,
		[ProtoEnum(Name = "CMD_PROFILE_TEST", Value = 10064)]
		CMD_PROFILE_TEST = 10064,
		[ProtoEnum(Name = "CMD_PROFILE_RS", Value = 10065)]
		CMD_PROFILE_RS = 10065,
		[ProtoEnum(Name = "CMD_NOTIFY_REFRESH_LOOT", Value = 10066)]
		CMD_NOTIFY_REFRESH_LOOT = 10066,
		[ProtoEnum(Name = "CMD_SCENE_LOADFINISH", Value = 10067)]
		CMD_SCENE_LOADFINISH = 10067,
		/// <summary>
		/// 10068 and 10069 are left unused before this member. Further gaps follow at 10077 to
		/// 10079 and 10084 to 10089, and CMD_RANK at 10090 is the last code below 11000.
		/// </summary>
		[ProtoEnum(Name = "CMD_QUERY_PLAYERINFO", Value = 10070)]
		CMD_QUERY_PLAYERINFO = 10070,
		[ProtoEnum(Name = "CMD_QUERY_FOLLOW", Value = 10071)]
		CMD_QUERY_FOLLOW = 10071,
		[ProtoEnum(Name = "CMD_FOLLOW", Value = 10072)]
		CMD_FOLLOW = 10072,
		[ProtoEnum(Name = "CMD_CHG_PLAYERINFO", Value = 10073)]
		CMD_CHG_PLAYERINFO = 10073,
		[ProtoEnum(Name = "CMD_ROOM_SELECT_TANK", Value = 10074)]
		CMD_ROOM_SELECT_TANK = 10074,
		[ProtoEnum(Name = "CMD_ROOM_OTHER_SELECT_TANK", Value = 10075)]
		CMD_ROOM_OTHER_SELECT_TANK = 10075,
		[ProtoEnum(Name = "CMD_ROOM_FORCELEAVE", Value = 10076)]
		CMD_ROOM_FORCELEAVE = 10076,
		[ProtoEnum(Name = "CMD_SEASON_FINISH", Value = 10080)]
		CMD_SEASON_FINISH = 10080,
		[ProtoEnum(Name = "CMD_INVITE_FRIEND", Value = 10081)]
		CMD_INVITE_FRIEND = 10081,
		[ProtoEnum(Name = "CMD_NOTIFY_FRIEND_INVIATE", Value = 10082)]
		CMD_NOTIFY_FRIEND_INVIATE = 10082,
		[ProtoEnum(Name = "CMD_ANSWER_FRIEND_INVIATE", Value = 10083)]
		CMD_ANSWER_FRIEND_INVIATE = 10083,
		[ProtoEnum(Name = "CMD_RANK", Value = 10090)]
		CMD_RANK = 10090,
		/// <summary>
		/// A new block starts at 11000 and runs without a gap to 11011. Numbering resumes at 11022
		/// with CMD_VOICE_END, leaving 11012 to 11021 with no member.
		/// </summary>
		[ProtoEnum(Name = "CMD_FAST_WATCH_TEST", Value = 11000)]
		CMD_FAST_WATCH_TEST = 11000,
		[ProtoEnum(Name = "CMD_SUGGEST_PLAYER", Value = 11001)]
		CMD_SUGGEST_PLAYER = 11001,
		[ProtoEnum(Name = "CMD_WATCH_PLAYER", Value = 11002)]
		CMD_WATCH_PLAYER = 11002,
		[ProtoEnum(Name = "CMD_QUIT_WATCH", Value = 11003)]
		CMD_QUIT_WATCH = 11003,
		[ProtoEnum(Name = "CMD_ENABLE_LIVE", Value = 11004)]
		CMD_ENABLE_LIVE = 11004,
		[ProtoEnum(Name = "CMD_SEND_DANMU", Value = 11005)]
		CMD_SEND_DANMU = 11005,
		[ProtoEnum(Name = "CMD_DANMU_UPDATE", Value = 11006)]
		CMD_DANMU_UPDATE = 11006,
		[ProtoEnum(Name = "CMD_UPDATE_SPECTATOR_COUNT", Value = 11007)]
		CMD_UPDATE_SPECTATOR_COUNT = 11007,
		[ProtoEnum(Name = "CMD_REQUEST_MIC", Value = 11008)]
		CMD_REQUEST_MIC = 11008,
		[ProtoEnum(Name = "CMD_VOICE_MSG", Value = 11009)]
		CMD_VOICE_MSG = 11009,
		[ProtoEnum(Name = "CMD_BAN_VOICE", Value = 11010)]
		CMD_BAN_VOICE = 11010,
		[ProtoEnum(Name = "CMD_BAN_DANMU", Value = 11011)]
		CMD_BAN_DANMU = 11011,
		/// <summary>
		/// This member and CMD_UPDATE_BUFF take 11022 and 11023; the next code,
		/// CMD_NOTIFY_UDPCHANNEL, jumps to 11060.
		/// </summary>
		[ProtoEnum(Name = "CMD_VOICE_END", Value = 11022)]
		CMD_VOICE_END = 11022,
		[ProtoEnum(Name = "CMD_UPDATE_BUFF", Value = 11023)]
		CMD_UPDATE_BUFF = 11023,
		/// <summary>
		/// The values 11060 to 11067 are used in order. 11068 is left free, and the mail codes
		/// begin at 11069.
		/// </summary>
		[ProtoEnum(Name = "CMD_NOTIFY_UDPCHANNEL", Value = 11060)]
		CMD_NOTIFY_UDPCHANNEL = 11060,
		[ProtoEnum(Name = "CMD_UDP_CHANNEL", Value = 11061)]
		CMD_UDP_CHANNEL = 11061,
		[ProtoEnum(Name = "CMD_UDP_DISCONNECT", Value = 11062)]
		CMD_UDP_DISCONNECT = 11062,
		[ProtoEnum(Name = "CMD_FIGHT_COMMAND", Value = 11063)]
		CMD_FIGHT_COMMAND = 11063,
		[ProtoEnum(Name = "CMD_KEEP_ALIVE", Value = 11064)]
		CMD_KEEP_ALIVE = 11064,
		[ProtoEnum(Name = "CMD_GAME_FINISH_VOTE", Value = 11065)]
		CMD_GAME_FINISH_VOTE = 11065,
		[ProtoEnum(Name = "CMD_TEAMGAME_COUNTDOWN", Value = 11066)]
		CMD_TEAMGAME_COUNTDOWN = 11066,
		[ProtoEnum(Name = "CMD_RED_NOTICE", Value = 11067)]
		CMD_RED_NOTICE = 11067,
		/// <summary>
		/// The five MAIL codes take the consecutive values 11069 to 11073. CMD_PUSH_ASSERT follows
		/// at 11074, and the team block starts at 11080.
		/// </summary>
		[ProtoEnum(Name = "CMD_MAIL_LIST", Value = 11069)]
		CMD_MAIL_LIST = 11069,
		[ProtoEnum(Name = "CMD_MAIL_DELETE", Value = 11070)]
		CMD_MAIL_DELETE = 11070,
		[ProtoEnum(Name = "CMD_MAIL_GET_ATTACHMENT", Value = 11071)]
		CMD_MAIL_GET_ATTACHMENT = 11071,
		[ProtoEnum(Name = "CMD_MAIL_READ", Value = 11072)]
		CMD_MAIL_READ = 11072,
		[ProtoEnum(Name = "CMD_MAIL_RED_NOTICE", Value = 11073)]
		CMD_MAIL_RED_NOTICE = 11073,
		[ProtoEnum(Name = "CMD_PUSH_ASSERT", Value = 11074)]
		CMD_PUSH_ASSERT = 11074,
		[ProtoEnum(Name = "CMD_GET_TEAMLIST", Value = 11080)]
		CMD_GET_TEAMLIST = 11080,
		[ProtoEnum(Name = "CMD_CREATE_TEAM", Value = 11081)]
		CMD_CREATE_TEAM = 11081,
		[ProtoEnum(Name = "CMD_REQ_JOIN_TEAM", Value = 11082)]
		CMD_REQ_JOIN_TEAM = 11082,
		[ProtoEnum(Name = "CMD_QUIT_TEAM", Value = 11083)]
		CMD_QUIT_TEAM = 11083,
		/// <summary>
		/// The mixed-case identifier is kept as it stands in both the attribute Name and the C#
		/// name. Because the attribute supplies the schema name, renaming only the C# identifier
		/// would leave the schema name unchanged.
		/// </summary>
		[ProtoEnum(Name = "CMD_Notify_TEAM_CANCEL", Value = 11084)]
		CMD_Notify_TEAM_CANCEL = 11084,
		[ProtoEnum(Name = "CMD_TEAM_CHANGE_RIGHT", Value = 11085)]
		CMD_TEAM_CHANGE_RIGHT = 11085,
		/// <summary>
		/// 11086 is absent between 11085 and 11087 here because CMD_TEAM_JOIN_MATCH, declared
		/// further down, holds that value.
		/// </summary>
		[ProtoEnum(Name = "CMD_TEAM_GET_GROUPLIST", Value = 11087)]
		CMD_TEAM_GET_GROUPLIST = 11087,
		[ProtoEnum(Name = "CMD_TEAM_GROUP_INVITE", Value = 11088)]
		CMD_TEAM_GROUP_INVITE = 11088,
		[ProtoEnum(Name = "CMD_TEAM_NOTIFY_GROUP_INVITE", Value = 11089)]
		CMD_TEAM_NOTIFY_GROUP_INVITE = 11089,
		[ProtoEnum(Name = "CMD_TEAM_GROUP_INVITE_ANSWER", Value = 11090)]
		CMD_TEAM_GROUP_INVITE_ANSWER = 11090,
		[ProtoEnum(Name = "CMD_TEAM_GROUP_FORCE_LEAVE", Value = 11091)]
		CMD_TEAM_GROUP_FORCE_LEAVE = 11091,
		[ProtoEnum(Name = "CMD_TEAM_GROUP_LEAVE", Value = 11092)]
		CMD_TEAM_GROUP_LEAVE = 11092,
		[ProtoEnum(Name = "CMD_TEAM_SEARCH", Value = 11093)]
		CMD_TEAM_SEARCH = 11093,
		[ProtoEnum(Name = "CMD_TEAM_GET_PLAYER_TEAM_INFO", Value = 11094)]
		CMD_TEAM_GET_PLAYER_TEAM_INFO = 11094,
		[ProtoEnum(Name = "CMD_TEAM_GET_TEAMINFO", Value = 11095)]
		CMD_TEAM_GET_TEAMINFO = 11095,
		[ProtoEnum(Name = "CMD_TEAM_GET_MEMBER_LIST", Value = 11096)]
		CMD_TEAM_GET_MEMBER_LIST = 11096,
		[ProtoEnum(Name = "CMD_TEAM_APPLY_PROCESS", Value = 11097)]
		CMD_TEAM_APPLY_PROCESS = 11097,
		[ProtoEnum(Name = "CMD_TEAM_GET_APPLY_LIST", Value = 11098)]
		CMD_TEAM_GET_APPLY_LIST = 11098,
		[ProtoEnum(Name = "CMD_TEAM_GROUP_CHG", Value = 11099)]
		CMD_TEAM_GROUP_CHG = 11099,
		[ProtoEnum(Name = "CMD_LIVESTATE_CHG", Value = 11100)]
		CMD_LIVESTATE_CHG = 11100,
		[ProtoEnum(Name = "CMD_TEAM_GET_INVITELIST", Value = 11101)]
		CMD_TEAM_GET_INVITELIST = 11101,
		[ProtoEnum(Name = "CMD_TEAM_APPOINT_COMMANDER", Value = 11102)]
		CMD_TEAM_APPOINT_COMMANDER = 11102,
		[ProtoEnum(Name = "CMD_TEAM_CHANGE_INFO", Value = 11103)]
		CMD_TEAM_CHANGE_INFO = 11103,
		[ProtoEnum(Name = "CMD_TEAM_JOIN_TEAM_NOTICE", Value = 11104)]
		CMD_TEAM_JOIN_TEAM_NOTICE = 11104,
		[ProtoEnum(Name = "CMD_QUIT_FORCE_TEAM", Value = 11105)]
		CMD_QUIT_FORCE_TEAM = 11105,
		[ProtoEnum(Name = "CMD_TEAM_EXPANDCAPACITY", Value = 11106)]
		CMD_TEAM_EXPANDCAPACITY = 11106,
		[ProtoEnum(Name = "CMD_TEAM_APPLY_RED", Value = 11107)]
		CMD_TEAM_APPLY_RED = 11107,
		[ProtoEnum(Name = "CMD_TEAM_LOGIN", Value = 11108)]
		CMD_TEAM_LOGIN = 11108,
		[ProtoEnum(Name = "CMD_TEAM_CHAT_SEND", Value = 11109)]
		CMD_TEAM_CHAT_SEND = 11109,
		[ProtoEnum(Name = "CMD_TEAM_CHAT_NOTICE", Value = 11110)]
		CMD_TEAM_CHAT_NOTICE = 11110,
		[ProtoEnum(Name = "CMD_TEAM_FIGHTTEAM_INVITE", Value = 11111)]
		CMD_TEAM_FIGHTTEAM_INVITE = 11111,
		[ProtoEnum(Name = "CMD_TEAM_FIGHTTEAM_INVITE_NOTICE", Value = 11112)]
		CMD_TEAM_FIGHTTEAM_INVITE_NOTICE = 11112,
		[ProtoEnum(Name = "CMD_SYSTEMMESSAGE_NOTICE", Value = 11113)]
		CMD_SYSTEMMESSAGE_NOTICE = 11113,
		[ProtoEnum(Name = "CMD_TEAM_QUEUE_UUID", Value = 11114)]
		CMD_TEAM_QUEUE_UUID = 11114,
		[ProtoEnum(Name = "CMD_TEAM_MSG_NOTICE", Value = 11115)]
		CMD_TEAM_MSG_NOTICE = 11115,
		[ProtoEnum(Name = "CMD_TEAM_HONOR_QUEUE", Value = 11116)]
		CMD_TEAM_HONOR_QUEUE = 11116,
		[ProtoEnum(Name = "CMD_PLAYERINFO_ACHIEVEMENT", Value = 11117)]
		CMD_PLAYERINFO_ACHIEVEMENT = 11117,
		[ProtoEnum(Name = "CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE", Value = 11118)]
		CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE = 11118,
		[ProtoEnum(Name = "CMD_PLAYERINFO_ACHIEVEMENT_RED", Value = 11119)]
		CMD_PLAYERINFO_ACHIEVEMENT_RED = 11119,
		[ProtoEnum(Name = "CMD_PLAYERINFO_ACHIVEMENT_LOGIN", Value = 11120)]
		CMD_PLAYERINFO_ACHIVEMENT_LOGIN = 11120,
		/// <summary>
		/// The team and achievement codes end at 11121. The next member, CMD_DAY_TASK_REQ, starts a
		/// separate run at 11130, leaving 11122 to 11129 with no member.
		/// </summary>
		[ProtoEnum(Name = "CMD_TEAM_MEMBER_UPDATE", Value = 11121)]
		CMD_TEAM_MEMBER_UPDATE = 11121,
		[ProtoEnum(Name = "CMD_DAY_TASK_REQ", Value = 11130)]
		CMD_DAY_TASK_REQ = 11130,
		[ProtoEnum(Name = "CMD_DAY_TASK_GET_REWARD", Value = 11131)]
		CMD_DAY_TASK_GET_REWARD = 11131,
		[ProtoEnum(Name = "CMD_DAY_TASK_REQ_RED", Value = 11132)]
		CMD_DAY_TASK_REQ_RED = 11132,
		[ProtoEnum(Name = "CMD_DAY_TASK_GET_CHEST_REWARD", Value = 11133)]
		CMD_DAY_TASK_GET_CHEST_REWARD = 11133,
		[ProtoEnum(Name = "CMD_DAY_TASK_SHARE", Value = 11134)]
		CMD_DAY_TASK_SHARE = 11134,
		/// <summary>
		/// The CHAMPIONSHIP codes run from 11200 to 11207 with 11203 unused. Two more
		/// champion-related names sit elsewhere, at 11304 and 12048, so filtering by value range
		/// alone would miss them.
		/// </summary>
		[ProtoEnum(Name = "CMD_CHAMPIONSHIP_QUERY_LIST", Value = 11200)]
		CMD_CHAMPIONSHIP_QUERY_LIST = 11200,
		[ProtoEnum(Name = "CMD_CHAMPIONSHIP_CLICK_ATTEND", Value = 11201)]
		CMD_CHAMPIONSHIP_CLICK_ATTEND = 11201,
		[ProtoEnum(Name = "CMD_CHAMPIONSHIP_QUERY_DETAIL", Value = 11202)]
		CMD_CHAMPIONSHIP_QUERY_DETAIL = 11202,
		[ProtoEnum(Name = "CMD_CHAMPIONSHIP_CLICK_START", Value = 11204)]
		CMD_CHAMPIONSHIP_CLICK_START = 11204,
		[ProtoEnum(Name = "CMD_CHAMPIONSHIP_INVITE", Value = 11205)]
		CMD_CHAMPIONSHIP_INVITE = 11205,
		[ProtoEnum(Name = "CMD_CHAMPIONSHIP_RESULT", Value = 11206)]
		CMD_CHAMPIONSHIP_RESULT = 11206,
		[ProtoEnum(Name = "CMD_CHAMPIONSHIP_CHG_TANK", Value = 11207)]
		CMD_CHAMPIONSHIP_CHG_TANK = 11207,
		/// <summary>
		/// This member is declared after 11207 but holds 11086. Declaration order does not change
		/// any value or the wire format, and Enum.GetValues returns members sorted by value, so
		/// this one appears between 11085 and 11087 there.
		/// </summary>
		[ProtoEnum(Name = "CMD_TEAM_JOIN_MATCH", Value = 11086)]
		CMD_TEAM_JOIN_MATCH = 11086,
		[ProtoEnum(Name = "CMD_KICK_OFF", Value = 11300)]
		CMD_KICK_OFF = 11300,
		/// <summary>
		/// This member and the next use the prefix CM_ rather than CMD_, both in the identifier and
		/// in the attribute Name. Any code that selects commands by a "CMD_" string prefix would
		/// skip these two.
		/// </summary>
		[ProtoEnum(Name = "CM_QUERY_ACCOUNT_PROFILE", Value = 11301)]
		CM_QUERY_ACCOUNT_PROFILE = 11301,
		[ProtoEnum(Name = "CM_SET_ACCOUNT_PROFILE", Value = 11302)]
		CM_SET_ACCOUNT_PROFILE = 11302,
		[ProtoEnum(Name = "CMD_QUERY_MONEY", Value = 11303)]
		CMD_QUERY_MONEY = 11303,
		[ProtoEnum(Name = "CMD_CREATE_CUSTOMER_CHAMPIONSHIP", Value = 11304)]
		CMD_CREATE_CUSTOMER_CHAMPIONSHIP = 11304,
		/// <summary>
		/// 11305 to 11400 hold no member. Each later block starts on a round number, at 11401,
		/// 11500, 11601 and 11701.
		/// </summary>
		[ProtoEnum(Name = "CMD_QUERY_SEVEN_DAYAWARD", Value = 11401)]
		CMD_QUERY_SEVEN_DAYAWARD = 11401,
		[ProtoEnum(Name = "CMD_SEVEN_DAYAWARD_GETAWARD", Value = 11402)]
		CMD_SEVEN_DAYAWARD_GETAWARD = 11402,
		[ProtoEnum(Name = "CMD_FINISH_NEW_GUIDE", Value = 11500)]
		CMD_FINISH_NEW_GUIDE = 11500,
		[ProtoEnum(Name = "CMD_GUIDE_STEP", Value = 11501)]
		CMD_GUIDE_STEP = 11501,
		[ProtoEnum(Name = "CMD_SET_PLAYERCOUNTRY", Value = 11502)]
		CMD_SET_PLAYERCOUNTRY = 11502,
		[ProtoEnum(Name = "CMD_BECURE", Value = 11601)]
		CMD_BECURE = 11601,
		[ProtoEnum(Name = "CMD_QUERY_STORELIST", Value = 11602)]
		CMD_QUERY_STORELIST = 11602,
		[ProtoEnum(Name = "CMD_QUERY_SIGNIN", Value = 11701)]
		CMD_QUERY_SIGNIN = 11701,
		[ProtoEnum(Name = "CMD_SIGNIN_GETAWARD", Value = 11702)]
		CMD_SIGNIN_GETAWARD = 11702,
		/// <summary>
		/// The item-bag and rune codes run without a gap from 11710 to 11721. The next run starts
		/// at 11730, so 11722 to 11729 are unused.
		/// </summary>
		[ProtoEnum(Name = "CMD_REQ_ITEMBAG_INFO", Value = 11710)]
		CMD_REQ_ITEMBAG_INFO = 11710,
		[ProtoEnum(Name = "CMD_RUNE_ON_ITEM", Value = 11711)]
		CMD_RUNE_ON_ITEM = 11711,
		[ProtoEnum(Name = "CMD_RUNE_DOWN_ITEM", Value = 11712)]
		CMD_RUNE_DOWN_ITEM = 11712,
		[ProtoEnum(Name = "CMD_OPEN_CHEST", Value = 11713)]
		CMD_OPEN_CHEST = 11713,
		[ProtoEnum(Name = "CMD_OPEN_CHEST_DETAIL", Value = 11714)]
		CMD_OPEN_CHEST_DETAIL = 11714,
		[ProtoEnum(Name = "CMD_OPEN_RUNE_RED", Value = 11715)]
		CMD_OPEN_RUNE_RED = 11715,
		[ProtoEnum(Name = "CMD_REQ_RUNEPAGE_INFO", Value = 11716)]
		CMD_REQ_RUNEPAGE_INFO = 11716,
		[ProtoEnum(Name = "CMD_SELL_RUNEITEM", Value = 11717)]
		CMD_SELL_RUNEITEM = 11717,
		[ProtoEnum(Name = "CMD_NOTIFY_RUNEPAGE_INFO", Value = 11718)]
		CMD_NOTIFY_RUNEPAGE_INFO = 11718,
		[ProtoEnum(Name = "CMD_NOTIFY_ITEMBAG_INFO", Value = 11719)]
		CMD_NOTIFY_ITEMBAG_INFO = 11719,
		[ProtoEnum(Name = "CMD_QUERY_SHOP", Value = 11720)]
		CMD_QUERY_SHOP = 11720,
		[ProtoEnum(Name = "CMD_CDKEY_COVERT", Value = 11721)]
		CMD_CDKEY_COVERT = 11721,
		[ProtoEnum(Name = "CMD_ONEKEY_RUNE_DOWN_ITEM", Value = 11730)]
		CMD_ONEKEY_RUNE_DOWN_ITEM = 11730,
		[ProtoEnum(Name = "CMD_CREATE_NEW_RUNE_PAGE", Value = 11731)]
		CMD_CREATE_NEW_RUNE_PAGE = 11731,
		[ProtoEnum(Name = "CMD_CHANGE_RUNE_PAGE_NAME", Value = 11732)]
		CMD_CHANGE_RUNE_PAGE_NAME = 11732,
		[ProtoEnum(Name = "CMD_OPEN_RUNE_SLOT", Value = 11733)]
		CMD_OPEN_RUNE_SLOT = 11733,
		[ProtoEnum(Name = "CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM", Value = 11734)]
		CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM = 11734,
		[ProtoEnum(Name = "CMD_USE_RUNEPAGE_IN_ROOM", Value = 11735)]
		CMD_USE_RUNEPAGE_IN_ROOM = 11735,
		[ProtoEnum(Name = "CMD_RESET_ANZHUANG_RED", Value = 11736)]
		CMD_RESET_ANZHUANG_RED = 11736,
		/// <summary>
		/// 11737 to 11739 are unused before this value, and 11741 to 11749 after it, before the
		/// guide codes at 11750 and 11751.
		/// </summary>
		[ProtoEnum(Name = "CMD_NOTIFY_PLAYER_LEVELANDEXP", Value = 11740)]
		CMD_NOTIFY_PLAYER_LEVELANDEXP = 11740,
		[ProtoEnum(Name = "CMD_QUERY_IF_HAVE_GUID", Value = 11750)]
		CMD_QUERY_IF_HAVE_GUID = 11750,
		[ProtoEnum(Name = "CMD_REQ_IF_SKIP_GUID", Value = 11751)]
		CMD_REQ_IF_SKIP_GUID = 11751,
		[ProtoEnum(Name = "CMD_ADD_EXP", Value = 11800)]
		CMD_ADD_EXP = 11800,
		[ProtoEnum(Name = "CMD_DROP_LEVEL", Value = 11801)]
		CMD_DROP_LEVEL = 11801,
		/// <summary>
		/// The number written on the wire for this member is 101802, the value given in both the
		/// attribute and the constant. Since 101802 is above 16383, its varint takes three bytes,
		/// while every other code here takes two.
		/// </summary>
		[ProtoEnum(Name = "CMD_NPC_APPEAR", Value = 101802)]
		CMD_NPC_APPEAR = 101802,
		/// <summary>
		/// This member and the next three run from 11803 to 11806, directly after CMD_DROP_LEVEL at
		/// 11801. No member holds 11802.
		/// </summary>
		[ProtoEnum(Name = "CMD_NPC_DISAPPEAR", Value = 11803)]
		CMD_NPC_DISAPPEAR = 11803,
		[ProtoEnum(Name = "CMD_FORTRESS_NPC_RELIVETIME", Value = 11804)]
		CMD_FORTRESS_NPC_RELIVETIME = 11804,
		[ProtoEnum(Name = "CMD_SET_TMPSKILL", Value = 11805)]
		CMD_SET_TMPSKILL = 11805,
		[ProtoEnum(Name = "CMD_USE_TMPSKILL", Value = 11806)]
		CMD_USE_TMPSKILL = 11806,
		/// <summary>
		/// The values 11901, 11902 and 11910 stand alone between the 118xx codes and the run from
		/// 12000.
		/// </summary>
		[ProtoEnum(Name = "CMD_PROP_UPGRADE_NOTICE_CHOOSE", Value = 11901)]
		CMD_PROP_UPGRADE_NOTICE_CHOOSE = 11901,
		[ProtoEnum(Name = "CMD_PROP_UPGRADE_CHOOSE", Value = 11902)]
		CMD_PROP_UPGRADE_CHOOSE = 11902,
		[ProtoEnum(Name = "CMD_QUERY_FUNC_OPEN", Value = 11910)]
		CMD_QUERY_FUNC_OPEN = 11910,
		/// <summary>
		/// From 12000 the codes run without a gap to 12051, except that 12005 to 12009 hold no
		/// member before CMD_TANK_PROP_UPGRADE at 12010.
		/// </summary>
		[ProtoEnum(Name = "CMD_MISC_QUEUE", Value = 12000)]
		CMD_MISC_QUEUE = 12000,
		[ProtoEnum(Name = "CMD_MISC_QUIT_QUEUE", Value = 12001)]
		CMD_MISC_QUIT_QUEUE = 12001,
		[ProtoEnum(Name = "CMD_COMMONSKILL_CHG", Value = 12002)]
		CMD_COMMONSKILL_CHG = 12002,
		[ProtoEnum(Name = "CMD_SKILL_CD_CHG", Value = 12003)]
		CMD_SKILL_CD_CHG = 12003,
		[ProtoEnum(Name = "CMD_BUY_PRODUCT", Value = 12004)]
		CMD_BUY_PRODUCT = 12004,
		[ProtoEnum(Name = "CMD_TANK_PROP_UPGRADE", Value = 12010)]
		CMD_TANK_PROP_UPGRADE = 12010,
		[ProtoEnum(Name = "CMD_QUERY_GAMERULE", Value = 12011)]
		CMD_QUERY_GAMERULE = 12011,
		[ProtoEnum(Name = "CMD_CHAT", Value = 12012)]
		CMD_CHAT = 12012,
		[ProtoEnum(Name = "CMD_ADD_GRABITEM", Value = 12013)]
		CMD_ADD_GRABITEM = 12013,
		[ProtoEnum(Name = "CMD_DEL_GRABITEM", Value = 12014)]
		CMD_DEL_GRABITEM = 12014,
		[ProtoEnum(Name = "CMD_NOTIFY_GAMESTATE", Value = 12015)]
		CMD_NOTIFY_GAMESTATE = 12015,
		[ProtoEnum(Name = "CMD_ROOM_CHAT_SEND", Value = 12016)]
		CMD_ROOM_CHAT_SEND = 12016,
		[ProtoEnum(Name = "CMD_ROOM_CHAT_NOTICE", Value = 12017)]
		CMD_ROOM_CHAT_NOTICE = 12017,
		[ProtoEnum(Name = "CMD_QUERY_ROOM", Value = 12018)]
		CMD_QUERY_ROOM = 12018,
		[ProtoEnum(Name = "CMD_TEAM_CHATHISTORY_QUEUE", Value = 12019)]
		CMD_TEAM_CHATHISTORY_QUEUE = 12019,
		[ProtoEnum(Name = "CMD_MOBILE_AD_EVENT", Value = 12020)]
		CMD_MOBILE_AD_EVENT = 12020,
		[ProtoEnum(Name = "CMD_CONTRIBUTION_TEAM", Value = 12021)]
		CMD_CONTRIBUTION_TEAM = 12021,
		[ProtoEnum(Name = "CMD_CHEST_COUNTDOWN", Value = 12022)]
		CMD_CHEST_COUNTDOWN = 12022,
		[ProtoEnum(Name = "CMD_TEAM_FIGHTTEAM_ROOMLIST", Value = 12023)]
		CMD_TEAM_FIGHTTEAM_ROOMLIST = 12023,
		[ProtoEnum(Name = "CMD_QUERY_EVERYDAY_SHOP", Value = 12024)]
		CMD_QUERY_EVERYDAY_SHOP = 12024,
		[ProtoEnum(Name = "CMD_ENTER_SOCCER", Value = 12025)]
		CMD_ENTER_SOCCER = 12025,
		[ProtoEnum(Name = "CMD_SAVE_INVITATIONCODE", Value = 12026)]
		CMD_SAVE_INVITATIONCODE = 12026,
		[ProtoEnum(Name = "CMD_QUERY_RANKNUMBERICAL", Value = 12027)]
		CMD_QUERY_RANKNUMBERICAL = 12027,
		[ProtoEnum(Name = "CMD_QUERY_RANKNUMBERICAL_REWARD", Value = 12028)]
		CMD_QUERY_RANKNUMBERICAL_REWARD = 12028,
		[ProtoEnum(Name = "CMD_RECEIVE_RANKNUMBERICAL_REWARD", Value = 12029)]
		CMD_RECEIVE_RANKNUMBERICAL_REWARD = 12029,
		/// <summary>
		/// The identifier and attribute Name match exactly, and the value follows on from 12029,
		/// keeping this run contiguous.
		/// </summary>
		[ProtoEnum(Name = "CMD_RECEIVE_SHRINK_CIRCLE", Value = 12030)]
		CMD_RECEIVE_SHRINK_CIRCLE = 12030,
		[ProtoEnum(Name = "CMD_PICKITEM_STATE", Value = 12031)]
		CMD_PICKITEM_STATE = 12031,
		[ProtoEnum(Name = "CMD_NOTIFY_BRICK_STATE", Value = 12032)]
		CMD_NOTIFY_BRICK_STATE = 12032,
		[ProtoEnum(Name = "CMD_QUERY_PLAYER_DIY_MAP", Value = 12033)]
		CMD_QUERY_PLAYER_DIY_MAP = 12033,
		[ProtoEnum(Name = "CMD_SAVE_PLAYER_DIY_MAP", Value = 12034)]
		CMD_SAVE_PLAYER_DIY_MAP = 12034,
		[ProtoEnum(Name = "CMD_ACTIVE_PLAYER_DIY_MAP", Value = 12035)]
		CMD_ACTIVE_PLAYER_DIY_MAP = 12035,
		[ProtoEnum(Name = "CMD_SAVE_COMMANDER_TANK", Value = 12036)]
		CMD_SAVE_COMMANDER_TANK = 12036,
		[ProtoEnum(Name = "CMD_USE_COMMANDER_TANK", Value = 12037)]
		CMD_USE_COMMANDER_TANK = 12037,
		[ProtoEnum(Name = "CMD_NOTIFY_COMMANDER_DOUBLE_ENERGY", Value = 12038)]
		CMD_NOTIFY_COMMANDER_DOUBLE_ENERGY = 12038,
		[ProtoEnum(Name = "CMD_UPGRADE_PLAYER_DIY_MAP", Value = 12039)]
		CMD_UPGRADE_PLAYER_DIY_MAP = 12039,
		[ProtoEnum(Name = "CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP", Value = 12040)]
		CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP = 12040,
		[ProtoEnum(Name = "CMD_NOTIFY_TANKUNLOCK", Value = 12041)]
		CMD_NOTIFY_TANKUNLOCK = 12041,
		[ProtoEnum(Name = "CMD_CHANGE_TANK_IN_BATTLE", Value = 12042)]
		CMD_CHANGE_TANK_IN_BATTLE = 12042,
		[ProtoEnum(Name = "CMD_UPDATE_GUIDESTEP", Value = 12043)]
		CMD_UPDATE_GUIDESTEP = 12043,
		[ProtoEnum(Name = "CMD_REQ_BIGSKILLSTATE", Value = 12044)]
		CMD_REQ_BIGSKILLSTATE = 12044,
		[ProtoEnum(Name = "CMD_NET_SYNC_TIME", Value = 12045)]
		CMD_NET_SYNC_TIME = 12045,
		[ProtoEnum(Name = "CMD_QUERY_TEAM_VOTE", Value = 12046)]
		CMD_QUERY_TEAM_VOTE = 12046,
		[ProtoEnum(Name = "CMD_MARKET_RED_NOTICE", Value = 12047)]
		CMD_MARKET_RED_NOTICE = 12047,
		[ProtoEnum(Name = "CMD_CHAMPIONSHIP_CALL", Value = 12048)]
		CMD_CHAMPIONSHIP_CALL = 12048,
		[ProtoEnum(Name = "CMD_QUERY_REEL_LIST", Value = 12049)]
		CMD_QUERY_REEL_LIST = 12049,
		[ProtoEnum(Name = "CMD_SCORE_ADD", Value = 12050)]
		CMD_SCORE_ADD = 12050,
		/// <summary>
		/// This is the last member and has no trailing comma, so adding a member after it needs a
		/// comma here. A new code also needs a fresh number, such as one above 12051, so that it
		/// does not alias an existing member.
		/// </summary>
		[ProtoEnum(Name = "CMD_UPDATE_NEWS_INFO", Value = 12051)]
		CMD_UPDATE_NEWS_INFO = 12051
	}
}
