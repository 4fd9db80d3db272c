// Stand-in for the game's server: answers one client's commands. Each reply carries the request's iCmd and the
// SCMessage field whose type matches the request (CMD_X_CS -> CMD_X_SC, or GAMECMD name + "_SC" for commands
// sent without a payload), filled with what the client's handler reads; result 0 is success.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GSProto;

namespace GameServer
{
    public class Session
    {
        readonly Game mGame;
        readonly Action<SCMessage> mSend;
        Player mPlayer;

        public Session(Game game, Action<SCMessage> send)
        {
            mGame = game;
            mSend = send;
        }

        public void Close()
        {
            lock (mGame)
            {
                mRound?.Dispose();
                mRound = null;
                if (mPlayer != null)
                    mPlayer.Battle = null;
            }
        }

        public void Handle(CSMessage req)
        {
            PropertyInfo field = ReplyField(req);
            Server.Log.WriteLine("GameServer: cmd " + req.iCmd + " (" + Enum.GetName(typeof(GAMECMD), req.iCmd) + ") -> " + (field != null ? field.Name : "-"));
            var sc = new SCMessage { iCmd = req.iCmd };
            object payload = field != null ? Blank(field.PropertyType, 0) : null;
            if (payload != null)
                field.SetValue(sc, payload);
            bool send;
            lock (mGame)
                send = Answer(req, payload);
            if (send)
                mSend(sc);
        }

