/*
 * Declares two enums of integer constants. enGlobal names keys grouped by prefix: kill colors,
 * head backgrounds, limits, tank caps, shop items, waiting times, commander settings and gift
 * packs. enGlobalDef holds internal sizes for a default buffer and several queues. Every member
 * has an explicit value, so its number never depends on its position, and moving lines around
 * changes nothing.
 */
#region


#endregion

/// <summary>
///     Key字段定义
/// </summary>
public enum enGlobal
{
    /// <summary>
    /// Numbering starts at 5 and no member uses 0 through 4, so default(enGlobal), which is 0,
    /// matches no named member.
    /// </summary>
    KEY_GLOBAL_MULTIKILLCOLOR_1 = 5,
    KEY_GLOBAL_MULTIKILLCOLOR_2 = 6,
    KEY_GLOBAL_MULTIKILLCOLOR_3 = 7,
    KEY_GLOBAL_MULTIKILLCOLOR_4 = 8,
    KEY_GLOBAL_MULTIKILLCOLOR_5 = 9, //5key结束

    /// <summary>
    /// This group has four members, values 10 to 13, one fewer than the five-member color groups on
    /// either side of it.
    /// </summary>
    KEY_GLOBAL_MULTIKILLHEADBG_1 = 10,
    KEY_GLOBAL_MULTIKILLHEADBG_2 = 11,
    KEY_GLOBAL_MULTIKILLHEADBG_3 = 12,
    KEY_GLOBAL_MULTIKILLHEADBG_4 = 13,

    KEY_GLOBAL_MULTIRADIOKILLCOLOR_1 = 14,
    KEY_GLOBAL_MULTIRADIOKILLCOLOR_2 = 15,
    KEY_GLOBAL_MULTIRADIOKILLCOLOR_3 = 16,
    KEY_GLOBAL_MULTIRADIOKILLCOLOR_4 = 17,
    KEY_GLOBAL_MULTIRADIOKILLCOLOR_5 = 18, //5key结束

    KEY_GLOBAL_PLAYERSEX_MANICON = 19,
    KEY_GLOBAL_PLAYERSEX_WOMANICON = 20,

    KEY_GLOBAL_DUANWEI_LIMIT = 21,
    KEY_GLOBAL_JUNXIAN_LIMIT = 22,
    KEY_GLOBAL_RESULT_LIMIT = 23,
    KEY_GLOBAL_MOVE_OFFSET = 24,
    /// <summary>
    /// The DEATHCNT, GET, LIVE and WIFI groups each use suffixes 0 to 2 over three consecutive
    /// values.
    /// </summary>
    KEY_GLOBAL_DEATHCNT_0 = 25,
    KEY_GLOBAL_DEATHCNT_1 = 26,
    KEY_GLOBAL_DEATHCNT_2 = 27,
    KEY_GLOBAL_GET_0 = 28,
    KEY_GLOBAL_GET_1 = 29,
    KEY_GLOBAL_GET_2 = 30,
    KEY_GLOBAL_LIVE_0 = 31,
    KEY_GLOBAL_LIVE_1 = 32,
    KEY_GLOBAL_LIVE_2 = 33,
    KEY_FIGHTTEAM_NEEDGOLD = 34,

    KEY_WIFI_0 = 35,
    KEY_WIFI_1 = 36,
    KEY_WIFI_2 = 37,
    KEY_FIGHTTEAM_OPENFUNCTION = 38,
    KEY_TEAMFIGHTSTART_SEGMENT = 39,
    KEY_CUSTOMSTART_SEGMENT = 40,
    KEY_1V1FIGHTSTART_SEGMENT = 41,
    KEY_ONEHITSTART_SEGMENT = 42,

    KEY_TANKMAXHP = 43,
    KEY_TANKMAXATTACK = 44,
    KEY_TANKMAXSPEED = 45,
    KEY_TANKMAXSHELLSPEED = 46,
    KEY_TANKMAXRANGE = 47,
    /// <summary>
    /// Declaration order leaves numeric order here: 56 sits between 47 and 48, and the values 48 to
    /// 57 appear shuffled, yet each is still used exactly once.
    /// </summary>
    KEY_RUNEPAGEDEFAULTNAME = 56,
    KEY_EQUIPZONE_LOONECOST = 48,
    KEY_EQUIPZONE_LOSOMECOST = 49,
    KEY_EQUIPZONE_GOLDDAILYFREECOUNT = 50,
    KEY_GUIDE_FIGHTSELECT = 54,
    KEY_RUNEPAGE_MAX = 55,
    KEY_PLAYERMAXLEVEL = 51,
    KEY_TANKMAXLEVEL = 52,
    KEY_DETLATIME = 53,
    KEY_RUNAPAGECOSTLIST = 57,
    KEY_RUNESLOTCOSTVAR1 = 58,
    KEY_RUNESLOTCOSTVAR2 = 59,
    KEY_SHOP_ICON_SCALE1 = 60,
    KEY_SHOP_ICON_SCALE2 = 61,
    KEY_SHOP_ICON_SCALE3 = 62,
    KEY_SHOP_ICON_SCALE4 = 63,
    KEY_SHOP_ICON_SCALE5 = 64,

    KEY_INTEGRAL_RANK = 65,

