    /// <summary>
    /// Enums for UI colours, button events, fan pages, dialog click results, scripted action steps,
    /// attack targeting and modes, chat and fight-team tabs, and the identifiers of UI panels. All
    /// are int-backed, and most members take implicit values from their position, so adding or
    /// reordering members renumbers everything after them. In enColorIndex, enColor_Default is 0,
    /// the numbered colours run 1 to 10, and enColor_Func follows at 11.
    /// </summary>
    public enum enColorIndex
    {
        enColor_Default = 0,
        enColor_1 = 1,
        enColor_2 = 2,
        enColor_3 = 3,
        enColor_4 = 4,
        enColor_5 = 5,
        enColor_6 = 6,
        enColor_7 = 7,
        enColor_8 = 8,
        enColor_9 = 9,
        enColor_10 = 10,

        enColor_Func = 11,
    }

    public enum enButtonEventType
    {
        /// <summary>
        /// None is 0, so a zero-initialised enButtonEventType field means no event.
        /// </summary>
        None,

        CLICK,
        CLOSE,
        CANCEL,
        TAG,
        BUY,
    }

    public enum enFansSrc
    {
        enFansSrc_NULL = 0,
        enFansSrc_MainMenu,
        enFansSrc_TeamFight,
    }

    public enum enFansTab
    {
        /// <summary>
        /// enFansTab_NULL is -1, so the real tabs run 0 to 3, while a zero-initialised field reads
        /// as enFansTab_0 rather than NULL.
        /// </summary>
        enFansTab_NULL = -1,
        enFansTab_0 = 0,
        enFansTab_1,
        enFansTab_2,
        enFansTab_3,
    }

    public enum enClickType
    {
        /// <summary>
        /// enType_NO is 0, so a zero-initialised enClickType field reads as NO.
        /// </summary>
        enType_NO = 0,
        enType_YES,
    }

    public enum enActionType
    {
        /// <summary>
        /// Default is 0, and each later action kind takes the next integer in the order listed.
        /// </summary>
        enActionType_Default = 0,
        enActionType_PlayEffect,
        enActionType_WaitTime,
        enActionType_PlayCurve,
        enActionType_PlayEffectRotation,
        enActionType_PlaneBombing,
        enActionType_CurveMove,
    }

    public enum enAttackEnemyPriority
    {
        /// <summary>
        /// Default is 0, and each later target kind takes the next integer in the order listed.
        /// </summary>
        Default = 0,
        EnemyGuard,
        Turret,
        Monster,
        Boss,
    }

    public enum enAttackMode
    {
        /// <summary>
        /// Default is 0, and each Only... mode takes the next integer in the order listed.
        /// </summary>
        Default = 0,
        OnlyNormalAttack,
        OnlyClickContinuousAttack,
        OnlyContinuousAttack,
    }

    public enum enBattleEnemyArrowType
    {
        enBattleEnemyArrowType_Boss = 0,
        enBattleEnemyArrowType_Soccer,
        /// <summary>
        /// BigBoss is another name for Boss (0), so it cannot appear next to Boss as a separate
        /// switch case, and Soccer stays 1.
        /// </summary>
        enBattleEnemyArrowType_BigBoss = enBattleEnemyArrowType_Boss,

    }

    public enum enChatTab
    {
        /// <summary>
        /// enChatTab_NULL is the implicit 0, so a zero-initialised field selects no tab.
        /// </summary>
        enChatTab_NULL,
        enChatTab_FightTeam,
        enChatTab_System,
        enChatTab_Room,
        enChatTab_Friend
    }

    public enum enFightTeamTapType
    {
        enFightTeamTapType_List,
        enFightTeamTapType_Create
    }

    public enum enFuncName
    {
        /// <summary>
        /// enFuncName_Defalut is 0 and is the value a zero-initialised enFuncName field holds.
        /// </summary>
        enFuncName_Defalut,
        enFuncName_Segment,
        enFuncName_TeamSegment,
        enFuncName_ZoneSetting,
        enFuncName_Guide,
        enFuncName_CreateGame,
        enFuncName_CreateBattle,
        enFuncName_OnBattle,
        enFuncName_PasswordInput,
        enFuncName_WaitVS,
        enFuncName_Welfare,
        enFuncName_MyTank,
        enFuncName_Tips,
        enFuncName_AccountSwitch,
        enFuncName_Shop,
        enFuncName_TankUpgrade,
        enFuncName_Evaluate,
        enFuncName_Result,
        enFuncName_FightModSelect,
        enFuncName_MessageBox,
        enFuncName_InvatationMessageBox,
        enFuncName_FTInvatationMessageBox,
        enFuncName_ShowRole,
        enFuncName_PlayerInfo,
        enFuncName_SampleTips,
        enFuncName_FansDetail,
        enFuncName_NewVersion,
        enFuncName_Ammunition,
        enFuncName_NetTips,
        enFuncName_Language,
        enFuncName_Matches,     //赛季页面
        enFuncName_SeasonSettlement,//赛季结算页面
        enFuncName_RankingList,//排行榜
        enFuncName_BuyTank,     //购买坦克成功页面
        enFuncName_TankShop,    //坦克配件购买
        enFuncName_FightTeamOrder,            //战队阵地
        enFuncName_BuyTankMessage,    //购买坦克提示
        enFuncName_BuyTankAttachment,     //购买坦克配件提示
        enFuncName_ShareMessage,    //分享提示界面
        enFuncName_PlayerShare,    //分享界面
        enFuncName_SegChg,
        enFuncName_ResultShow,
        enFuncName_FightTeamFlag, //战队旗帜
        enFuncName_FightTeam,   //战队大厅
        enFuncName_FightTeamInfoChange, //战队属性修改界面
        enFuncName_Mail,     //邮箱
        enFuncName_RewardsShow,
        enFuncName_SkillGuide,
        enFuncName_Chat,
        enFuncName_FightTeamDetail, //战队详细
        enFuncName_FightTeamInvitationList, //战队邀请列表
        enFuncName_Help,        //帮助文档
        enFuncName_Championship, //赛事
        enFuncName_ChampionshipDetail, //赛事详情
        enFuncName_ChampionshipOnBattle, //赛事战斗
        enFuncName_ChampionshipResult, //赛事结算
        enFuncName_ReName,//chagename
        enFuncName_QRCodeBox,
        enFuncName_GetFocusBox,
        enFuncName_HeadPoratoitSelect,
        enFuncName_ChampionshipCreate, //赛事
        enFuncName_QRScan,
        enFuncName_SevenReward,
        enFuncName_DayTask,
        enFuncName_ItemSrcShop,
        enFuncName_RuneZone,
        enFuncName_RuneSingleSaleBox,
        enFuncName_SignIn,
        enFuncName_Announcement,
        enFuncName_WildShop,
        enFuncName_WildRole,
        enFuncName_WildBattle,
        enFuncName_WildSocial,
        enFuncName_WildNews,
        enFuncName_WildBattleInfo,
        enFuncName_WildSelectRole,
        enFuncName_WildRoom,
        enFuncName_WildRoleDetail,
        enFuncName_WildBattleResult,
        enFuncName_WildSetDetail,
        enFuncName_WildFightTeamInfo,
        enFuncName_WildSetting,
        enFuncName_WildChooseMap,
        enFuncName_WildChest,
        enFuncName_WildActor,//角色信息
        enFuncName_WildActorHeadSelect,//头像选择
        enFuncName_WildSocial2,//社交2
        enFuncName_WildRankList,//排行榜
        enFuncName_WildSocialChat,//聊天
        enFuncName_WildAchievement,//成就
        enFuncName_WildTask,//任务
        enFuncName_WildFightTeamApply,//申请列表
        enFuncName_WildFriendShipFight,//友谊赛战斗结算
        enFuncName_CommonGoldAnimation,
        enFuncName_WildUpSeasonLevel,
        enFuncName_WildInvitation,
        enFuncName_WildLevelLine,
        enFuncName_WildRankNumBerIcal,
        enFuncName_WildActivity,//通用活动页面

        enFuncName_MessageBox_New,
        enFuncName_TankInitialskill,
        enFuncName_SkillCardDetail,
        enFuncName_WildBuildingInfo,
        enFuncName_RoleUnLock,
        enFuncName_GuideCommanderTrain,
        /// <summary>
        /// Every member above takes an implicit value counting up from 0, so enFuncName_Max equals
        /// the number of panel identifiers; new identifiers must go above it for it to stay the
        /// count.
        /// </summary>
        enFuncName_Max
    }