        // Fills the reply; false: nothing goes back.
        bool Answer(CSMessage req, object reply)
        {
            Player p = mPlayer;
            switch (reply)
            {
                case CMD_GET_RSLIST_SC rs:
                    return true; // no other routers: the client stays on this connection
                case CMD_RS_AUTH_SC auth:
                    {
                        bool newRole;
                        GameAccount account = req.reqAuth != null ? req.reqAuth.accountInfo : null;
                        mPlayer = mGame.Login(account != null ? account.strUUID : null, out newRole);
                        auth.strUUID = mPlayer.UUID;
                        auth.bNewRole = newRole;
                        auth.strToken = mPlayer.UUID;
                        auth.iCreateTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                        return true;
                    }
                case CM_SET_ACCOUNT_PROFILE_SC set:
                    if (p == null || req.csSetProfile == null || req.csSetProfile.profile == null)
                        return Fail(set);
                    p.Profile = req.csSetProfile.profile;
                    p.HasProfile = true;
                    set.profile = p.Profile;
                    set.bCreate = req.csSetProfile.bCreate;
                    return true;
                case CM_QUERY_ACCOUNT_PROFILE_SC query:
                    if (p == null)
                        return Fail(query);
                    query.profile = p.Profile;
                    return true;
                case CMD_REQ_IF_SKIP_GUID_SC guide:
                    guide.bSkipGuid = true; // the guide counts as done: the client goes to the hall
                    guide.bCurGuidFinish = true;
                    guide.iTankID = p != null ? p.CurTank : 0;
                    return true;
                case CMD_QUERY_SEGMENT_SC segment:
                    segment.accountInfo = req.querySegment != null ? req.querySegment.accountInfo : null;
                    segment.segmentInfo = Segment(p);
                    return true;
                case CMD_QUERY_CURSTATE_SC state:
                    state.iPlayerState = p != null && p.RoomID != 0 ? (int)PlayerState.enPlayerState_InRoom : (int)PlayerState.enPlayerState_Begin;
                    return true;
                case CMD_QUERY_PLAYERINFO_SC info:
                    {
                        string uuid = req.csPlayerInfo != null && !string.IsNullOrEmpty(req.csPlayerInfo.strUUID) ? req.csPlayerInfo.strUUID : p?.UUID;
                        Player who;
                        if (uuid == null || !mGame.Players.TryGetValue(uuid, out who))
                            return Fail(info);
                        info.actorBaseInfo = new ActorBaseInfo { strUUID = who.UUID, strActorName = who.Profile.strName, iSex = who.Profile.iSex, iAge = who.Profile.iAge, strSignature = who.Profile.strSignature, iHeadId = who.Profile.iHeadId, strCountry = who.Profile.strFlag, iFollow = who.Follows.Count };
                        info.accountSegmentInfo = Segment(who);
                        info.szTankList.AddRange(who.Tanks);
                        return true;
                    }
                case CMD_CHG_PLAYERINFO_SC chg:
                    if (p == null || req.csChgPlayerInfo == null)
                        return Fail(chg);
                    p.Profile.iHeadId = req.csChgPlayerInfo.iHeadId;
                    p.Profile.iSex = req.csChgPlayerInfo.iSex;
                    p.Profile.iAge = req.csChgPlayerInfo.iAge;
                    p.Profile.strSignature = req.csChgPlayerInfo.strSignature;
                    if (!string.IsNullOrEmpty(req.csChgPlayerInfo.strName))
                        p.Profile.strName = req.csChgPlayerInfo.strName;
                    return true;
                case CMD_QUERY_ASSETS_SC assets:
                    if (p == null)
                        return Fail(assets);
                    assets.assets = Assets(p);
                    return true;
                case CMD_QUERY_MONEY_SC money:
                    if (p == null)
                        return Fail(money);
                    money.iGold = p.Gold;
                    money.iDiamond = p.Diamond;
                    return true;
                case CMD_SELECT_TANK_SC select:
                    {
                        TankInfo tank = p?.Tanks.FirstOrDefault(t => t.iTankID == req.selectTank.iTankID);
                        if (tank == null)
                            return Fail(select);
                        p.CurTank = tank.iTankID;
                        tank.iCurSkin = req.selectTank.iSkinId;
                        tank.iCurShell = req.selectTank.iShellId;
                        select.iTankID = tank.iTankID;
                        select.iSkinId = tank.iCurSkin;
                        select.iShellId = tank.iCurShell;
                        return true;
                    }
                case CMD_CHAT_SC chat:
                    if (p == null || req.csChat == null)
                        return Fail(chat);
                    chat.strContent = req.csChat.strContent;
                    chat.strSendUserUUID = p.UUID;
                    chat.iSendHeadID = p.Profile.iHeadId;
                    chat.iSendName = p.Profile.strName;
                    chat.iSendTimestamp = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    return true;
                case CMD_BUY_SHOPITEM_SC buy:
                    {
                        FenbeNex.ShopItem row = mGame.Shop.FirstOrDefault(r => r.mID == req.buyShopItem.iShopID);
                        if (p == null || row == null || !Pay(p, row.mShopCost))
                            return Fail(buy);
                        if (row.mItemType == (int)enShopItemType.enShopItemType_TANK)
                        {
                            if (!p.Tanks.Any(t => t.iTankID == row.mItemID))
                                p.Tanks.Add(new TankInfo { iTankID = row.mItemID, iLevel = 1, iHealthLv = 1, iCommonAttackLv = 1, iSuperSkillLv = 1 });
                            buy.szAwardList.Add(new AwardUnit { iType = (int)enAwardType.enAwardType_Tank, iId = row.mItemID, iVal = 1 });
                        }
                        else
                        {
                            AddItem(p, row.mItemID, row.mCount);
                            buy.szAwardList.Add(new AwardUnit { iType = (int)enAwardType.enAwardType_Item, iId = row.mItemID, iVal = row.mCount });
                        }
                        buy.iShopID = row.mID;
                        buy.iChestColumn = req.buyShopItem.iChestColumn;
                        buy.updateAssets = Assets(p);
                        return true;
                    }
                case CMD_EXCHANGE_SOMETHING_SC exchange:
                    {
                        Exchange row = mGame.DiamondToGold.FirstOrDefault(r => r.mID == req.csExchangeThing.iReqID);
                        exchange.iCommand = req.csExchangeThing.iCommand;
                        exchange.iReqID = req.csExchangeThing.iReqID;
                        exchange.iGameRule = req.csExchangeThing.iGameRule;
                        if (p == null || row == null || p.Diamond < row.mDiamond)
                            return Fail(exchange);
                        p.Diamond -= row.mDiamond;
                        p.Gold += row.mGold;
                        exchange.assets = Assets(p);
                        return true;
                    }
                case CMD_MAIL_LIST_SC mails:
                    if (p == null)
                        return Fail(mails);
                    mails.mailList.AddRange(p.Mails);
                    return true;
                case CMD_MAIL_READ_SC read:
                    {
                        MailUnit mail = p?.Mails.FirstOrDefault(m => m.strMailUUID == req.csReadMail.strMailUUID);
                        if (mail == null)
                            return Fail(read);
                        mail.bHaveRead = true;
                        return true;
                    }
                case CMD_MAIL_GET_ATTACHMENT_SC take:
                    {
                        MailUnit mail = p?.Mails.FirstOrDefault(m => m.strMailUUID == req.csMailGetAttachment.strMailUUID);
                        if (mail == null)
                            return Fail(take);
                        foreach (AwardUnit award in mail.szAttachment)
                            Award(p, award);
                        take.strMailUUID = mail.strMailUUID;
                        take.szAwardList.AddRange(mail.szAttachment);
                        mail.szAttachment.Clear();
                        mail.bHaveRead = true;
                        return true;
                    }
                case CMD_MAIL_DELETE_SC delete:
                    if (p == null)
                        return true;
                    p.Mails.RemoveAll(m => req.csMailDelete.mailList.Contains(m.strMailUUID));
                    delete.mailList.AddRange(req.csMailDelete.mailList);
                    return true;
                case CMD_MAIL_RED_NOTICE_SC notice:
                    notice.bNeedNotice = p != null && p.Mails.Any(m => !m.bHaveRead);
                    return true;
                case CMD_FOLLOW_SC follow:
                    if (p == null || req.csFollow == null || !mGame.Players.ContainsKey(req.csFollow.strUUID ?? string.Empty))
                        return Fail(follow);
                    p.Follows.Remove(req.csFollow.strUUID);
                    if (req.csFollow.bIsFollow)
                        p.Follows.Add(req.csFollow.strUUID);
                    return true;
                case CMD_QUERY_FOLLOW_SC follows:
                    follows.iType = req.csQueryFollow != null ? req.csQueryFollow.iType : 0;
                    follows.iTotalPage = 1;
                    if (p != null)
                        foreach (string uuid in p.Follows)
                        {
                            Player who = mGame.Players[uuid];
                            follows.szList.Add(new RelationUnit { strUUID = who.UUID, strName = who.Profile.strName, iHeadId = who.Profile.iHeadId, iSex = who.Profile.iSex, accountSegmentInfo = Segment(who) });
                        }
                    return true;
                case CMD_TEAM_CHATHISTORY_QUEUE_SC history:
                    history.szChatHistoryList.AddRange(mGame.ChatHistory);
                    return true;
                case CMD_SAVE_PLAYER_DIY_MAP_SC saveMap:
                    if (p == null || req.csSavePlayerDIYMap == null || req.csSavePlayerDIYMap.stPlayerMap == null)
                        return Fail(saveMap);
                    p.Maps[req.csSavePlayerDIYMap.iIndex] = req.csSavePlayerDIYMap.stPlayerMap;
                    return true;
                case CMD_QUERY_PLAYER_DIY_MAP_SC maps:
                    if (p != null)
                        maps.lstPlayerMap.AddRange(p.Maps.Values);
                    return true;
                case CMD_CREATE_ROOM_SC room:
                    if (p == null)
                        return Fail(room);
                    p.RoomID = mGame.NextRoomID++;
                    mGame.Rooms[p.RoomID] = req.createRoom;
                    room.iRoomID = p.RoomID;
                    room.iPassWD = req.createRoom.iPasswd;
                    room.strRoomName = req.createRoom.strRoomName;
                    room.iRule = req.createRoom.iRule;
                    room.bRequirePassWD = req.createRoom.bRequirePassWD;
                    room.iMapID = req.createRoom.iMap;
                    room.iRoomType = req.createRoom.iRoomType;
                    room.iGameSecondType = req.createRoom.iGameSecondType;
                    room.iGameThirdType = req.createRoom.iGameThirdType;
                    room.ownerData = Member(p, true);
                    return true;
                case CMD_JOIN_ROOM_SC join:
                    {
                        CMD_CREATE_ROOM_CS found;
                        if (p == null || !mGame.Rooms.TryGetValue(req.joinRoom.iRoomID, out found) || (found.bRequirePassWD && found.iPasswd != req.joinRoom.iPassWD))
                            return Fail(join);
                        p.RoomID = req.joinRoom.iRoomID;
                        join.roomInfo = new RoomListItem { iRoomID = p.RoomID, strRoomName = found.strRoomName, iRule = found.iRule, iMapID = found.iMap, iRoomType = found.iRoomType, bRequirePassWD = found.bRequirePassWD };
                        join.szMemberList.Add(Member(p, false));
                        join.iMemberID = 1;
                        join.iGameThirdType = found.iGameThirdType;
                        return true;
                    }
                case CMD_QUIT_ROOM_SC quit:
                    if (p != null && p.RoomID != 0)
                    {
                        mGame.Rooms.Remove(p.RoomID);
                        p.RoomID = 0;
                        quit.bRoomCancel = true;
                    }
                    FinishBattle();
                    return true;
                case CMD_FAST_JOINGAME_SC fast:
                    // Quick play: straight into a battle on the first map.
                    if (p == null)
                        return Fail(fast);
                    JoinBattle(p);
                    return false;
                case CMD_ROOM_START_SC start:
                    if (p == null)
                        return Fail(start);
                    mSend(new SCMessage { iCmd = req.iCmd, scStartRoom = start });
                    JoinBattle(p);
                    return false;
                case CMD_QUERY_SHOP_SC shop:
                    {
                        // A shop tab (enShopTab: tank, skin, shell, equip) lists the Shop rows of its item type.
                        int tab = req.csQueryShop != null ? req.csQueryShop.iType : 0;
                        int[] types = { (int)enShopItemType.enShopItemType_TANK, (int)enShopItemType.enShopItemType_SKIN, (int)enShopItemType.enShopItemType_SHELL, (int)enShopItemType.enShopItemType_ITEM };
                        shop.iType = tab;
                        foreach (FenbeNex.ShopItem row in mGame.Shop)
                            if (tab >= 0 && tab < types.Length && row.mItemType == types[tab])
                                shop.szGoodList.Add(new GoodInfo { iId = row.mID, discount = 1 });
                        return true;
                    }
                case CMD_REQ_ITEMBAG_INFO_SC bag:
                    if (p != null)
                        bag.stRuneItemList.AddRange(p.Runes);
                    return true;
                case CMD_REQ_RUNEPAGE_INFO_SC pages:
                    if (p != null)
                    {
                        pages.stRunePageInfoList.AddRange(p.RunePages);
                        pages.stRuneItemList.AddRange(p.Runes);
                    }
                    return true;
                case CMD_OPEN_CHEST_SC chest:
                    {
                        // One rune per opening, the Rune rows in turn, for the one-open gold cost.
                        int cost = mGame.GlobalInt(enGlobal.KEY_EQUIPZONE_LOONECOST, 0);
                        if (p == null || mGame.Runes.Count == 0 || p.Gold < cost)
                            return Fail(chest);
                        p.Gold -= cost;
                        int runeID = mGame.Runes[(p.NextRuneBagID - 1) % mGame.Runes.Count].mID;
                        p.Runes.Add(new RuneItem { iRuneItemBagID = p.NextRuneBagID++, iRuneItemID = runeID, iRuneItemCount = 1 });
                        chest.stResultList.Add(new OpenChestResult { iRuneItemID = runeID, iRuneItemCount = 1 });
                        return true;
                    }
                case CMD_RUNE_ON_ITEM_SC on:
                    {
                        RuneItem rune = p?.Runes.FirstOrDefault(r => r.iRuneItemBagID == req.csRuneOnItem.iRuneItemBagID && r.iRuneItemCount > 0);
                        RunePageInfo page = p?.RunePages.FirstOrDefault(r => r.iRunePageId == req.csRuneOnItem.iRunePageID);
                        if (rune == null || page == null)
                            return Fail(on);
                        page.stRunePageInfoDetailList.RemoveAll(d => d.iRuneSlotId == req.csRuneOnItem.iRuneSlotID);
                        page.stRunePageInfoDetailList.Add(new RunePageInfoDetail { iRuneSlotId = req.csRuneOnItem.iRuneSlotID, iRuneEquipItemId = rune.iRuneItemID });
                        on.iRuneItemBagID = rune.iRuneItemBagID;
                        on.iRuneSlotID = req.csRuneOnItem.iRuneSlotID;
                        on.iRunePageID = page.iRunePageId;
                        on.iRuneItemID = rune.iRuneItemID;
                        return true;
                    }
                case CMD_RUNE_DOWN_ITEM_SC down:
                    {
                        RunePageInfo page = p?.RunePages.FirstOrDefault(r => r.iRunePageId == req.csRuneDownItem.iRunePageID);
                        if (page == null)
                            return Fail(down);
                        page.stRunePageInfoDetailList.RemoveAll(d => d.iRuneSlotId == req.csRuneDownItem.iRuneSlotID);
                        down.iRuneSlotID = req.csRuneDownItem.iRuneSlotID;
                        down.iRunePageID = page.iRunePageId;
                        return true;
                    }
                case CMD_SELL_RUNEITEM_SC sell:
                    if (p == null)
                        return Fail(sell);
                    foreach (SellRuneItemInfo s in req.csSellRuneItem.stSellRuneItemInfoList)
                    {
                        RuneItem rune = p.Runes.FirstOrDefault(r => r.iRuneItemBagID == s.iItemBagID);
                        if (rune == null)
                            continue;
                        int count = Math.Min(s.iSellCount, rune.iRuneItemCount);
                        rune.iRuneItemCount -= count;
                        p.Gold += count * (mGame.Runes.FirstOrDefault(r => r.mID == rune.iRuneItemID)?.mPrice ?? 0);
                        if (rune.iRuneItemCount <= 0)
                            p.Runes.Remove(rune);
                    }
                    return true;
                case CMD_CREATE_NEW_RUNE_PAGE_SC newPage:
                    if (p == null)
                        return Fail(newPage);
                    p.RunePages.Add(new RunePageInfo { iRunePageId = p.RunePages.Max(r => r.iRunePageId) + 1, strRuneName = req.csCreateNewRunePage.strRunePageName });
                    return true;
                case CMD_CHANGE_RUNE_PAGE_NAME_SC rename:
                    {
                        RunePageInfo page = p?.RunePages.FirstOrDefault(r => r.iRunePageId == req.csChangeRunePageName.iRunePageId);
                        if (page == null)
                            return Fail(rename);
                        page.strRuneName = req.csChangeRunePageName.strNewName;
                        return true;
                    }
                case CMD_QUERY_SIGNIN_SC signIn:
                    signIn.iCurMonth = DateTime.Now.Month;
                    signIn.iFrom = req.csQuerySignin != null ? req.csQuerySignin.iFrom : 0;
                    if (p != null)
                    {
                        signIn.iAccSignIn = p.SignIns;
                        signIn.bCanGetAward = p.LastSignIn.Date != DateTime.Now.Date;
                    }
                    return true;
                case CMD_SIGNIN_GETAWARD_SC signAward:
                    {
                        // Today's award: the SignIn row of this month and the next day in the count.
                        SignInRow row = mGame.SignIn.FirstOrDefault(r => r.mMonth == DateTime.Now.Month && r.mDay == (p != null ? p.SignIns + 1 : 0));
                        if (p == null || row == null || p.LastSignIn.Date == DateTime.Now.Date)
                            return true;
                        p.SignIns++;
                        p.LastSignIn = DateTime.Now;
                        foreach (AwardUnit award in Game.Awards(row.mAward))
                        {
                            Award(p, award);
                            signAward.szAwadList.Add(award);
                        }
                        return true;
                    }
                case CMD_QUERY_SEVEN_DAYAWARD_SC seven:
                    seven.bIsClickQuery = true;
                    seven.bHaveBtn = true;
                    if (p != null)
                    {
                        seven.iHaveLoginDays = p.LoginDays;
                        seven.szHaveGetAwardList.AddRange(p.SevenDayGot);
                    }
                    return true;
                case CMD_SEVEN_DAYAWARD_GETAWARD_SC sevenAward:
                    {
                        int day = req.csSevenDayAwardGet != null ? req.csSevenDayAwardGet.iGetAwardDay : 0;
                        SevenDayRow row = mGame.SevenDayAward.FirstOrDefault(r => r.mDayID == day);
                        if (p == null || row == null || day > p.LoginDays || p.SevenDayGot.Contains(day))
                            return true;
                        p.SevenDayGot.Add(day);
                        foreach (AwardUnit award in Game.Awards(row.mLoginRewared))
                        {
                            Award(p, award);
                            sevenAward.szAwardList.Add(award);
                        }
                        return true;
                    }
                case CMD_NOTIFY_PLAYER_LEVELANDEXP_SC level:
                    if (p != null)
                    {
                        level.iPlayerLevel = p.Level;
                        level.iPlayerExp = p.Exp;
                    }
                    return true;
                case CMD_DAY_TASK_REQ_RED_SC taskRed:
                    taskRed.bRed = p != null && mGame.DayTask.Any(r => p.Battles >= r.mGoal && !p.TasksDone.Contains(r.mID));
                    return true;
                case CMD_PLAYERINFO_ACHIEVEMENT_RED_SC achievementRed:
                    achievementRed.bIsRed = p != null && mGame.Achievement.Any(r => p.Battles >= r.mMaxProgress && !p.AchievementsDone.Contains(r.mAchievementID));
                    return true;
                case CMD_DAY_TASK_REQ_SC tasks:
                    // Daily tasks and achievements count finished battles.
                    if (p != null)
                        foreach (TaskRow row in mGame.DayTask)
                            tasks.stTaskDataList.Add(new DayTaskData { iTaskID = row.mID, iType = row.mType, iCurGoal = Math.Min(p.Battles, row.mGoal), iGetRewardStatus = (int)(p.TasksDone.Contains(row.mID) ? GetRewardStatus.en_GetRewardStatus_AlreadyGetReward : p.Battles >= row.mGoal ? GetRewardStatus.en_GetRewardStatus_CanGetReward : GetRewardStatus.en_GetRewardStatus_NotGetReward) });
                    return true;
                case CMD_DAY_TASK_GET_REWARD_SC taskReward:
                    {
                        TaskRow row = mGame.DayTask.FirstOrDefault(r => r.mID == req.csDayTaskGetReward.iTaskID);
                        taskReward.iTaskID = req.csDayTaskGetReward.iTaskID;
                        if (p == null || row == null || p.Battles < row.mGoal || p.TasksDone.Contains(row.mID))
                            return Fail(taskReward);
                        p.TasksDone.Add(row.mID);
                        foreach (AwardUnit award in Game.Awards(row.mAward))
                            Award(p, award);
                        taskReward.iGetRewardStatus = (int)GetRewardStatus.en_GetRewardStatus_AlreadyGetReward;
                        return true;
                    }
                case CMD_PLAYERINFO_ACHIEVEMENT_SC achievements:
                    if (p != null)
                        foreach (TaskRow row in mGame.Achievement)
                            achievements.szAchievementList.Add(new AchievementItem { iAchievementID = row.mAchievementID, iAchievementItemType = row.mAchievementType, iCurProgress = Math.Min(p.Battles, row.mMaxProgress), bGetReward = p.AchievementsDone.Contains(row.mAchievementID) });
                    return true;
                case CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_SC achievementReward:
                    {
                        TaskRow row = mGame.Achievement.FirstOrDefault(r => r.mAchievementID == req.csPlayerInfoAchievementReceive.iAchievementID);
                        achievementReward.iAchievementID = req.csPlayerInfoAchievementReceive.iAchievementID;
                        if (p == null || row == null || p.Battles < row.mMaxProgress || p.AchievementsDone.Contains(row.mAchievementID))
                            return Fail(achievementReward);
                        p.AchievementsDone.Add(row.mAchievementID);
                        foreach (AwardUnit award in Game.Awards(row.mReward))
                            Award(p, award);
                        achievementReward.iGetRewardCount = 1;
                        return true;
                    }
                case CMD_RANK_SC rank:
                    {
                        // Everyone this server knows, by level and experience.
                        var order = mGame.Players.Values.Where(w => w.HasProfile).OrderByDescending(w => w.Level).ThenByDescending(w => w.Exp).ToList();
                        rank.iRankType = req.csRankCommand != null ? req.csRankCommand.iRankType : 0;
                        rank.iRankStatPeriod = req.csRankCommand != null ? req.csRankCommand.iRankStatPeriod : 0;
                        for (int i = 0; i < order.Count; i++)
                            rank.szRankList.Add(new RankPlayerInfo { strUUID = order[i].UUID, strName = order[i].Profile.strName, iRankPos = i + 1, iHeadID = order[i].Profile.iHeadId, iSex = order[i].Profile.iSex, iRankData = order[i].Exp, sTeamName = order[i].TeamName });
                        rank.iSelfRank = p != null ? order.IndexOf(p) + 1 : 0;
                        return true;
                    }
                case CMD_CREATE_TEAM_SC team:
                    {
                        if (p == null || p.TeamUUID != string.Empty || req.csCreateTeam == null)
                            return Fail(team);
                        var info = new TeamInfo { strTeamUUID = Guid.NewGuid().ToString("N"), strTeamName = req.csCreateTeam.strTeamName, iTeamFlagID = req.csCreateTeam.iTeamFlagID, strTeamNotice = req.csCreateTeam.strTeamNotice, strCreaterUUID = p.UUID, strCreaetName = p.Profile.strName, iTeamLevel = 1, iTeamMaxMemberCount = 20, iTeamType = req.csCreateTeam.iTeamType, iTeamCumNumMin = req.csCreateTeam.iTeamCupNumMin };
                        mGame.Teams[info.strTeamUUID] = info;
                        p.TeamUUID = info.strTeamUUID;
                        p.TeamName = info.strTeamName;
                        team.stTeamInfo = info;
                        return true;
                    }
                case CMD_QUIT_TEAM_SC leave:
                    if (p == null || p.TeamUUID == string.Empty)
                        return Fail(leave);
                    p.TeamUUID = string.Empty;
                    p.TeamName = string.Empty;
                    return true;
                case CMD_TEAM_LOGIN_SC teamLogin:
                    teamLogin.strTeamUUID = p?.TeamUUID ?? string.Empty;
                    teamLogin.strTeamName = p?.TeamName ?? string.Empty;
                    return true;
                // ---- battle (helper battle) ----
                case null when req.iCmd == (int)GAMECMD.CMD_SCENE_LOADFINISH:
                    {
                        // The map is loaded: the fight starts and the player may move (attribute BanMove 0).
                        if (p == null || mRound == null)
                            return false;
                        var att = new CMD_ATT_CHANGE_SC { iHandle = PlayerHandle };
                        att.szChangeList.Add(new AttData { iPropID = (int)enClientAtt.enClientAtt_BanMove, iType = (int)enClientAttType.EN_ATTDATA_INT, iIntValue = 0 });
                        mSend(new SCMessage { iCmd = req.iCmd });
                        mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_ATT_CHANGE, scAttChange = att });
                        return false;
                    }
                case CMD_USE_SKILL_SC skill:
                    {
                        // A shot or skill: shown where the player aimed, with the skill's cooldown.
                        SkillRow row = mGame.Skills.FirstOrDefault(r => r.mID == req.useSkill.iSkillID);
                        if (p == null || mRound == null || row == null)
                            return Fail(skill);
                        p.BattleSkills.Add(row.mID);
                        skill.iHandle = PlayerHandle;
                        skill.iSkillID = row.mID;
                        skill.iCDTime = row.mCDTime;
                        skill.pos = req.useSkill.pos;
                        skill.shootRotation = req.useSkill.shootRotation;
                        return true;
                    }
                case CMD_EMOTION_SC emotion:
                    emotion.entityHandle = PlayerHandle;
                    emotion.iMotionID = req.emotion.iMotionID;
                    return true;
                case CMD_FIGHT_COMMAND_SC command:
                    command.entityHandle = PlayerHandle;
                    command.iCommandId = req.csFightCommand.iCommandId;
                    return true;
                case CMD_SUGGEST_PLAYER_SC suggest:
                    // The players in a battle now, whom one may watch.
                    foreach (Player who in mGame.Players.Values)
                        if (who != p && who.Battle != null)
                            suggest.szPlayerList.Add(new WatchSuggestPlayer { strUUID = who.UUID, strNickName = who.Profile.strName, iSex = who.Profile.iSex, iHeadICon = who.Profile.iHeadId, iGameRule = who.Battle.iRule });
                    return true;
                case CMD_WATCH_PLAYER_SC watch:
                    {
                        // The watcher enters the watched player's battle as a spectator, following its tank.
                        Player who;
                        if (p == null || !mGame.Players.TryGetValue(req.csWatchPlayer.strTargetUUID ?? string.Empty, out who) || who.Battle == null)
                            return Fail(watch);
                        CMD_FAST_JOINGAME_SC join = ProtoBuf.Serializer.DeepClone(who.Battle);
                        join.bSpectator = true;
                        mSend(new SCMessage { iCmd = req.iCmd, scWatchPlayer = watch });
                        mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_FAST_JOINGAME, scFastJoinGame = join });
                        return false;
                    }
                // ---- end battle ----
                case null:
                    if (p != null && req.csTeamChatSend != null)
                    {
                        // Team and world chat: kept for the history query and sent back as the notice.
                        var said = new TeamChatMessage { iChatChannel = req.csTeamChatSend.iChatChannel, strChatSend = req.csTeamChatSend.strChatSend, strSendUserUUID = p.UUID, iSendName = p.Profile.strName, iSendTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                        mGame.ChatHistory.Add(said);
                        mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_TEAM_CHAT_NOTICE, scTeamChatNotice = new CMD_TEAM_CHAT_NOTICE_SC { iChatChannel = said.iChatChannel, strChatSend = said.strChatSend, strSendUserUUID = p.UUID, iSendHeadID = p.Profile.iHeadId, iSendName = p.Profile.strName } });
                        return false;
                    }
                    if (p != null && req.csRoomChatSend != null)
                    {
                        mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_ROOM_CHAT_NOTICE, scRoomChatNotice = new CMD_ROOM_CHAT_NOTICE_SC { iChatChannel = req.csRoomChatSend.iChatChannel, strChatSend = req.csRoomChatSend.strChatSend, strSendUserUUID = p.UUID, iSendHeadID = p.Profile.iHeadId, iSendName = p.Profile.strName } });
                        return false;
                    }
                    // Ping: answered with the same command; anything else without a reply type goes unanswered.
                    return req.iCmd == (int)GAMECMD.CMD_PING;
                default:
                    return true; // the blank reply: success with empty lists
            }
        }

        // The battle: the client is sent into the room's map (or the first Scene row) and gets its
        // result when it quits or the round time (rule table) runs out. No fighting is simulated.
        System.Threading.Timer mRound;
        const int PlayerHandle = 1; // the player's entity handle in its battle
        int mBattleRule; // the battle's rule (RoomGameRule), for its result

        // A raw move batch (after the 0xFFFFFFFF marker: int32 CMD_MOVE, int32 count, count x {float time,
        // int x, int z, int rotation, bool move, bool fire, int shootRotation}, little-endian): the player's
        // position is the last one, each fire flag a shot.
        public void Move(byte[] body)
        {
            var r = new System.IO.BinaryReader(new System.IO.MemoryStream(body, 4, body.Length - 4));
            if (r.ReadInt32() != (int)GAMECMD.CMD_MOVE)
                return;
            lock (mGame)
            {
                Player p = mPlayer;
                for (int n = r.ReadInt32(), i = 0; i < n && p != null; i++)
                {
                    r.ReadSingle();
                    p.BattleX = r.ReadInt32();
                    p.BattleZ = r.ReadInt32();
                    p.BattleRotation = r.ReadInt32();
                    r.ReadBoolean();
                    if (r.ReadBoolean())
                        p.BattleShots++;
                    p.BattleShootRotation = r.ReadInt32();
                }
            }
        }

        void JoinBattle(Player p)
        {
            CMD_CREATE_ROOM_CS room;
            mGame.Rooms.TryGetValue(p.RoomID, out room);
            TankInfo tank = p.Tanks.FirstOrDefault(t => t.iTankID == p.CurTank);
            TankRow row = mGame.TankRows.FirstOrDefault(t => t.mID == p.CurTank);
            p.BattleX = p.BattleZ = p.BattleShots = 0;
            p.BattleSkills.Clear();
            var join = new CMD_FAST_JOINGAME_SC
            {
                iSceneID = room != null && room.iMap != 0 ? room.iMap : 1,
                iRule = room != null ? room.iRule : 1,
                iSecondRule = room != null ? room.iGameSecondType : 0,
                gameScene = new GameScene(),
                playerInfo = new PlayerBase { strUserUUID = p.UUID, strNickName = p.Profile.strName, entityHandle = PlayerHandle, iTankID = p.CurTank, iSkinId = tank != null ? tank.iCurSkin : 0, iBulletId = tank != null ? tank.iCurShell : 0, iHP = row != null ? row.mHp : 1000, iMaxHP = row != null ? row.mHp : 1000, speed = row != null ? row.mSpeed : 4f, iLevel = p.Level, gameLeftTime = mGame.RoundSeconds, pos = new GSProto.PBVector3(), bulletCount = 5, maxBulletCount = 5 },
            };
            if (row != null)
            {
                join.playerInfo.szSkillList.Add(new SkillInfo { iSkillID = row.mAttackSkillID, iCount = 1000 }); // [0] the normal attack, [1] the super skill
                join.playerInfo.szSkillList.Add(new SkillInfo { iSkillID = row.mSkillID, iCount = 1000 });
            }
            mBattleRule = join.iRule;
            p.Battle = join;
            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_FAST_JOINGAME, scFastJoinGame = join });
            mRound = new System.Threading.Timer(_ => { lock (mGame) FinishBattle(); }, null, mGame.RoundSeconds * 1000, System.Threading.Timeout.Infinite);
        }

        void FinishBattle()
        {
            if (mRound == null || mPlayer == null)
                return;
            mRound.Dispose();
            mRound = null;
            Player p = mPlayer;
            p.Battle = null;
            AccountSegment old = Segment(p);
            p.Gold += 50;
            p.Exp += 20;
            p.Battles++;
            // The Exp row of the current level holds the experience that level needs.
            for (ExpRow row; (row = mGame.Exp.FirstOrDefault(r => r.mID == p.Level)) != null && p.Exp >= row.mPlayerExp && mGame.Exp.Any(r => r.mID == p.Level + 1);)
            {
                p.Exp -= row.mPlayerExp;
                p.Level++;
            }
            var result = new PlayerGameResult { iRank = 1, iGameResult = 1, iGetGold = 50, iAddExp = 20, oldSegment = old, segment = Segment(p), iGameRule = mBattleRule, iSelfSide = 1 };
            var finish = new CMD_GAME_FINISH_SC { result = result };
            TankInfo tank = p.Tanks.FirstOrDefault(t => t.iTankID == p.CurTank);
            finish.memberList.Add(new GameMemberList { strUUID = p.UUID, strPlayerName = p.Profile.strName, iHeadID = p.Profile.iHeadId, iSide = result.iSelfSide, iTankID = p.CurTank, iTankSkinId = tank != null ? tank.iCurSkin : 0, iRank = 1 });
            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_GAME_FINISH, scGameResult = finish });
            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_NOTIFY_PLAYER_LEVELANDEXP, scNotifyPlayerLevelAndExp = new CMD_NOTIFY_PLAYER_LEVELANDEXP_SC { iPlayerLevel = p.Level, iPlayerExp = p.Exp } });
        }

        static RoomMember Member(Player p, bool owner)
        {
            TankInfo tank = p.Tanks.FirstOrDefault(t => t.iTankID == p.CurTank);
            return new RoomMember { iMemberID = 1, strName = p.Profile.strName, bOwner = owner, iSide = 1, iTankID = p.CurTank, iTankSkinID = tank != null ? tank.iCurSkin : 0, iTankShellID = tank != null ? tank.iCurShell : 0, segmentInfo = new AccountSegment { iPlayerLevel = p.Level } };
        }

        // A cost "x#currency#price" (enMonetaryUnitType: 1 gold, 2 diamonds).
        static bool Pay(Player p, string cost)
        {
            string[] parts = cost.Split('#');
            int currency, price;
            if (parts.Length < 3 || !int.TryParse(parts[1], out currency) || !int.TryParse(parts[2], out price))
                return false;
            if (currency == (int)enMonetaryUnitType.enMonetaryUnitType_GEM)
            {
                if (p.Diamond < price)
                    return false;
                p.Diamond -= price;
                return true;
            }
            if (p.Gold < price)
                return false;
            p.Gold -= price;
            return true;
        }

        static void AddItem(Player p, int id, int count)
        {
            ItemInfo item = p.Items.FirstOrDefault(i => i.iItemID == id);
            if (item == null)
                p.Items.Add(item = new ItemInfo { iItemID = id });
            item.iCount += count;
        }

        // Prop awards: id 1 gold, 2 diamonds.
        static void Award(Player p, AwardUnit award)
        {
            if (award.iType == (int)enAwardType.enAwardType_Prop && award.iId == 1)
                p.Gold += award.iVal;
            else if (award.iType == (int)enAwardType.enAwardType_Prop && award.iId == 2)
                p.Diamond += award.iVal;
            else if (award.iType == (int)enAwardType.enAwardType_Item)
                AddItem(p, award.iId, award.iVal);
            else if (award.iType == (int)enAwardType.enAwardType_Tank && !p.Tanks.Any(t => t.iTankID == award.iId))
                p.Tanks.Add(new TankInfo { iTankID = award.iId, iLevel = 1, iHealthLv = 1, iCommonAttackLv = 1, iSuperSkillLv = 1 });
        }

        static bool Fail(object reply)
        {
            SetMember(reply, "iResult", 1);
            return true;
        }

        AccountSegment Segment(Player p)
        {
            var s = new AccountSegment { iSegment = 1, iTeamSegment = 1, bFinishGuide = true, iCurSeason = 1, iCurSeasonLeftSec = 30 * 24 * 3600 };
            if (p != null)
            {
                s.iPlayerLevel = p.Level;
                s.iPlayerExp = p.Exp;
                s.strTeamUUID = p.TeamUUID;
                s.strTeamName = p.TeamName;
            }
            return s;
        }

        static AccountAssets Assets(Player p)
        {
            var a = new AccountAssets { iGold = p.Gold, iDiamond = p.Diamond, iCurrentTank = p.CurTank };
            a.szTankList.AddRange(p.Tanks);
            a.szItemList.AddRange(p.Items);
            return a;
        }

        // The SCMessage field that answers req.
        static PropertyInfo ReplyField(CSMessage req)
        {
            var names = new List<string>();
            foreach (PropertyInfo f in typeof(CSMessage).GetProperties())
                if (f.Name != "iCmd" && f.PropertyType.Name.EndsWith("_CS") && f.GetValue(req) != null)
                    names.Add(f.PropertyType.Name.Substring(0, f.PropertyType.Name.Length - 3) + "_SC");
            string cmd = Enum.GetName(typeof(GAMECMD), req.iCmd);
            if (cmd != null)
            {
                names.Add(cmd + "_SC");
                if (cmd.StartsWith("CMD_"))
                    names.Add("CM_" + cmd.Substring(4) + "_SC");
            }
            foreach (string name in names)
                foreach (PropertyInfo f in typeof(SCMessage).GetProperties())
                    if (f.PropertyType.Name == name)
                        return f;
            return null;
        }

        // A new message of type t whose message-typed members are new blank messages too (lists stay empty).
        static object Blank(Type t, int depth)
        {
            object obj = Activator.CreateInstance(t);
            if (depth >= 3)
                return obj;
            foreach (MemberInfo m in t.GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                Type mt = m is PropertyInfo pi && pi.CanWrite ? pi.PropertyType : m is FieldInfo fi ? fi.FieldType : null;
                if (mt == null || !mt.IsClass || mt == typeof(string) || typeof(IEnumerable).IsAssignableFrom(mt) || mt.GetConstructor(Type.EmptyTypes) == null
                    || !mt.IsDefined(typeof(ProtoBuf.ProtoContractAttribute), false))
                    continue;
                object value = Blank(mt, depth + 1);
                if (m is PropertyInfo p2)
                    p2.SetValue(obj, value);
                else
                    ((FieldInfo)m).SetValue(obj, value);
            }
            return obj;
        }

        static void SetMember(object obj, string name, object value)
        {
            PropertyInfo p = obj.GetType().GetProperty(name);
            if (p != null && p.CanWrite)
                p.SetValue(obj, value);
            FieldInfo f = obj.GetType().GetField(name);
            if (f != null)
                f.SetValue(obj, value);
        }
    }
}