    /// <summary>
    /// Waiting-time keys come in BASE and CHG pairs from 66 to 73, each even BASE value followed by
    /// its odd CHG partner.
    /// </summary>
    JUESHA_WAITINGTIME_BASE = 66,
    JUESHA_WAITINGTIME_CHG = 67,
    HUNZHAN_WAITINGTIME_BASE = 68,
    HUNZHAN_WAITINGTIME_CHG = 69,
    DANTIAO_WAITINGTIME_BASE = 70,
    DANTIAO_WAITINGTIME_CHG = 71,
    TUANZHAN_WAITINGTIME_BASE = 72,
    TUANZHAN_WAITINGTIME_CHG = 73,
    KEY_CARD_MAX_PROPLEVEL = 74,

    KEY_CREATE_FIGHTTEAM_COST = 75,

    KEY_TEAM_NUTS = 76,
    KEY_MELEE_NUTS = 77,
    KEY_FIGHTTEAM_JOIN_NEEDCUP = 78, // 加入军团需求奖杯数

    KEY_MobileAd_Clicked = 79, //影视点击次数
    KEY_MobileAd_Open = 80, //影视开启状态
    KEY_MobileAd_Watched = 81, //影视观看次数

    KEY_MVP_Reward = 82, //MVP奖励魔石

    KEY_BOX_intervaltime = 83, //宝箱间隔时间

    KEY_BOSSPLAYER_MODELSCALE = 84, //成为boss玩家的模型放大倍数

    KEY_RANDOM_BGM = 85, //起始bgm概率

    /// <summary>
    /// Values 86, 87, 88 and, further down, 102 are skipped, so Enum.IsDefined returns false for
    /// them even though a cast such as (enGlobal)87 still compiles.
    /// </summary>
    KEY_DIAMOND_TIME = 89,
    KEY_DailyFeatured_RESET = 90,
    KEY_DailyFeatured_SHOPITEM1 = 91,
    KEY_DailyFeatured_SHOPITEM2 = 92,
    KEY_DailyFeatured_SHOPITEM3 = 93,
    KEY_DailyFeatured_SHOPITEM4 = 94,
    KEY_DailyFeatured_SHOPITEM5 = 95,
    KEY_DailyFeatured_SHOPITEM6 = 96,
    KEY_NEWHERO_TIP = 97, //新英雄tip
    KEY_SEASON_TIME = 98,

    KEY_GUESTACCOUNT_BINDLEVEL = 99,

    KEY_RULE_EVENT_TURN = 100,
    KEY_HERO_EVENT_TURN = 101,

    KEY_NEWBIE_GIFT_PACK = 103,

    KEY_TIME_FOR_FIRST5 = 104,

    KEY_WORLDCUP_GIFT_PACK = 105,

    KEY_WILDCLASH_GIFT_PACK2 = 106, // 荒漠湖泊

    KEY_WILDCLASH_GIFT_PACK1 = 107, // 荒漠星球

    KEY_WALLREBUILD_TIME = 108, // 城墙重建时间

    KEY_EDITMAP_ELEMENTNUMBER = 109, // 可编辑的地图装饰物种杂的种类数


    KEY_EDITMAP_UNLOCKLEVEL = 110, // 主城解锁的等级

    KEY_COMMANDER_INITIALENERGY = 111, // 开局指挥官技能解锁时能量初始值
    KEY_COMMANDER_ENERGYRECOVERY = 112, // 指挥官技能解锁后能量恢复
    KEY_COMMANDER_ENERGYMAX = 113, // 指挥官技能能量最大值
    KEY_COMMANDER_INITIALSKILL = 114, // 指挥官开局的技能

    KEY_NPC_APPEAR_EFFECT = 115,

    KEY_BUILDING_LVUPCANCEL_COST = 116, // 升级取消兵工厂升级时需要的钻石数量

    KEY_DIAMOND_BUILDINGTIME = 117, // 可用钻石直接升级的兵工厂等级

    KEY_COMMANDER_HPFACTOR = 118, // 通过血量计算怒气值

    KEY_COMMANDERCARD_MAX_PROPLEVEL = 119, // 指挥官卡片最大升级次数

    KEY_DIAMOND_BUILDINGEN = 120, // 可用钻石直接购买的兵工厂已有兵种数
    KEY_DIAMOND_BUILDINGSTEEL = 121, // 可用钻石直接购买的兵工厂已有兵种数
    KEY_ATTACKTARGET_HP_LOWERLIMIT = 122, // 优先攻击携带增益buff的车需要iHP百分比不低于该值

    KEY_COMMANDER_GUILD_CARD = 123,  // 引导指挥官卡
    KEY_EDIT_UNLOCK_LEVEL = 124, // 编辑器解锁等级
    KEY_COMMANDER_UNLOCK_TANK = 125,  // 引导指挥官卡
    KEY_BOX_UNLOCKORDER = 126,  // 宝箱解锁顺序
    KEY_DIAMOND_MEDAL = 127, // 可用钻石直接购买的勋章
    KEY_SPECIAL_BOX = 128, // 甲板上该id宝箱可直接领取（关卡id）
    KEY_DEFALT_TANK = 129, // 默认候补车id
    KEY_BATTLE_UNLOCK_LEVEL = 130,  // 军种mod安装权限解锁等级
    KEY_EDIT_UNLOCK_TANK = 131, // 编辑器解锁定制目标载具
}

/// <summary>
/// Three members share the value 100, so they compare equal, and Enum.GetName or ToString on 100
/// may return any one of the three names.
/// </summary>
internal enum enGlobalDef
{
    GENERAL_PACKAGE = 1300, //默认缓冲区
    SEND_QUEUE_LEN = 50,
    RCV_QUEUE_LEN = 100,
    HIS_QUEUE_LEN = 100,
    SEND_AGAIN_LEN = 100
}
