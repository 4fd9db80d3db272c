/*
 * Defines SCMessage, a protobuf-net contract with one required integer, iCmd, at tag 1, 216
 * optional sub-message properties at tags 2 through 217, and a store for fields it does not
 * recognise. The serializer finds each property through its ProtoMember attribute and writes only
 * the tag number, so those numbers, not the C# names, must agree with whatever peer reads or
 * writes these bytes. Each property only reads or writes its private field, with no checks.
 * Whatever is assigned is exactly what gets encoded, and a null payload is left out. Nothing in
 * the class ties iCmd to which payloads are set, or limits how many are set at once.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GSProto {

  /// <summary>
  /// Marks the class for protobuf-net. The Name given here is what a schema export would call the
  /// message, but it never appears in the encoded bytes. Renaming the C# class therefore leaves the
  /// wire format unchanged. Only the tag numbers on the members decide whether two sides can read
  /// each other's data.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SCMessage")]
  [global::System.Serializable]
  public class SCMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Backing store for iCmd, tag 1. It starts at 0 on a new instance and changes only through the
    /// iCmd setter, which deserialization also goes through.
    /// </summary>
    private int _iCmd;
    /// <summary>
    /// Backing store for the tag 2 payload. Each field from here down to the one for tag 217 is
    /// touched only by its own property. Declaration order has no effect on the bytes, because the
    /// serializer orders its output by tag number, not by field position.
    /// </summary>
    private CMD_FAST_JOINGAME_SC _scFastJoinGame;
    private CMD_MOVE_SC _scMove;
    private CMD_PLAYER_APPEAR_SC _scAppear;
    private CMD_REPLICATE_MOVE_SC _scReplicateMove;
    private CMD_BULLET_APPEAR_SC _scBulletAppear;
    private CMD_BULLET_MOVE_SC _scBulletMove;
    private CMD_BULLET_DISAPPEAR_SC _scBulletDisappear;
    private CMD_DEATH_SC _scDeath;
    private CMD_RELIVE_SC _scRelive;
    private CMD_GAME_FINISH_SC _scGameResult;
    private CMD_GET_RSLIST_SC _scRsList;
    private CMD_BULLET_CHANGE_SC _scBulletChange;
    private CMD_EMOTION_SC _scEmotion;
    private CMD_NOTIFY_SC _scNotify;
    /// <summary>
    /// Backing field for tag 16, the first tag above 15. From here on, every payload key costs two
    /// bytes on the wire instead of one, so the lower tags are the cheapest to send.
    /// </summary>
    private CMD_QUERY_SEGMENT_SC _scSegment;
    private CMD_ERROR_MSG_SC _scErrorMsg;
    private CMD_QUERY_ROOMLIST_SC _scRoolList;
    private CMD_CREATE_ROOM_SC _scCreateRoom;
    private CMD_JOIN_ROOM_SC _scJoinRoom;
    private CMD_ROOM_START_SC _scStartRoom;
    private CMD_QUIT_ROOM_SC _scQuitRoom;
    private CMD_QUERY_CURSTATE_SC _scCurState;
    private CMD_RS_AUTH_SC _scAuth;
    private CMD_RESUME_CURSTATE_SC _scResumtState;
    private CMD_ROOM_OPEN_SC _scRoomOpen;
    private CMD_ROOM_OTHERJOIN_SC _scRoomOtherJoin;
    private CMD_CHANGE_TEAMSIDE_SC _scChangeTeamSide;
    private CMD_CANCEL_HOLD_SC _scCancelHold;
    private CMD_BEGIN_HOLD_SC _scBeginHold;
    private CMD_FINISH_HOLD_SC _scFinishHold;
    private CMD_UPDATE_TEAMSCORTE_SC _scUpdateTeamScore;
    private CMD_TEAM_QUEUE_SC _scTeamQueue;
    private CMD_QUIT_TEAMQUEUE_SC _scQuitTeamQueue;
    private CMD_QUERY_BINDACCOUNT_SC _scQueryBindAccount;
    private CMD_DO_BINDACCOUNT_SC _scBindAccount;
    private CMD_QUERY_ASSETS_SC _scQueryAssets;
    private CMD_SELECT_TANK_SC _scSelectTank;
    private CMD_EQUIP_TANK_SC _scEquipTank;
    private CMD_UPGRADE_TANK_SC _scUpgradeTank;
    private CMD_FILL_BULLET_SC _scFillTank;
    private CMD_BUY_SHOPITEM_SC _scBuyShopItem;
    private CMD_SCENEENTITY_APPEAR_SC _scSceneEntityApp;
    private CMD_SCENEENTITY_DISAPPEAR_SC _scSceneEntityDisApp;
    private CMD_USE_SKILL_SC _scUseSkill;
    private CMD_SKILLCOUNT_CHG_SC _scSkillChg;
    private CMD_ADD_BUFF_SC _scAddBuff;
    private CMD_DEL_BUFF_SC _scDelBuff;
    private CMD_NOTIFY_BUYBULLET_SC _scNotifyBuyBullet;
    private CMD_QUERY_ACTIVITY_SC _scQueryActivity;
    private CMD_GET_ACTIVITY_SC _scGetActivity;
    private CMD_ATT_CHANGE_SC _scAttChange;
    private CMD_BUY_RECEIPT_SC _scBuyReceipt;
    private CMD_EXCHANGE_SOMETHING_SC _scExchangeThing;
    private CMD_ONEPKONE_QUEUE_SC _scOnePkOneQueue;
    private CMD_ONEPKONE_QUITQUEUE_SC _scOnePkOneQuitQueue;
    private CMD_RESUME_PLAYCONTROL_SC _scResumePlayerCtrl;
    private CMD_PROFILE_TEST_SC _scProfileTest;
    private CMD_PROFILE_RS_SC _scRsProfiler;
    private CMD_QUERY_PLAYERINFO_SC _scPlayerInfo;
    private CMD_QUERY_FOLLOW_SC _scFollowInfo;
    private CMD_ROOM_SELECT_TANK_SC _scRoomSelectTank;
    private CMD_ROOM_OTHER_SELECT_TANK_SC _scRoomOtherSelectTank;
    private CMD_ROOM_FORCELEAVE_SC _scRoomForceLeave;
    private CMD_SUGGEST_PLAYER_SC _scSuggestPlayer;
    private CMD_WATCH_PLAYER_SC _scWatchPlayer;
    private CMD_QUIT_WATCH_SC _scQuitWatch;
    private CMD_ENABLE_LIVE_SC _scEnableLive;
    private CMD_SEND_DANMU_SC _scSendDanmu;
    private CMD_DANMU_UPDATE_SC _scDanmuUpdate;
    private CMD_UPDATE_SPECTATOR_COUNT_SC _scSpectatorCount;
    private CMD_REQUEST_MIC_SC _scRequestMic;
    private CMD_VOICE_MSG_SC _scVoiceMsg;
    private CMD_BAN_VOICE_SC _scBanVoice;
    private CMD_BAN_DANMU_SC _scBanDanmu;
    private CMD_FOLLOW_SC _scFollowRes;
    private CMD_SEASON_FINISH_SC _scSeasonFinish;
    private CMD_NOTIFY_UDPCHANNEL_SC _scNotifyUdpChannel;
    private CMD_NOTIFY_FRIEND_INVIATE_SC _scNotifyFriendInvate;
    private CMD_FIGHT_COMMAND_SC _scFightCommand;
    private CMD_CHG_PLAYERINFO_SC _scChgPlayerInfo;
    private CMD_RANK_SC _scRankCommand;
    private CMD_UPDATE_BUFF_SC _scUpdateBuff;
    private CMD_TEAMGAME_COUNTDOWN_SC _scTeamGameCountDown;
    private CMD_RED_NOTICE_SC _scRedNotice;
    private CMD_MAIL_LIST_SC _scMailList;
    private CMD_MAIL_DELETE_SC _scMailDelete;
    private CMD_MAIL_GET_ATTACHMENT_SC _scMailGetAttachment;
    private CMD_LIVESTATE_CHG_SC _scLiveStateChg;
    private CMD_GET_TEAMLIST_SC _scGetTeamList;
    private CMD_CREATE_TEAM_SC _scCreateTeam;
    private CMD_REQ_JOIN_TEAM_SC _scReqJoinTeam;
    private CMD_QUIT_TEAM_SC _scQuitTeam;
    private CMD_Notify_TEAM_CANCEL_SC _stTeamCancel;
    private CMD_TEAM_CHANGE_RIGHT_SC _scTeamChangeRight;
    private CMD_TEAM_JOIN_MATCH_SC _scTeamJoinMatch;
    private CMD_TEAM_GET_GROUPLIST_SC _scGetTeamGroupList;
    private CMD_TEAM_NOTIFY_GROUP_INVITE_SC _scTeamNotifyGroupInvite;
    private CMD_TEAM_GROUP_FORCE_LEAVE_SC _scTeamGroupForceLeave;
    private CMD_TEAM_GROUP_LEAVE_SC _scTeamGroupLeave;
    private CMD_TEAM_SEARCH_SC _scTeamsearch;
    private CMD_MAIL_READ_SC _scMailRead;
    private CMD_MAIL_RED_NOTICE_SC _scMailNotice;
    private CMD_TEAM_GET_PLAYER_TEAM_INFO_SC _scReqPlayerTeamInfo;
    private CMD_PUSH_ASSERT_SC _scPushAsset;
    private CMD_TEAM_GET_TEAMINFO_SC _scGetTeamInfo;
    private CMD_TEAM_GET_MEMBER_LIST_SC _scGetMemberList;
    private CMD_TEAM_APPLY_PROCESS_SC _scApplyProcess;
    private CMD_TEAM_GET_APPLY_LIST_SC _scGetApplyList;
    private CMD_CHAMPIONSHIP_QUERY_LIST_SC _scChampionshipQueryList;
    private CMD_CHAMPIONSHIP_CLICK_ATTEND_SC _scClickAttendSc;
    private CMD_CHAMPIONSHIP_QUERY_DETAIL_SC _scChampionshipQueryDetail;
    private CMD_CHAMPIONSHIP_INVITE_SC _scChampionshipInvite;
    private CMD_CHAMPIONSHIP_RESULT_SC _scChampionshipResult;
    private CMD_TEAM_GROUP_CHG_SC _scGroupChange;
    private CMD_TEAM_GET_INVITELIST_SC _scGetGroupInviteList;
    private CMD_TEAM_APPOINT_COMMANDER_SC _scAppointCommander;
    private CMD_TEAM_CHANGE_INFO_SC _scChangeFightTeamInfo;
    private CMD_TEAM_JOIN_TEAM_NOTICE_SC _scJoinFightTeamNotice;
    private CMD_QUIT_FORCE_TEAM_SC _scQuitForceFightTeam;
    private CMD_KICK_OFF_SC _scKickOff;
    private CMD_TEAM_EXPANDCAPACITY_SC _scExpandCapacity;
    private CMD_TEAM_APPLY_RED_SC _scApplyRed;
    private CMD_TEAM_LOGIN_SC _scTeamLogin;
    private CMD_TEAM_CHAT_NOTICE_SC _scTeamChatNotice;
    private CMD_TEAM_FIGHTTEAM_INVITE_NOTICE_SC _scTeamFightTeamInviteNotice;
    private CMD_SYSTEMMESSAGE_NOTICE_SC _scSystemMessage;
    private CMD_TEAM_GROUP_INVITE_ANSWER_SC _scTeamGroupInviteAnswer;
    private CMD_TEAM_QUEUE_UUID_SC _scTeamQueueUUID;
    private CM_QUERY_ACCOUNT_PROFILE_SC _scQueryProfile;
    private CM_SET_ACCOUNT_PROFILE_SC _scSetProfile;
    private CMD_TEAM_MSG_NOTICE_SC _scTeamMsgNotice;
    private CMD_TEAM_HONOR_QUEUE_SC _scTeamHonorQueue;
    private CMD_QUERY_MONEY_SC _scQueryMoney;
    private CMD_PLAYERINFO_ACHIEVEMENT_SC _scPlayerInfoAchievement;
    private CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_SC _scPlayerInfoAchievementReceive;
    private CMD_PLAYERINFO_ACHIEVEMENT_RED_SC _scPlayerInfoAchievementRed;
    private CMD_CREATE_CUSTOMER_CHAMPIONSHIP_SC _scCreateCustomerChampionship;
    private CMD_QUERY_SEVEN_DAYAWARD_SC _scQuerySevenDayAward;
    private CMD_SEVEN_DAYAWARD_GETAWARD_SC _scSevenDayAwardGet;
    private CMD_FINISH_NEW_GUIDE_SC _scFinishGuide;
    private CMD_DAY_TASK_REQ_SC _scDayTaskReq;
    private CMD_DAY_TASK_GET_REWARD_SC _scDayTaskGetReward;
    private CMD_DAY_TASK_REQ_RED_SC _scDayTaskReqRed;
    private CMD_DAY_TASK_GET_CHEST_REWARD_SC _scDayTaskGetChestReward;
    private CMD_BECURE_SC _scBeCure;
    private CMD_SET_PLAYERCOUNTRY_SC _scPlayerCountry;
    private CMD_QUERY_SIGNIN_SC _scQuerySignIn;
    private CMD_SIGNIN_GETAWARD_SC _scSignInGetAward;
    private CMD_REQ_ITEMBAG_INFO_SC _scReqItemBagInfo;
    private CMD_RUNE_ON_ITEM_SC _scRuneOnItem;
    private CMD_RUNE_DOWN_ITEM_SC _scRuneDownItem;
    private CMD_OPEN_CHEST_SC _scOpenChest;
    private CMD_OPEN_CHEST_DETAIL_SC _scOpenChestDetail;
    private CMD_QUERY_STORELIST_SC _scStoreList;
    private CMD_OPEN_RUNE_RED_SC _scOpenRuneRed;
    private CMD_QUERY_SHOP_SC _scQueryShop;
    private CMD_REQ_RUNEPAGE_INFO_SC _scReqRuneInfo;
    private CMD_CDKEY_COVERT_SC _scConvertCDKey;
    private CMD_SELL_RUNEITEM_SC _scSellRuneItem;
    private CMD_NOTIFY_RUNEPAGE_INFO_SC _scNotifyRunePageInfo;
    private CMD_NOTIFY_ITEMBAG_INFO_SC _scNotifyItemBagInfo;
    private CMD_ONEKEY_RUNE_DOWN_ITEM_SC _scOneKeyRuneDownItem;
    private CMD_CREATE_NEW_RUNE_PAGE_SC _scCreateNewRunePage;
    private CMD_CHANGE_RUNE_PAGE_NAME_SC _scChangeRunePageName;
    private CMD_ADD_EXP_SC _scAddExp;
    private CMD_DROP_LEVEL_SC _scDropLevel;
    private CMD_NPC_APPEAR_SC _scNpcAppear;
    private CMD_NPC_DISAPPEAR_SC _scNpcDisAppear;
    private CMD_OPEN_RUNE_SLOT_SC _scOpenRuneSlot;
    private CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_SC _scReqRunePageBriefInfoInRoom;
    private CMD_USE_RUNEPAGE_IN_ROOM_SC _scUserRunePageInRoom;
    private CMD_NOTIFY_PLAYER_LEVELANDEXP_SC _scNotifyPlayerLevelAndExp;
    private CMD_QUERY_IF_HAVE_GUID_SC _scQueryIfHaveGuid;
    private CMD_REQ_IF_SKIP_GUID_SC _scReqIfSkipGuid;
    private CMD_FORTRESS_NPC_RELIVETIME_SC _scFortressNpcReliveTime;
    private CMD_SET_TMPSKILL_SC _scSetTmpSkill;
    private CMD_USE_TMPSKILL_SC _scUseTmpSkill;
    private CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC _scNoticeChoose;
    private CMD_PROP_UPGRADE_CHOOSE_SC _scChoosePropUpgrade;
    private CMD_QUERY_FUNC_OPEN_SC _scQueryFuncOpen;
    private CMD_MISC_QUEUE_SC _scMiscQueue;
    private CMD_MISC_QUIT_QUEUE_SC _scMiscQuitQueue;
    private CMD_COMMONSKILL_CHG_SC _scCommonSkillChg;
    private CMD_SKILL_CD_CHG_SC _scSkillCDChg;
    private CMD_TANK_PROP_UPGRADE_SC _scTankPropUpgrade;
    private CMD_QUERY_GAMERULE_SC _scQueryGameRule;
    private CMD_CHAT_SC _scChat;
    private CMD_PAY_SUCCESS_CS _scPaySuccess;
    private CMD_BUY_PRODUCT_SC _scBuyProduct;
    private CMD_NOTIFY_GAMESTATE_SC _scNotifyGameState;
    private CMD_ROOM_CHAT_NOTICE_SC _scRoomChatNotice;
    private CMD_TEAM_CHATHISTORY_QUEUE_SC _scTeamChatHistoryQueue;
    private CMD_CONTRIBUTION_TEAM_SC _scContributionTeam;
    private CMD_CHEST_COUNTDOWN_SC _scChestCountdown;
    private CMD_TEAM_FIGHTTEAM_ROOMLIST_SC _scTeamRoomList;
    private CMD_QUERY_EVERYDAY_SHOP_SC _scQueryEverydayShop;
    private CMD_ENTER_SOCCER_SC _scEnterSoccer;
    private CMD_SAVE_INVITATIONCODE_SC _scInvitationCode;
    private CMD_QUERY_RANKNUMBERICAL_SC _scQueryRankNumberical;
    private CMD_QUERY_RANKNUMBERICAL_REWARD_SC _scQueryRanknumbericalReward;
    private CMD_RECEIVE_RANKNUMBERICAL_REWARD_SC _scReceiveRanknumbericalReward;
    private CMD_RECEIVE_SHRINK_CIRCLE_SC _scReceiveShrinkCircle;
    private CMD_PICKITEM_STATE_SC _scPickitemState;
    private CMD_NOTIFY_BRICK_STATE_SC _scNotifyBrickState;
    private CMD_QUERY_PLAYER_DIY_MAP_SC _scQueryPlayerDIYMap;
    private CMD_SAVE_PLAYER_DIY_MAP_SC _scSavePlayerDIYMap;
    private CMD_ACTIVE_PLAYER_DIY_MAP_SC _scActivePlayerDIYMap;
    private CMD_SAVE_COMMANDER_TANK_SC _scSaveCommanderTank;
    private CMD_USE_COMMANDER_TANK_SC _scUseCommanderTank;
    private CMD_NOTIFY_COMMANDER_DOUBLE_ENERGY_SC _scNotifyCommanderDoubleEnergy;
    private CMD_UPGRADE_PLAYER_DIY_MAP_SC _scUpgradePlayerDiyMap;
    private CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_SC _scNotifyUngradingitemPlayerDiyMap;
    private CMD_NOTIFY_TANKUNLOCK_SC _scNotifyTankunlock;
    private CMD_CHANGE_TANK_IN_BATTLE_SC _scChangeTankInBattle;
    private CMD_UPDATE_GUIDESTEP_SC _scUpdateGuideStep;
    /// <summary>
    /// Backing field for tag 217, the highest tag in use. Tags 1 through 217 are all taken, so any
    /// new member must use a number from 218 upward.
    /// </summary>
    private CMD_REQ_BIGSKILLSTATE_SC _scReqBigSkillState;
    /// <summary>
    /// Holds the unknown-field store that GetExtensionObject creates on demand. It stays null until
    /// something asks for it with createIfMissing set, and it is written only through the ref
    /// passed in that method, never by any property.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tag 1 with TwosComplement means the int is sign-extended to 64 bits and written as a plain
    /// varint after key 0x08, that is (1 &lt;&lt; 3) | 0. For example, 5 encodes as 08 05 and 300
    /// as 08 AC 02, while any negative value, -1 included, takes ten value bytes. IsRequired makes
    /// the serializer write the field even when it is 0, so every encoded envelope is at least the
    /// two bytes 08 00, even with no payload set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iCmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iCmd {
      // Returns the stored value with no side effect. On an instance that was never assigned and
      // never read from a stream this is 0. Because tag 1 is required, that 0 is still sent
      // explicitly.
      get { return _iCmd; }
      // A plain overwrite. If tag 1 appears more than once in one stream, each occurrence is
      // assigned in turn, so the last one in the bytes is the value that remains, as protobuf
      // specifies for a non-repeated scalar seen twice.
      set { _iCmd = value; }
    }

    /// <summary>
    /// Tag 2 is the lowest payload tag. A sub-message uses wire type 2, length-delimited, so its
    /// key is (2 &lt;&lt; 3) | 2 = 18, the single byte 0x12. DataFormat.Default on a message-typed
    /// member means the key is followed by a varint byte count and then the sub-message's own
    /// fields. A 3-byte payload therefore costs 12 03 plus those 3 bytes, 5 bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scFastJoinGame", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_FAST_JOINGAME_SC scFastJoinGame {
      // Returns the field as it stands. Until something is assigned or read from a stream it holds
      // the payload type's default. While it is null, nothing at all is written for tag 2.
      get { return _scFastJoinGame; }
      // A non-null value is always written, even one with none of its own fields set: it goes out
      // as key plus zero length, 12 00. A reader of those bytes then gets a non-null instance
      // back, so code that tests payloads for null sees an empty object after such a round trip,
      // not null. Only null leaves the tag out.
      set { _scFastJoinGame = value; }
    }

    /// <summary>
    /// Key for tag 3 is (3 &lt;&lt; 3) | 2 = 26, the byte 0x1A. Every payload attribute in this
    /// class has the same shape: IsRequired false, DataFormat.Default and DefaultValue(null). A new
    /// member that copies that shape is encoded the same way as these.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scMove", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_MOVE_SC scMove {
      // If tag 3 occurs twice in one stream, the second sub-message is merged into the instance
      // already held here rather than replacing it, following the usual protobuf rule for embedded
      // messages. Inside the merged payload, later scalar values win and repeated fields append,
      // so two partial messages combine into one.
      get { return _scMove; }
      // Assigning null clears the payload: the next serialization leaves tag 3 out entirely, and a
      // reader of those bytes sees null. Assigning a new value simply replaces what was there,
      // with no merge; merging happens only during deserialization.
      set { _scMove = value; }
    }

    /// <summary>
    /// Tag 4's key is (4 &lt;&lt; 3) | 2 = 34, or 0x22. A reader reverses this on every key it
    /// meets: tag = key &gt;&gt; 3 and wire type = key &amp; 7, so 0x22 gives tag 4 with wire type
    /// 2, and the reader then knows a byte count follows.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"scAppear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PLAYER_APPEAR_SC scAppear {
      // Getting the value never creates a payload. Reading this property on a fresh instance
      // leaves it exactly as it was, so a probe for the tag 4 payload does not cause anything
      // extra to be serialized later.
      get { return _scAppear; }
      set { _scAppear = value; }
    }

    /// <summary>
    /// Key for tag 5 is (5 &lt;&lt; 3) | 2 = 42, 0x2A. Nothing in this class checks that iCmd
    /// agrees with the payload that is filled in. A message with iCmd left at 0 and only tag 5 set
    /// encodes and decodes without complaint, and the same holds for every other payload property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"scReplicateMove", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_REPLICATE_MOVE_SC scReplicateMove {
      get { return _scReplicateMove; }
      set { _scReplicateMove = value; }
    }

    /// <summary>
    /// Key for tag 6 is 50, 0x32. Several payloads may be set on one instance. Each non-null one is
    /// written, so an envelope with tags 5 and 6 both filled carries both, and a reader of it sees
    /// both non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"scBulletAppear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BULLET_APPEAR_SC scBulletAppear {
      get { return _scBulletAppear; }
      set { _scBulletAppear = value; }
    }

    /// <summary>
    /// Output follows tag order, not assignment order or field order. With tags 7 and 3 both set,
    /// the bytes for tag 3 (key 0x1A) come before those for tag 7 (key 0x3A). Readers still accept
    /// fields in any order, since protobuf does not require sorted input.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"scBulletMove", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BULLET_MOVE_SC scBulletMove {
      get { return _scBulletMove; }
      set { _scBulletMove = value; }
    }

    /// <summary>
    /// Key for tag 8 is 66, 0x42. The byte count after the key is itself a varint. Bodies of 0 to
    /// 127 bytes need one length byte (127 is 7F), 128 needs two (80 01), and 16384 needs three (80
    /// 80 01). Each step of seven bits in a payload's size adds one byte of framing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"scBulletDisappear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BULLET_DISAPPEAR_SC scBulletDisappear {
      get { return _scBulletDisappear; }
      set { _scBulletDisappear = value; }
    }

    /// <summary>
    /// Key for tag 9 is 74, 0x4A. The Name string here only labels the member in a schema export or
    /// in tooling that reads the contract; the encoded bytes carry the tag alone. That is why the
    /// label can differ from the type name without any effect on the data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"scDeath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_DEATH_SC scDeath {
      get { return _scDeath; }
      set { _scDeath = value; }
    }

    /// <summary>
    /// Key for tag 10 is 82, 0x52. The property can be renamed freely without breaking existing
    /// data. Changing the number 10, however, makes both old and new bytes land on a different
    /// member, or in the extension store, on any side that still uses the other number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"scRelive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RELIVE_SC scRelive {
      get { return _scRelive; }
      set { _scRelive = value; }
    }

    /// <summary>
    /// Key for tag 11 is 90, 0x5A. The DefaultValue(null) beside each payload attribute states that
    /// null is this member's default, the value the serializer treats as absent.
    /// System.ComponentModel tools read the same attribute, so it also matters to designers that
    /// show these properties.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"scGameResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_GAME_FINISH_SC scGameResult {
      get { return _scGameResult; }
      set { _scGameResult = value; }
    }

    /// <summary>
    /// Key for tag 12 is 98, 0x62. Size cost, worked through: a 40-byte payload at this tag costs
    /// one key byte, one length byte (0x28) and the 40 body bytes, 42 bytes in all. Add the two
    /// bytes of a required iCmd below 128 and the whole envelope comes to 44.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"scRsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_GET_RSLIST_SC scRsList {
      get { return _scRsList; }
      set { _scRsList = value; }
    }

    /// <summary>
    /// Key for tag 13 is 106, 0x6A. Because a length comes before the body, a reader that has no
    /// member for this tag can still skip exactly that many bytes and carry on. This is what lets a
    /// message with unknown tags be read at all, and it is how those bytes reach the extension
    /// store instead of stopping the parse.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"scBulletChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BULLET_CHANGE_SC scBulletChange {
      get { return _scBulletChange; }
      set { _scBulletChange = value; }
    }

    /// <summary>
    /// Key for tag 14 is 114, 0x72. The payload's inner fields are encoded by the payload type's
    /// own contract, which the serializer finds from the property's declared type. Only the tag,
    /// the framing and the null rule come from this envelope.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"scEmotion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_EMOTION_SC scEmotion {
      get { return _scEmotion; }
      set { _scEmotion = value; }
    }

    /// <summary>
    /// Key for tag 15 is 122, 0x7A, the last key that fits in one byte. The largest one-byte key is
    /// 127, which is (15 &lt;&lt; 3) | 7, so tags 1 to 15 need a single key byte whatever their
    /// wire type, and tag 16 onward need at least two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"scNotify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_SC scNotify {
      get { return _scNotify; }
      set { _scNotify = value; }
    }

    /// <summary>
    /// Key for tag 16 is 130. As a varint, the low seven bits 0000010 are sent first with the
    /// continuation bit set, giving 0x82, then 130 &gt;&gt; 7 = 1 gives 0x01. The key is therefore
    /// the two bytes 82 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"scSegment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_SEGMENT_SC scSegment {
      get { return _scSegment; }
      set { _scSegment = value; }
    }

    /// <summary>
    /// Key for tag 17 is (17 &lt;&lt; 3) | 2 = 138, which as a varint is 8A 01: 138 minus 128
    /// leaves 10, or 0x0A, with the high bit added, then a final 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"scErrorMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ERROR_MSG_SC scErrorMsg {
      get { return _scErrorMsg; }
      set { _scErrorMsg = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"scRoolList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_ROOMLIST_SC scRoolList {
      get { return _scRoolList; }
      set { _scRoolList = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"scCreateRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CREATE_ROOM_SC scCreateRoom {
      get { return _scCreateRoom; }
      set { _scCreateRoom = value; }
    }

    /// <summary>
    /// Key for tag 20 is 162, sent as A2 01. Overhead for any payload with a tag from 16 to 2047 is
    /// two key bytes plus its length varint. A 200-byte body here therefore goes out as A2 01 C8 01
    /// followed by 200 bytes, 204 bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"scJoinRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_JOIN_ROOM_SC scJoinRoom {
      get { return _scJoinRoom; }
      set { _scJoinRoom = value; }
    }

    /// <summary>
    /// Each setter stores the value exactly as given and runs no other code. Setting the tag 21
    /// payload leaves every other payload and iCmd untouched, so building a message means assigning
    /// iCmd and whichever payloads are wanted, in any order, before serializing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"scStartRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ROOM_START_SC scStartRoom {
      get { return _scStartRoom; }
      set { _scStartRoom = value; }
    }

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"scQuitRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUIT_ROOM_SC scQuitRoom {
      get { return _scQuitRoom; }
      set { _scQuitRoom = value; }
    }

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"scCurState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_CURSTATE_SC scCurState {
      get { return _scCurState; }
      set { _scCurState = value; }
    }

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"scAuth", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RS_AUTH_SC scAuth {
      get { return _scAuth; }
      set { _scAuth = value; }
    }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"scResumtState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RESUME_CURSTATE_SC scResumtState {
      get { return _scResumtState; }
      set { _scResumtState = value; }
    }

    /// <summary>
    /// Key for tag 26 is 210, sent as D2 01. Decoding reverses it: 0x52 from the first byte's low
    /// seven bits plus 1 &lt;&lt; 7 from the second gives 82 + 128 = 210, then 210 &gt;&gt; 3 = 26
    /// is the tag and 210 &amp; 7 = 2 the wire type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"scRoomOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ROOM_OPEN_SC scRoomOpen {
      get { return _scRoomOpen; }
      set { _scRoomOpen = value; }
    }

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"scRoomOtherJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ROOM_OTHERJOIN_SC scRoomOtherJoin {
      get { return _scRoomOtherJoin; }
      set { _scRoomOtherJoin = value; }
    }

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"scChangeTeamSide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHANGE_TEAMSIDE_SC scChangeTeamSide {
      get { return _scChangeTeamSide; }
      set { _scChangeTeamSide = value; }
    }

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"scCancelHold", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CANCEL_HOLD_SC scCancelHold {
      get { return _scCancelHold; }
      set { _scCancelHold = value; }
    }

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"scBeginHold", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BEGIN_HOLD_SC scBeginHold {
      get { return _scBeginHold; }
      set { _scBeginHold = value; }
    }

    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"scFinishHold", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_FINISH_HOLD_SC scFinishHold {
      get { return _scFinishHold; }
      set { _scFinishHold = value; }
    }

    /// <summary>
    /// Key for tag 32 is (32 &lt;&lt; 3) | 2 = 258, sent as 82 02. Its low seven bits are 2 and 258
    /// &gt;&gt; 7 is 2, which is why the first byte matches tag 16's key while the second byte
    /// differs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"scUpdateTeamScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_UPDATE_TEAMSCORTE_SC scUpdateTeamScore {
      get { return _scUpdateTeamScore; }
      set { _scUpdateTeamScore = value; }
    }

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"scTeamQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_QUEUE_SC scTeamQueue {
      get { return _scTeamQueue; }
      set { _scTeamQueue = value; }
    }

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"scQuitTeamQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUIT_TEAMQUEUE_SC scQuitTeamQueue {
      get { return _scQuitTeamQueue; }
      set { _scQuitTeamQueue = value; }
    }

    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"scQueryBindAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_BINDACCOUNT_SC scQueryBindAccount {
      get { return _scQueryBindAccount; }
      set { _scQueryBindAccount = value; }
    }

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"scBindAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_DO_BINDACCOUNT_SC scBindAccount {
      get { return _scBindAccount; }
      set { _scBindAccount = value; }
    }

    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"scQueryAssets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_ASSETS_SC scQueryAssets {
      get { return _scQueryAssets; }
      set { _scQueryAssets = value; }
    }

    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"scSelectTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SELECT_TANK_SC scSelectTank {
      get { return _scSelectTank; }
      set { _scSelectTank = value; }
    }

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"scEquipTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_EQUIP_TANK_SC scEquipTank {
      get { return _scEquipTank; }
      set { _scEquipTank = value; }
    }

    /// <summary>
    /// Key for tag 40 is 322, sent as C2 02: 322 minus 256 leaves 66, 0x42, which becomes 0xC2 with
    /// the continuation bit, followed by 322 &gt;&gt; 7 = 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"scUpgradeTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_UPGRADE_TANK_SC scUpgradeTank {
      get { return _scUpgradeTank; }
      set { _scUpgradeTank = value; }
    }

    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"scFillTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_FILL_BULLET_SC scFillTank {
      get { return _scFillTank; }
      set { _scFillTank = value; }
    }

    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"scBuyShopItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BUY_SHOPITEM_SC scBuyShopItem {
      get { return _scBuyShopItem; }
      set { _scBuyShopItem = value; }
    }

    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"scSceneEntityApp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SCENEENTITY_APPEAR_SC scSceneEntityApp {
      get { return _scSceneEntityApp; }
      set { _scSceneEntityApp = value; }
    }

    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"scSceneEntityDisApp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SCENEENTITY_DISAPPEAR_SC scSceneEntityDisApp {
      get { return _scSceneEntityDisApp; }
      set { _scSceneEntityDisApp = value; }
    }

    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"scUseSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_USE_SKILL_SC scUseSkill {
      get { return _scUseSkill; }
      set { _scUseSkill = value; }
    }

    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"scSkillChg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SKILLCOUNT_CHG_SC scSkillChg {
      get { return _scSkillChg; }
      set { _scSkillChg = value; }
    }

    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"scAddBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ADD_BUFF_SC scAddBuff {
      get { return _scAddBuff; }
      set { _scAddBuff = value; }
    }

    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"scDelBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_DEL_BUFF_SC scDelBuff {
      get { return _scDelBuff; }
      set { _scDelBuff = value; }
    }

    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"scNotifyBuyBullet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_BUYBULLET_SC scNotifyBuyBullet {
      get { return _scNotifyBuyBullet; }
      set { _scNotifyBuyBullet = value; }
    }

    /// <summary>
    /// Key for tag 50 is 402, sent as 92 03. A peer that has no member for tag 50 still reads the
    /// rest of the message normally, because it skips the length-prefixed body and keeps those
    /// bytes in its own extension store if it has one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"scQueryActivity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_ACTIVITY_SC scQueryActivity {
      get { return _scQueryActivity; }
      set { _scQueryActivity = value; }
    }

    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"scGetActivity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_GET_ACTIVITY_SC scGetActivity {
      get { return _scGetActivity; }
      set { _scGetActivity = value; }
    }

    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"scAttChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ATT_CHANGE_SC scAttChange {
      get { return _scAttChange; }
      set { _scAttChange = value; }
    }

    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"scBuyReceipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BUY_RECEIPT_SC scBuyReceipt {
      get { return _scBuyReceipt; }
      set { _scBuyReceipt = value; }
    }

    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"scExchangeThing", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_EXCHANGE_SOMETHING_SC scExchangeThing {
      get { return _scExchangeThing; }
      set { _scExchangeThing = value; }
    }

    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"scOnePkOneQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ONEPKONE_QUEUE_SC scOnePkOneQueue {
      get { return _scOnePkOneQueue; }
      set { _scOnePkOneQueue = value; }
    }

    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"scOnePkOneQuitQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ONEPKONE_QUITQUEUE_SC scOnePkOneQuitQueue {
      get { return _scOnePkOneQuitQueue; }
      set { _scOnePkOneQuitQueue = value; }
    }

    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"scResumePlayerCtrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RESUME_PLAYCONTROL_SC scResumePlayerCtrl {
      get { return _scResumePlayerCtrl; }
      set { _scResumePlayerCtrl = value; }
    }

    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"scProfileTest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PROFILE_TEST_SC scProfileTest {
      get { return _scProfileTest; }
      set { _scProfileTest = value; }
    }

    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"scRsProfiler", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PROFILE_RS_SC scRsProfiler {
      get { return _scRsProfiler; }
      set { _scRsProfiler = value; }
    }

    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"scPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_PLAYERINFO_SC scPlayerInfo {
      get { return _scPlayerInfo; }
      set { _scPlayerInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"scFollowInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_FOLLOW_SC scFollowInfo {
      get { return _scFollowInfo; }
      set { _scFollowInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"scRoomSelectTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ROOM_SELECT_TANK_SC scRoomSelectTank {
      get { return _scRoomSelectTank; }
      set { _scRoomSelectTank = value; }
    }

    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"scRoomOtherSelectTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ROOM_OTHER_SELECT_TANK_SC scRoomOtherSelectTank {
      get { return _scRoomOtherSelectTank; }
      set { _scRoomOtherSelectTank = value; }
    }

    /// <summary>
    /// Key for tag 64 is (64 &lt;&lt; 3) | 2 = 514, sent as 82 04. The second key byte is simply
    /// the tag divided by 16, rounded down, for any tag from 16 to 2047. That gives a quick way to
    /// locate a tag when reading a hex dump of these messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"scRoomForceLeave", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ROOM_FORCELEAVE_SC scRoomForceLeave {
      get { return _scRoomForceLeave; }
      set { _scRoomForceLeave = value; }
    }

    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"scSuggestPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SUGGEST_PLAYER_SC scSuggestPlayer {
      get { return _scSuggestPlayer; }
      set { _scSuggestPlayer = value; }
    }

    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"scWatchPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_WATCH_PLAYER_SC scWatchPlayer {
      get { return _scWatchPlayer; }
      set { _scWatchPlayer = value; }
    }

    [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"scQuitWatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUIT_WATCH_SC scQuitWatch {
      get { return _scQuitWatch; }
      set { _scQuitWatch = value; }
    }

    [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"scEnableLive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ENABLE_LIVE_SC scEnableLive {
      get { return _scEnableLive; }
      set { _scEnableLive = value; }
    }

    [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"scSendDanmu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SEND_DANMU_SC scSendDanmu {
      get { return _scSendDanmu; }
      set { _scSendDanmu = value; }
    }

    /// <summary>
    /// Key for tag 70 is 562, sent as B2 04: 562 minus 4 × 128 leaves 50, 0x32, and the
    /// continuation bit makes the first byte 0xB2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"scDanmuUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_DANMU_UPDATE_SC scDanmuUpdate {
      get { return _scDanmuUpdate; }
      set { _scDanmuUpdate = value; }
    }

    [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"scSpectatorCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_UPDATE_SPECTATOR_COUNT_SC scSpectatorCount {
      get { return _scSpectatorCount; }
      set { _scSpectatorCount = value; }
    }

    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"scRequestMic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_REQUEST_MIC_SC scRequestMic {
      get { return _scRequestMic; }
      set { _scRequestMic = value; }
    }

    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"scVoiceMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_VOICE_MSG_SC scVoiceMsg {
      get { return _scVoiceMsg; }
      set { _scVoiceMsg = value; }
    }

    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"scBanVoice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BAN_VOICE_SC scBanVoice {
      get { return _scBanVoice; }
      set { _scBanVoice = value; }
    }

    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"scBanDanmu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BAN_DANMU_SC scBanDanmu {
      get { return _scBanDanmu; }
      set { _scBanDanmu = value; }
    }

    [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"scFollowRes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_FOLLOW_SC scFollowRes {
      get { return _scFollowRes; }
      set { _scFollowRes = value; }
    }

    [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"scSeasonFinish", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SEASON_FINISH_SC scSeasonFinish {
      get { return _scSeasonFinish; }
      set { _scSeasonFinish = value; }
    }

    [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"scNotifyUdpChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_UDPCHANNEL_SC scNotifyUdpChannel {
      get { return _scNotifyUdpChannel; }
      set { _scNotifyUdpChannel = value; }
    }

    [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"scNotifyFriendInvate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_FRIEND_INVIATE_SC scNotifyFriendInvate {
      get { return _scNotifyFriendInvate; }
      set { _scNotifyFriendInvate = value; }
    }

    /// <summary>
    /// Key for tag 80 is 642, sent as 82 05. Where a payload sits in this list changes only a few
    /// bytes of framing. The body is encoded the same way at tag 80 as it would be at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"scFightCommand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_FIGHT_COMMAND_SC scFightCommand {
      get { return _scFightCommand; }
      set { _scFightCommand = value; }
    }

    [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"scChgPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHG_PLAYERINFO_SC scChgPlayerInfo {
      get { return _scChgPlayerInfo; }
      set { _scChgPlayerInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"scRankCommand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RANK_SC scRankCommand {
      get { return _scRankCommand; }
      set { _scRankCommand = value; }
    }

    [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"scUpdateBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_UPDATE_BUFF_SC scUpdateBuff {
      get { return _scUpdateBuff; }
      set { _scUpdateBuff = value; }
    }

    [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"scTeamGameCountDown", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAMGAME_COUNTDOWN_SC scTeamGameCountDown {
      get { return _scTeamGameCountDown; }
      set { _scTeamGameCountDown = value; }
    }

    [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"scRedNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RED_NOTICE_SC scRedNotice {
      get { return _scRedNotice; }
      set { _scRedNotice = value; }
    }

    [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"scMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_MAIL_LIST_SC scMailList {
      get { return _scMailList; }
      set { _scMailList = value; }
    }

    [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"scMailDelete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_MAIL_DELETE_SC scMailDelete {
      get { return _scMailDelete; }
      set { _scMailDelete = value; }
    }

    [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"scMailGetAttachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_MAIL_GET_ATTACHMENT_SC scMailGetAttachment {
      get { return _scMailGetAttachment; }
      set { _scMailGetAttachment = value; }
    }

    [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"scLiveStateChg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_LIVESTATE_CHG_SC scLiveStateChg {
      get { return _scLiveStateChg; }
      set { _scLiveStateChg = value; }
    }

    /// <summary>
    /// Key for tag 90 is 722, sent as D2 05: 722 minus 5 × 128 = 82, or 0x52, then 0x80 is set on
    /// it, and 5 follows.
    /// </summary>
    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"scGetTeamList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_GET_TEAMLIST_SC scGetTeamList {
      get { return _scGetTeamList; }
      set { _scGetTeamList = value; }
    }

    [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"scCreateTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CREATE_TEAM_SC scCreateTeam {
      get { return _scCreateTeam; }
      set { _scCreateTeam = value; }
    }

    [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"scReqJoinTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_REQ_JOIN_TEAM_SC scReqJoinTeam {
      get { return _scReqJoinTeam; }
      set { _scReqJoinTeam = value; }
    }

    [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"scQuitTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUIT_TEAM_SC scQuitTeam {
      get { return _scQuitTeam; }
      set { _scQuitTeam = value; }
    }

    [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"stTeamCancel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_Notify_TEAM_CANCEL_SC stTeamCancel {
      get { return _stTeamCancel; }
      set { _stTeamCancel = value; }
    }

    [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"scTeamChangeRight", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_CHANGE_RIGHT_SC scTeamChangeRight {
      get { return _scTeamChangeRight; }
      set { _scTeamChangeRight = value; }
    }

    [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"scTeamJoinMatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_JOIN_MATCH_SC scTeamJoinMatch {
      get { return _scTeamJoinMatch; }
      set { _scTeamJoinMatch = value; }
    }

    [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"scGetTeamGroupList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_GET_GROUPLIST_SC scGetTeamGroupList {
      get { return _scGetTeamGroupList; }
      set { _scGetTeamGroupList = value; }
    }

    [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"scTeamNotifyGroupInvite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_NOTIFY_GROUP_INVITE_SC scTeamNotifyGroupInvite {
      get { return _scTeamNotifyGroupInvite; }
      set { _scTeamNotifyGroupInvite = value; }
    }

    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"scTeamGroupForceLeave", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_GROUP_FORCE_LEAVE_SC scTeamGroupForceLeave {
      get { return _scTeamGroupForceLeave; }
      set { _scTeamGroupForceLeave = value; }
    }

    /// <summary>
    /// Key for tag 100 is 802, sent as A2 06. Tag numbers are the only thing that identifies a
    /// member on the wire. If two members were ever given tag 100, the contract would no longer map
    /// tag 100 to a single property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"scTeamGroupLeave", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_GROUP_LEAVE_SC scTeamGroupLeave {
      get { return _scTeamGroupLeave; }
      set { _scTeamGroupLeave = value; }
    }

    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"scTeamsearch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_SEARCH_SC scTeamsearch {
      get { return _scTeamsearch; }
      set { _scTeamsearch = value; }
    }

    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"scMailRead", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_MAIL_READ_SC scMailRead {
      get { return _scMailRead; }
      set { _scMailRead = value; }
    }

    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"scMailNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_MAIL_RED_NOTICE_SC scMailNotice {
      get { return _scMailNotice; }
      set { _scMailNotice = value; }
    }

    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"scReqPlayerTeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_GET_PLAYER_TEAM_INFO_SC scReqPlayerTeamInfo {
      get { return _scReqPlayerTeamInfo; }
      set { _scReqPlayerTeamInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"scPushAsset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PUSH_ASSERT_SC scPushAsset {
      get { return _scPushAsset; }
      set { _scPushAsset = value; }
    }

    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"scGetTeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_GET_TEAMINFO_SC scGetTeamInfo {
      get { return _scGetTeamInfo; }
      set { _scGetTeamInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"scGetMemberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_GET_MEMBER_LIST_SC scGetMemberList {
      get { return _scGetMemberList; }
      set { _scGetMemberList = value; }
    }

    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"scApplyProcess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_APPLY_PROCESS_SC scApplyProcess {
      get { return _scApplyProcess; }
      set { _scApplyProcess = value; }
    }

    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"scGetApplyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_GET_APPLY_LIST_SC scGetApplyList {
      get { return _scGetApplyList; }
      set { _scGetApplyList = value; }
    }

    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"scChampionshipQueryList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHAMPIONSHIP_QUERY_LIST_SC scChampionshipQueryList {
      get { return _scChampionshipQueryList; }
      set { _scChampionshipQueryList = value; }
    }

    /// <summary>
    /// Key for tag 111 is 890, sent as FA 06: 890 minus 6 × 128 leaves 122, 0x7A, and with the high
    /// bit set that is 0xFA.
    /// </summary>
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"scClickAttendSc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHAMPIONSHIP_CLICK_ATTEND_SC scClickAttendSc {
      get { return _scClickAttendSc; }
      set { _scClickAttendSc = value; }
    }

    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"scChampionshipQueryDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHAMPIONSHIP_QUERY_DETAIL_SC scChampionshipQueryDetail {
      get { return _scChampionshipQueryDetail; }
      set { _scChampionshipQueryDetail = value; }
    }

    [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"scChampionshipInvite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHAMPIONSHIP_INVITE_SC scChampionshipInvite {
      get { return _scChampionshipInvite; }
      set { _scChampionshipInvite = value; }
    }

    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"scChampionshipResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHAMPIONSHIP_RESULT_SC scChampionshipResult {
      get { return _scChampionshipResult; }
      set { _scChampionshipResult = value; }
    }

    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"scGroupChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_GROUP_CHG_SC scGroupChange {
      get { return _scGroupChange; }
      set { _scGroupChange = value; }
    }

    [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"scGetGroupInviteList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_GET_INVITELIST_SC scGetGroupInviteList {
      get { return _scGetGroupInviteList; }
      set { _scGetGroupInviteList = value; }
    }

    [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"scAppointCommander", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_APPOINT_COMMANDER_SC scAppointCommander {
      get { return _scAppointCommander; }
      set { _scAppointCommander = value; }
    }

    [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"scChangeFightTeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_CHANGE_INFO_SC scChangeFightTeamInfo {
      get { return _scChangeFightTeamInfo; }
      set { _scChangeFightTeamInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"scJoinFightTeamNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_JOIN_TEAM_NOTICE_SC scJoinFightTeamNotice {
      get { return _scJoinFightTeamNotice; }
      set { _scJoinFightTeamNotice = value; }
    }

    [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"scQuitForceFightTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUIT_FORCE_TEAM_SC scQuitForceFightTeam {
      get { return _scQuitForceFightTeam; }
      set { _scQuitForceFightTeam = value; }
    }

    /// <summary>
    /// Key for tag 121 is 970, sent as CA 07. The same setter rule applies here as everywhere in
    /// the class: assigning null drops the payload from the next encoding, and any other value,
    /// even an empty one, is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"scKickOff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_KICK_OFF_SC scKickOff {
      get { return _scKickOff; }
      set { _scKickOff = value; }
    }

    [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"scExpandCapacity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_EXPANDCAPACITY_SC scExpandCapacity {
      get { return _scExpandCapacity; }
      set { _scExpandCapacity = value; }
    }

    [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"scApplyRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_APPLY_RED_SC scApplyRed {
      get { return _scApplyRed; }
      set { _scApplyRed = value; }
    }

    [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"scTeamLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_LOGIN_SC scTeamLogin {
      get { return _scTeamLogin; }
      set { _scTeamLogin = value; }
    }

    [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"scTeamChatNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_CHAT_NOTICE_SC scTeamChatNotice {
      get { return _scTeamChatNotice; }
      set { _scTeamChatNotice = value; }
    }

    [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"scTeamFightTeamInviteNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_FIGHTTEAM_INVITE_NOTICE_SC scTeamFightTeamInviteNotice {
      get { return _scTeamFightTeamInviteNotice; }
      set { _scTeamFightTeamInviteNotice = value; }
    }

    [global::ProtoBuf.ProtoMember(127, IsRequired = false, Name=@"scSystemMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SYSTEMMESSAGE_NOTICE_SC scSystemMessage {
      get { return _scSystemMessage; }
      set { _scSystemMessage = value; }
    }

    /// <summary>
    /// Key for tag 128 is (128 &lt;&lt; 3) | 2 = 1026, sent as 82 08. This is the point where the
    /// second key byte reaches 8, since 1026 &gt;&gt; 7 = 8. Keys still fit in two bytes up to tag
    /// 2047, whose largest key is 16383.
    /// </summary>
    [global::ProtoBuf.ProtoMember(128, IsRequired = false, Name=@"scTeamGroupInviteAnswer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_GROUP_INVITE_ANSWER_SC scTeamGroupInviteAnswer {
      get { return _scTeamGroupInviteAnswer; }
      set { _scTeamGroupInviteAnswer = value; }
    }

    [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"scTeamQueueUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_QUEUE_UUID_SC scTeamQueueUUID {
      get { return _scTeamQueueUUID; }
      set { _scTeamQueueUUID = value; }
    }

    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"scQueryProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CM_QUERY_ACCOUNT_PROFILE_SC scQueryProfile {
      get { return _scQueryProfile; }
      set { _scQueryProfile = value; }
    }

    [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"scSetProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CM_SET_ACCOUNT_PROFILE_SC scSetProfile {
      get { return _scSetProfile; }
      set { _scSetProfile = value; }
    }

    [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"scTeamMsgNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_MSG_NOTICE_SC scTeamMsgNotice {
      get { return _scTeamMsgNotice; }
      set { _scTeamMsgNotice = value; }
    }

    [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"scTeamHonorQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_HONOR_QUEUE_SC scTeamHonorQueue {
      get { return _scTeamHonorQueue; }
      set { _scTeamHonorQueue = value; }
    }

    [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"scQueryMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_MONEY_SC scQueryMoney {
      get { return _scQueryMoney; }
      set { _scQueryMoney = value; }
    }

    [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"scPlayerInfoAchievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PLAYERINFO_ACHIEVEMENT_SC scPlayerInfoAchievement {
      get { return _scPlayerInfoAchievement; }
      set { _scPlayerInfoAchievement = value; }
    }

    [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"scPlayerInfoAchievementReceive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_SC scPlayerInfoAchievementReceive {
      get { return _scPlayerInfoAchievementReceive; }
      set { _scPlayerInfoAchievementReceive = value; }
    }

    [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"scPlayerInfoAchievementRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PLAYERINFO_ACHIEVEMENT_RED_SC scPlayerInfoAchievementRed {
      get { return _scPlayerInfoAchievementRed; }
      set { _scPlayerInfoAchievementRed = value; }
    }

    [global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"scCreateCustomerChampionship", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CREATE_CUSTOMER_CHAMPIONSHIP_SC scCreateCustomerChampionship {
      get { return _scCreateCustomerChampionship; }
      set { _scCreateCustomerChampionship = value; }
    }

    [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"scQuerySevenDayAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_SEVEN_DAYAWARD_SC scQuerySevenDayAward {
      get { return _scQuerySevenDayAward; }
      set { _scQuerySevenDayAward = value; }
    }

    /// <summary>
    /// Key for tag 140 is 1122, sent as E2 08: 1122 minus 8 × 128 leaves 98, 0x62, which becomes
    /// 0xE2 with the continuation bit.
    /// </summary>
    [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"scSevenDayAwardGet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SEVEN_DAYAWARD_GETAWARD_SC scSevenDayAwardGet {
      get { return _scSevenDayAwardGet; }
      set { _scSevenDayAwardGet = value; }
    }

    [global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"scFinishGuide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_FINISH_NEW_GUIDE_SC scFinishGuide {
      get { return _scFinishGuide; }
      set { _scFinishGuide = value; }
    }

    [global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"scDayTaskReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_DAY_TASK_REQ_SC scDayTaskReq {
      get { return _scDayTaskReq; }
      set { _scDayTaskReq = value; }
    }

    [global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"scDayTaskGetReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_DAY_TASK_GET_REWARD_SC scDayTaskGetReward {
      get { return _scDayTaskGetReward; }
      set { _scDayTaskGetReward = value; }
    }

    [global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"scDayTaskReqRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_DAY_TASK_REQ_RED_SC scDayTaskReqRed {
      get { return _scDayTaskReqRed; }
      set { _scDayTaskReqRed = value; }
    }

    [global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"scDayTaskGetChestReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_DAY_TASK_GET_CHEST_REWARD_SC scDayTaskGetChestReward {
      get { return _scDayTaskGetChestReward; }
      set { _scDayTaskGetChestReward = value; }
    }

    [global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"scBeCure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BECURE_SC scBeCure {
      get { return _scBeCure; }
      set { _scBeCure = value; }
    }

    [global::ProtoBuf.ProtoMember(147, IsRequired = false, Name=@"scPlayerCountry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SET_PLAYERCOUNTRY_SC scPlayerCountry {
      get { return _scPlayerCountry; }
      set { _scPlayerCountry = value; }
    }

    [global::ProtoBuf.ProtoMember(148, IsRequired = false, Name=@"scQuerySignIn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_SIGNIN_SC scQuerySignIn {
      get { return _scQuerySignIn; }
      set { _scQuerySignIn = value; }
    }

    [global::ProtoBuf.ProtoMember(149, IsRequired = false, Name=@"scSignInGetAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SIGNIN_GETAWARD_SC scSignInGetAward {
      get { return _scSignInGetAward; }
      set { _scSignInGetAward = value; }
    }

    /// <summary>
    /// Key for tag 150 is 1202, sent as B2 09. Getter and setter here behave exactly like every
    /// other payload property, so moving a payload to a different tag changes only these attribute
    /// numbers, never the accessor code.
    /// </summary>
    [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"scReqItemBagInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_REQ_ITEMBAG_INFO_SC scReqItemBagInfo {
      get { return _scReqItemBagInfo; }
      set { _scReqItemBagInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"scRuneOnItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RUNE_ON_ITEM_SC scRuneOnItem {
      get { return _scRuneOnItem; }
      set { _scRuneOnItem = value; }
    }

    [global::ProtoBuf.ProtoMember(152, IsRequired = false, Name=@"scRuneDownItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RUNE_DOWN_ITEM_SC scRuneDownItem {
      get { return _scRuneDownItem; }
      set { _scRuneDownItem = value; }
    }

    [global::ProtoBuf.ProtoMember(153, IsRequired = false, Name=@"scOpenChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_OPEN_CHEST_SC scOpenChest {
      get { return _scOpenChest; }
      set { _scOpenChest = value; }
    }

    [global::ProtoBuf.ProtoMember(154, IsRequired = false, Name=@"scOpenChestDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_OPEN_CHEST_DETAIL_SC scOpenChestDetail {
      get { return _scOpenChestDetail; }
      set { _scOpenChestDetail = value; }
    }

    [global::ProtoBuf.ProtoMember(155, IsRequired = false, Name=@"scStoreList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_STORELIST_SC scStoreList {
      get { return _scStoreList; }
      set { _scStoreList = value; }
    }

    [global::ProtoBuf.ProtoMember(156, IsRequired = false, Name=@"scOpenRuneRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_OPEN_RUNE_RED_SC scOpenRuneRed {
      get { return _scOpenRuneRed; }
      set { _scOpenRuneRed = value; }
    }

    [global::ProtoBuf.ProtoMember(157, IsRequired = false, Name=@"scQueryShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_SHOP_SC scQueryShop {
      get { return _scQueryShop; }
      set { _scQueryShop = value; }
    }

    [global::ProtoBuf.ProtoMember(158, IsRequired = false, Name=@"scReqRuneInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_REQ_RUNEPAGE_INFO_SC scReqRuneInfo {
      get { return _scReqRuneInfo; }
      set { _scReqRuneInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(159, IsRequired = false, Name=@"scConvertCDKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CDKEY_COVERT_SC scConvertCDKey {
      get { return _scConvertCDKey; }
      set { _scConvertCDKey = value; }
    }

    /// <summary>
    /// Key for tag 160 is 1282, sent as 82 0A, since 1282 &gt;&gt; 7 = 10. Decoding uses the same
    /// shifts as the smaller tags, so nothing about a high tag needs special handling by a reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"scSellRuneItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SELL_RUNEITEM_SC scSellRuneItem {
      get { return _scSellRuneItem; }
      set { _scSellRuneItem = value; }
    }

    [global::ProtoBuf.ProtoMember(161, IsRequired = false, Name=@"scNotifyRunePageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_RUNEPAGE_INFO_SC scNotifyRunePageInfo {
      get { return _scNotifyRunePageInfo; }
      set { _scNotifyRunePageInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(162, IsRequired = false, Name=@"scNotifyItemBagInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_ITEMBAG_INFO_SC scNotifyItemBagInfo {
      get { return _scNotifyItemBagInfo; }
      set { _scNotifyItemBagInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(163, IsRequired = false, Name=@"scOneKeyRuneDownItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ONEKEY_RUNE_DOWN_ITEM_SC scOneKeyRuneDownItem {
      get { return _scOneKeyRuneDownItem; }
      set { _scOneKeyRuneDownItem = value; }
    }

    [global::ProtoBuf.ProtoMember(164, IsRequired = false, Name=@"scCreateNewRunePage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CREATE_NEW_RUNE_PAGE_SC scCreateNewRunePage {
      get { return _scCreateNewRunePage; }
      set { _scCreateNewRunePage = value; }
    }

    [global::ProtoBuf.ProtoMember(165, IsRequired = false, Name=@"scChangeRunePageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHANGE_RUNE_PAGE_NAME_SC scChangeRunePageName {
      get { return _scChangeRunePageName; }
      set { _scChangeRunePageName = value; }
    }

    [global::ProtoBuf.ProtoMember(166, IsRequired = false, Name=@"scAddExp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ADD_EXP_SC scAddExp {
      get { return _scAddExp; }
      set { _scAddExp = value; }
    }

    [global::ProtoBuf.ProtoMember(167, IsRequired = false, Name=@"scDropLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_DROP_LEVEL_SC scDropLevel {
      get { return _scDropLevel; }
      set { _scDropLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(168, IsRequired = false, Name=@"scNpcAppear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NPC_APPEAR_SC scNpcAppear {
      get { return _scNpcAppear; }
      set { _scNpcAppear = value; }
    }

    [global::ProtoBuf.ProtoMember(169, IsRequired = false, Name=@"scNpcDisAppear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NPC_DISAPPEAR_SC scNpcDisAppear {
      get { return _scNpcDisAppear; }
      set { _scNpcDisAppear = value; }
    }

    /// <summary>
    /// Key for tag 170 is 1362, sent as D2 0A: 1362 minus 10 × 128 leaves 82, 0x52, with the high
    /// bit added to make 0xD2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(170, IsRequired = false, Name=@"scOpenRuneSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_OPEN_RUNE_SLOT_SC scOpenRuneSlot {
      get { return _scOpenRuneSlot; }
      set { _scOpenRuneSlot = value; }
    }

    [global::ProtoBuf.ProtoMember(171, IsRequired = false, Name=@"scReqRunePageBriefInfoInRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_SC scReqRunePageBriefInfoInRoom {
      get { return _scReqRunePageBriefInfoInRoom; }
      set { _scReqRunePageBriefInfoInRoom = value; }
    }

    [global::ProtoBuf.ProtoMember(172, IsRequired = false, Name=@"scUserRunePageInRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_USE_RUNEPAGE_IN_ROOM_SC scUserRunePageInRoom {
      get { return _scUserRunePageInRoom; }
      set { _scUserRunePageInRoom = value; }
    }

    [global::ProtoBuf.ProtoMember(173, IsRequired = false, Name=@"scNotifyPlayerLevelAndExp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_PLAYER_LEVELANDEXP_SC scNotifyPlayerLevelAndExp {
      get { return _scNotifyPlayerLevelAndExp; }
      set { _scNotifyPlayerLevelAndExp = value; }
    }

    [global::ProtoBuf.ProtoMember(174, IsRequired = false, Name=@"scQueryIfHaveGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_IF_HAVE_GUID_SC scQueryIfHaveGuid {
      get { return _scQueryIfHaveGuid; }
      set { _scQueryIfHaveGuid = value; }
    }

    [global::ProtoBuf.ProtoMember(175, IsRequired = false, Name=@"scReqIfSkipGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_REQ_IF_SKIP_GUID_SC scReqIfSkipGuid {
      get { return _scReqIfSkipGuid; }
      set { _scReqIfSkipGuid = value; }
    }

    [global::ProtoBuf.ProtoMember(176, IsRequired = false, Name=@"scFortressNpcReliveTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_FORTRESS_NPC_RELIVETIME_SC scFortressNpcReliveTime {
      get { return _scFortressNpcReliveTime; }
      set { _scFortressNpcReliveTime = value; }
    }

    [global::ProtoBuf.ProtoMember(177, IsRequired = false, Name=@"scSetTmpSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SET_TMPSKILL_SC scSetTmpSkill {
      get { return _scSetTmpSkill; }
      set { _scSetTmpSkill = value; }
    }

    [global::ProtoBuf.ProtoMember(178, IsRequired = false, Name=@"scUseTmpSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_USE_TMPSKILL_SC scUseTmpSkill {
      get { return _scUseTmpSkill; }
      set { _scUseTmpSkill = value; }
    }

    [global::ProtoBuf.ProtoMember(179, IsRequired = false, Name=@"scNoticeChoose", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC scNoticeChoose {
      get { return _scNoticeChoose; }
      set { _scNoticeChoose = value; }
    }

    /// <summary>
    /// Key for tag 180 is 1442, sent as A2 0B. A payload that is assigned, serialized, read back
    /// and serialized again gives the same bytes for this tag, provided nothing else changed in the
    /// meantime.
    /// </summary>
    [global::ProtoBuf.ProtoMember(180, IsRequired = false, Name=@"scChoosePropUpgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PROP_UPGRADE_CHOOSE_SC scChoosePropUpgrade {
      get { return _scChoosePropUpgrade; }
      set { _scChoosePropUpgrade = value; }
    }

    [global::ProtoBuf.ProtoMember(181, IsRequired = false, Name=@"scQueryFuncOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_FUNC_OPEN_SC scQueryFuncOpen {
      get { return _scQueryFuncOpen; }
      set { _scQueryFuncOpen = value; }
    }

    [global::ProtoBuf.ProtoMember(182, IsRequired = false, Name=@"scMiscQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_MISC_QUEUE_SC scMiscQueue {
      get { return _scMiscQueue; }
      set { _scMiscQueue = value; }
    }

    [global::ProtoBuf.ProtoMember(183, IsRequired = false, Name=@"scMiscQuitQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_MISC_QUIT_QUEUE_SC scMiscQuitQueue {
      get { return _scMiscQuitQueue; }
      set { _scMiscQuitQueue = value; }
    }

    [global::ProtoBuf.ProtoMember(184, IsRequired = false, Name=@"scCommonSkillChg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_COMMONSKILL_CHG_SC scCommonSkillChg {
      get { return _scCommonSkillChg; }
      set { _scCommonSkillChg = value; }
    }

    [global::ProtoBuf.ProtoMember(185, IsRequired = false, Name=@"scSkillCDChg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SKILL_CD_CHG_SC scSkillCDChg {
      get { return _scSkillCDChg; }
      set { _scSkillCDChg = value; }
    }

    [global::ProtoBuf.ProtoMember(186, IsRequired = false, Name=@"scTankPropUpgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TANK_PROP_UPGRADE_SC scTankPropUpgrade {
      get { return _scTankPropUpgrade; }
      set { _scTankPropUpgrade = value; }
    }

    [global::ProtoBuf.ProtoMember(187, IsRequired = false, Name=@"scQueryGameRule", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_GAMERULE_SC scQueryGameRule {
      get { return _scQueryGameRule; }
      set { _scQueryGameRule = value; }
    }

    [global::ProtoBuf.ProtoMember(188, IsRequired = false, Name=@"scChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHAT_SC scChat {
      get { return _scChat; }
      set { _scChat = value; }
    }

    [global::ProtoBuf.ProtoMember(189, IsRequired = false, Name=@"scPaySuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PAY_SUCCESS_CS scPaySuccess {
      get { return _scPaySuccess; }
      set { _scPaySuccess = value; }
    }

    /// <summary>
    /// Key for tag 190 is 1522, sent as F2 0B: 1522 minus 11 × 128 leaves 114, 0x72, which becomes
    /// 0xF2 with the continuation bit.
    /// </summary>
    [global::ProtoBuf.ProtoMember(190, IsRequired = false, Name=@"scBuyProduct", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_BUY_PRODUCT_SC scBuyProduct {
      get { return _scBuyProduct; }
      set { _scBuyProduct = value; }
    }

    [global::ProtoBuf.ProtoMember(191, IsRequired = false, Name=@"scNotifyGameState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_GAMESTATE_SC scNotifyGameState {
      get { return _scNotifyGameState; }
      set { _scNotifyGameState = value; }
    }

    [global::ProtoBuf.ProtoMember(192, IsRequired = false, Name=@"scRoomChatNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ROOM_CHAT_NOTICE_SC scRoomChatNotice {
      get { return _scRoomChatNotice; }
      set { _scRoomChatNotice = value; }
    }

    [global::ProtoBuf.ProtoMember(193, IsRequired = false, Name=@"scTeamChatHistoryQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_CHATHISTORY_QUEUE_SC scTeamChatHistoryQueue {
      get { return _scTeamChatHistoryQueue; }
      set { _scTeamChatHistoryQueue = value; }
    }

    [global::ProtoBuf.ProtoMember(194, IsRequired = false, Name=@"scContributionTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CONTRIBUTION_TEAM_SC scContributionTeam {
      get { return _scContributionTeam; }
      set { _scContributionTeam = value; }
    }

    [global::ProtoBuf.ProtoMember(195, IsRequired = false, Name=@"scChestCountdown", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHEST_COUNTDOWN_SC scChestCountdown {
      get { return _scChestCountdown; }
      set { _scChestCountdown = value; }
    }

    [global::ProtoBuf.ProtoMember(196, IsRequired = false, Name=@"scTeamRoomList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_TEAM_FIGHTTEAM_ROOMLIST_SC scTeamRoomList {
      get { return _scTeamRoomList; }
      set { _scTeamRoomList = value; }
    }

    [global::ProtoBuf.ProtoMember(197, IsRequired = false, Name=@"scQueryEverydayShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_EVERYDAY_SHOP_SC scQueryEverydayShop {
      get { return _scQueryEverydayShop; }
      set { _scQueryEverydayShop = value; }
    }

    [global::ProtoBuf.ProtoMember(198, IsRequired = false, Name=@"scEnterSoccer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ENTER_SOCCER_SC scEnterSoccer {
      get { return _scEnterSoccer; }
      set { _scEnterSoccer = value; }
    }

    [global::ProtoBuf.ProtoMember(199, IsRequired = false, Name=@"scInvitationCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SAVE_INVITATIONCODE_SC scInvitationCode {
      get { return _scInvitationCode; }
      set { _scInvitationCode = value; }
    }

    /// <summary>
    /// Key for tag 200 is (200 &lt;&lt; 3) | 2 = 1602, sent as C2 0C. The length byte that follows
    /// uses the same varint scheme, so a 200-byte body after this key is announced as C8 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"scQueryRankNumberical", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_RANKNUMBERICAL_SC scQueryRankNumberical {
      get { return _scQueryRankNumberical; }
      set { _scQueryRankNumberical = value; }
    }

    [global::ProtoBuf.ProtoMember(201, IsRequired = false, Name=@"scQueryRanknumbericalReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_RANKNUMBERICAL_REWARD_SC scQueryRanknumbericalReward {
      get { return _scQueryRanknumbericalReward; }
      set { _scQueryRanknumbericalReward = value; }
    }

    [global::ProtoBuf.ProtoMember(202, IsRequired = false, Name=@"scReceiveRanknumbericalReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RECEIVE_RANKNUMBERICAL_REWARD_SC scReceiveRanknumbericalReward {
      get { return _scReceiveRanknumbericalReward; }
      set { _scReceiveRanknumbericalReward = value; }
    }

    [global::ProtoBuf.ProtoMember(203, IsRequired = false, Name=@"scReceiveShrinkCircle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_RECEIVE_SHRINK_CIRCLE_SC scReceiveShrinkCircle {
      get { return _scReceiveShrinkCircle; }
      set { _scReceiveShrinkCircle = value; }
    }

    [global::ProtoBuf.ProtoMember(204, IsRequired = false, Name=@"scPickitemState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_PICKITEM_STATE_SC scPickitemState {
      get { return _scPickitemState; }
      set { _scPickitemState = value; }
    }

    [global::ProtoBuf.ProtoMember(205, IsRequired = false, Name=@"scNotifyBrickState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_BRICK_STATE_SC scNotifyBrickState {
      get { return _scNotifyBrickState; }
      set { _scNotifyBrickState = value; }
    }

    [global::ProtoBuf.ProtoMember(206, IsRequired = false, Name=@"scQueryPlayerDIYMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_QUERY_PLAYER_DIY_MAP_SC scQueryPlayerDIYMap {
      get { return _scQueryPlayerDIYMap; }
      set { _scQueryPlayerDIYMap = value; }
    }

    [global::ProtoBuf.ProtoMember(207, IsRequired = false, Name=@"scSavePlayerDIYMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SAVE_PLAYER_DIY_MAP_SC scSavePlayerDIYMap {
      get { return _scSavePlayerDIYMap; }
      set { _scSavePlayerDIYMap = value; }
    }

    [global::ProtoBuf.ProtoMember(208, IsRequired = false, Name=@"scActivePlayerDIYMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_ACTIVE_PLAYER_DIY_MAP_SC scActivePlayerDIYMap {
      get { return _scActivePlayerDIYMap; }
      set { _scActivePlayerDIYMap = value; }
    }

    [global::ProtoBuf.ProtoMember(209, IsRequired = false, Name=@"scSaveCommanderTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_SAVE_COMMANDER_TANK_SC scSaveCommanderTank {
      get { return _scSaveCommanderTank; }
      set { _scSaveCommanderTank = value; }
    }

    /// <summary>
    /// Key for tag 210 is 1682, sent as 92 0D: 1682 minus 13 × 128 leaves 18, 0x12, which becomes
    /// 0x92 with the continuation bit.
    /// </summary>
    [global::ProtoBuf.ProtoMember(210, IsRequired = false, Name=@"scUseCommanderTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_USE_COMMANDER_TANK_SC scUseCommanderTank {
      get { return _scUseCommanderTank; }
      set { _scUseCommanderTank = value; }
    }

    [global::ProtoBuf.ProtoMember(211, IsRequired = false, Name=@"scNotifyCommanderDoubleEnergy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_COMMANDER_DOUBLE_ENERGY_SC scNotifyCommanderDoubleEnergy {
      get { return _scNotifyCommanderDoubleEnergy; }
      set { _scNotifyCommanderDoubleEnergy = value; }
    }

    [global::ProtoBuf.ProtoMember(212, IsRequired = false, Name=@"scUpgradePlayerDiyMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_UPGRADE_PLAYER_DIY_MAP_SC scUpgradePlayerDiyMap {
      get { return _scUpgradePlayerDiyMap; }
      set { _scUpgradePlayerDiyMap = value; }
    }

    [global::ProtoBuf.ProtoMember(213, IsRequired = false, Name=@"scNotifyUngradingitemPlayerDiyMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_SC scNotifyUngradingitemPlayerDiyMap {
      get { return _scNotifyUngradingitemPlayerDiyMap; }
      set { _scNotifyUngradingitemPlayerDiyMap = value; }
    }

    [global::ProtoBuf.ProtoMember(214, IsRequired = false, Name=@"scNotifyTankunlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_NOTIFY_TANKUNLOCK_SC scNotifyTankunlock {
      get { return _scNotifyTankunlock; }
      set { _scNotifyTankunlock = value; }
    }

    [global::ProtoBuf.ProtoMember(215, IsRequired = false, Name=@"scChangeTankInBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_CHANGE_TANK_IN_BATTLE_SC scChangeTankInBattle {
      get { return _scChangeTankInBattle; }
      set { _scChangeTankInBattle = value; }
    }

    [global::ProtoBuf.ProtoMember(216, IsRequired = false, Name=@"scUpdateGuideStep", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_UPDATE_GUIDESTEP_SC scUpdateGuideStep {
      get { return _scUpdateGuideStep; }
      set { _scUpdateGuideStep = value; }
    }

    /// <summary>
    /// Tag 217 is the highest in use, with key 1738 sent as CA 0D. A new payload needs a backing
    /// field plus a property with an unused tag from 218 upward, agreed with the peer. Tags up to
    /// 2047 keep two-byte keys, and 19000 through 19999 are reserved by protobuf. A reader built
    /// before such an addition keeps the new tag's bytes in its extension store.
    /// </summary>
    [global::ProtoBuf.ProtoMember(217, IsRequired = false, Name=@"scReqBigSkillState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CMD_REQ_BIGSKILLSTATE_SC scReqBigSkillState {
      // Like every payload getter, this returns the field unchanged, so it is null until assigned
      // or read. That null is what keeps tag 217 out of the encoding.
      get { return _scReqBigSkillState; }
      // Overwrites the stored payload. During deserialization this setter runs only when tag 217
      // is present in the stream, so on a freshly read message an absent tag leaves the field at
      // its default.
      set { _scReqBigSkillState = value; }
    }

    /// <summary>
    /// Explicit interface implementation, so it can be called only through an IExtensible reference
    /// and does not appear among SCMessage's public members. protobuf-net calls it when it meets a
    /// tag with no matching member, so that it can store that tag's raw bytes, and again on output
    /// to write them back.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      // Extensible.GetExtensionObject works on the extensionObject field through the ref. When the
      // field is null and createIfMissing is true, it creates a store and assigns it to the field,
      // so later calls reuse it. When createIfMissing is false it leaves the field alone, and a
      // message that never carried an unknown tag gets no store at all.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

#endregion
