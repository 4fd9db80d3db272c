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
        readonly Action<byte[]> mSendRaw;
        Player mPlayer;

        public Session(Game game, Action<SCMessage> send, Action<byte[]> sendRaw = null)
        {
            mGame = game;
            mSend = send;
            mSendRaw = sendRaw;
        }

        public void Close()
        {
            lock (mGame)
            {
                mRound?.Dispose();
                mRound = null;
                LeaveQueue();
                if (mPlayer != null)
                    mPlayer.Battle = null;
                if (mPlayer != null && mPlayer.Send == mSend)
                    mPlayer.Send = null; // its connection is gone
                LeaveArena(mPlayer);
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
            Player before = mPlayer;
            string assets;
            lock (mGame)
            {
                if (DateTime.Now >= mGame.SeasonEnd)
                    FinishSeason();
                assets = AssetsKey(before);
                send = Answer(req, payload);
            }
            if (send)
                mSend(sc);
            // A change of the player's gold, diamonds, items, tanks or chests is pushed to the client.
            lock (mGame)
                if (before != null && before == mPlayer && assets != AssetsKey(before))
                    mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_PUSH_ASSERT, scPushAsset = new CMD_PUSH_ASSERT_SC { updateAssets = Assets(before) } });
            // Once the role has its profile the player's assets follow, so the hall opens with them.
            if (send && (payload is CM_QUERY_ACCOUNT_PROFILE_SC || payload is CM_SET_ACCOUNT_PROFILE_SC) && mPlayer != null)
                lock (mGame)
                    mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_QUERY_ASSETS, scQueryAssets = new CMD_QUERY_ASSETS_SC { assets = Assets(mPlayer) } });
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
                        // The role's other open connection, if any, is kicked off: this login takes the role over.
                        if (mPlayer.Send != null && mPlayer.Send != mSend)
                            mPlayer.Send(new SCMessage { iCmd = (int)GAMECMD.CMD_KICK_OFF, scKickOff = new CMD_KICK_OFF_SC() });
                        mPlayer.Send = mSend;
                        mPlayer.Session = this;
                        mPlayer.SendRaw = mSendRaw;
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
                    // The guide counts as done (the client goes to the hall) unless the server sends new roles through
                    // it; asking to skip it finishes it.
                    if (p != null && req.csReqIfSkip != null && req.csReqIfSkip.bSkipGuid)
                        p.GuideDone = true;
                    guide.bSkipGuid = !mGame.GuideForNewRoles || p == null || p.GuideDone;
                    guide.bCurGuidFinish = guide.bSkipGuid;
                    guide.iTankID = p != null ? p.CurTank : 0;
                    if (guide.bSkipGuid)
                        return true;
                    mSend(new SCMessage { iCmd = req.iCmd, scReqIfSkipGuid = guide });
                    JoinBattle(p, true);
                    return false;
                case CMD_QUERY_SEGMENT_SC segment:
                    segment.accountInfo = req.querySegment != null ? req.querySegment.accountInfo : null;
                    segment.segmentInfo = Segment(p);
                    return true;
                case CMD_QUERY_CURSTATE_SC state:
                    state.iPlayerState = p != null && p.RoomID != 0 ? (int)PlayerState.enPlayerState_InRoom : p != null && p.CupMatch != string.Empty ? (int)PlayerState.enPlayerState_InChampionship : (int)PlayerState.enPlayerState_Begin;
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
                    {
                        // A private message goes on to the one it is for, when online; the sender gets it back.
                        Player to;
                        if (mGame.Players.TryGetValue(req.csChat.strRecvUUID ?? string.Empty, out to) && to != p)
                            to.Send?.Invoke(new SCMessage { iCmd = req.iCmd, scChat = chat });
                    }
                    return true;
                case CMD_BUY_SHOPITEM_SC buy:
                    {
                        FenbeNex.ShopItem row = mGame.Shop.FirstOrDefault(r => r.mID == req.buyShopItem.iShopID);
                        // A chest in the given slot opens free once unlocked.
                        ChestItem slot = p?.Chests.ElementAtOrDefault(req.buyShopItem.iChestColumn);
                        bool fromSlot = slot != null && row != null && slot.iChestId == row.mID;
                        // A skin or shell belongs to its tank (TankSkin / TankShell mTankID), which must be owned.
                        bool skin = row != null && row.mItemType == (int)enShopItemType.enShopItemType_SKIN;
                        TankRow owner = row == null ? null : (skin ? mGame.TankSkin : mGame.TankShell).FirstOrDefault(r => r.mID == row.mItemID);
                        TankInfo tank = owner != null && p != null ? p.Tanks.FirstOrDefault(t => t.iTankID == owner.mTankID) : null;
                        bool attachment = row != null && (skin || row.mItemType == (int)enShopItemType.enShopItemType_SHELL);
                        // A hero row (type tank) of more than one is that hero's chips; the hero must be owned.
                        bool chips = row != null && row.mItemType == (int)enShopItemType.enShopItemType_TANK && row.mCount > 1;
                        int newTank = 0;
                        // The free chest comes back its unlock time after it was taken.
                        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                        if (row != null && row.mID == (int)enWildShopItemType.enWildShopItemType_FreeChest)
                        {
                            if (p == null || now < p.FreeChestAt)
                                return Fail(buy);
                            p.FreeChestAt = now + row.mUnLockTime;
                        }
                        if (p == null || row == null || (attachment && tank == null) || (chips && !p.Tanks.Any(t => t.iTankID == row.mItemID)) || !(fromSlot && slot.iChestStartTime > 0 && slot.iChestStartTime + slot.iTimeToOpen <= now) && !Pay(p, fromSlot ? SlotPrice(slot, now) : row.mShopCost))
                            return Fail(buy);
                        if (row.mItemType == (int)enWildShopItemType.enWildShopItemType_SequenceChest || row.mItemType >= (int)enWildShopItemType.enWildShopItemType_NORMALCHEST && row.mItemType <= (int)enWildShopItemType.enWildShopItemType_BLUECHEST)
                        {
                            // A chest gives the gold of its detail's first field and leaves its slot empty.
                            var gold = new AwardUnit { iType = (int)enAwardType.enAwardType_Prop, iId = 1, iVal = int.Parse(row.mChestDetail.Split('#')[0]) };
                            Award(p, gold);
                            buy.szAwardList.Add(gold);
                            if (fromSlot && slot.iType == 1)
                                p.Medals = Math.Max(0, p.Medals - slot.iMedalToOpen); // the medals it held (the diamonds paid the rest)
                            else if (fromSlot)
                            {
                                slot.iChestId = -1;
                                slot.iChestStartTime = 0;
                                slot.iChestLeftSec = -1;
                            }
                        }
                        else if (chips)
                            p.Tanks.First(t => t.iTankID == row.mItemID).iChip += row.mCount;
                        else if (row.mItemType == (int)enShopItemType.enShopItemType_TANK)
                        {
                            if (!p.Tanks.Any(t => t.iTankID == row.mItemID))
                            {
                                p.Tanks.Add(mGame.NewTank(row.mItemID));
                                newTank = row.mItemID;
                            }
                            buy.szAwardList.Add(new AwardUnit { iType = (int)enAwardType.enAwardType_Tank, iId = row.mItemID, iVal = 1 });
                        }
                        else if (attachment)
                        {
                            (skin ? tank.szSkinList : tank.szShellList).Add(row.mItemID);
                            buy.szAwardList.Add(new AwardUnit { iType = (int)enAwardType.enAwardType_Item, iId = row.mItemID, iVal = 1 });
                        }
                        else
                        {
                            AddItem(p, row.mItemID, row.mCount);
                            buy.szAwardList.Add(new AwardUnit { iType = (int)enAwardType.enAwardType_Item, iId = row.mItemID, iVal = row.mCount });
                        }
                        buy.iShopID = row.mID;
                        buy.iChestColumn = req.buyShopItem.iChestColumn;
                        buy.updateAssets = Assets(p);
                        if (newTank == 0)
                            return true;
                        // A new tank is announced after the reply (the hero unlock screen).
                        mSend(new SCMessage { iCmd = req.iCmd, scBuyShopItem = buy });
                        mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_NOTIFY_TANKUNLOCK, scNotifyTankunlock = new CMD_NOTIFY_TANKUNLOCK_SC { iTankID = newTank } });
                        return false;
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
                        foreach (Player who in Relations(p, (RelationType)follows.iType))
                        {
                            follows.szList.Add(new RelationUnit { strUUID = who.UUID, strName = who.Profile.strName, iHeadId = who.Profile.iHeadId, iSex = who.Profile.iSex, accountSegmentInfo = Segment(who) });
                        }
                    // The count of each list, in the order follows, followers, mutual, rivals.
                    foreach (RelationType type in new[] { RelationType.en_RelationType_Follow, RelationType.en_RelationType_Follower, RelationType.en_RelationType_MutualFollowing, RelationType.en_RelationType_Rival })
                        follows.szNavList.Add(new NavUnit { iType = (int)type, iNum = p != null ? Relations(p, type).Count() : 0 });
                    return true;
                case CMD_TEAM_CHATHISTORY_QUEUE_SC history:
                    history.szChatHistoryList.AddRange(mGame.ChatHistory.Where(c => p != null && mGame.ChatTeams[c] == p.TeamUUID)); // the asker's own clan
                    return true;
                case CMD_SAVE_PLAYER_DIY_MAP_SC saveMap:
                    if (p == null || req.csSavePlayerDIYMap == null || req.csSavePlayerDIYMap.stPlayerMap == null)
                        return Fail(saveMap);
                    // Each game rule (DIY championship, commander) keeps its own maps.
                    p.Maps[req.csSavePlayerDIYMap.stPlayerMap.iGameRule * 100 + req.csSavePlayerDIYMap.iIndex] = req.csSavePlayerDIYMap.stPlayerMap;
                    return true;
                case CMD_QUERY_PLAYER_DIY_MAP_SC maps:
                    maps.iGameRule = req.csQueryPlayerDIYMap != null ? req.csQueryPlayerDIYMap.iGameRule : 0;
                    if (p != null)
                    {
                        maps.lstPlayerMap.AddRange(p.Maps.Values.Where(m => m.iGameRule == maps.iGameRule));
                        maps.lstBlockCapacity.AddRange(Blocks(p, maps.iGameRule).Select(b => new stBlockCapacity { iBlockID = b.Key, iMaxCount = b.Value, iGameRule = maps.iGameRule }));
                        stUpgradeItem running;
                        maps.upgradingItem = p.Upgrades.TryGetValue(maps.iGameRule, out running) ? Upgrading(running) : null;
                    }
                    return true;
                // A building's upgrade: command 1 starts it (paying what its BuildingLvUp row names: "|" parts for the DIY
                // championship and the commander map, item 9 iron and 10 source), 2 cancels it, 3 moves it.
                case CMD_UPGRADE_PLAYER_DIY_MAP_SC upgrade:
                    {
                        CMD_UPGRADE_PLAYER_DIY_MAP_CS up = req.csUpgradePlayerDiyMap;
                        if (p == null || up == null)
                            return Fail(upgrade);
                        upgrade.iComand = up.iComand;
                        upgrade.iBlockID = up.iBlockID;
                        upgrade.iGameRule = up.iGameRule;
                        upgrade.posX = up.posX;
                        upgrade.posY = up.posY;
                        stUpgradeItem running;
                        p.Upgrades.TryGetValue(up.iGameRule, out running);
                        FenbeNex.BuildingLvUpItem row = Building(up.iBlockID);
                        if (up.iComand == 1)
                        {
                            if (running != null)
                            {
                                upgrade.iResult = (int)EERROR_CODE.EC_CrystalIsUngrading; // one upgrade at a time
                                return true;
                            }
                            if (row == null || row.mNextBuildingId == 0)
                                return Fail(upgrade);
                            List<AwardUnit> cost = Game.Awards(Part(row.mBuildingLvUpNeed, up.iGameRule));
                            int iron = cost.Where(c => c.iId == 9).Sum(c => c.iVal), source = cost.Where(c => c.iId == 10).Sum(c => c.iVal);
                            if (p.Iron < iron || p.Source < source)
                                return Refuse(upgrade, 78); // KEY_EN_ERRORCODE_DIYMAP_NOTENOUGH_COST
                            p.Iron -= iron;
                            p.Source -= source;
                            upgrade.iTotalTime = upgrade.iLeftTime = int.Parse(Part(row.mBuildingLvUpTime, up.iGameRule));
                            p.Upgrades[up.iGameRule] = new stUpgradeItem { iBlockID = up.iBlockID, iGameRule = up.iGameRule, posX = up.posX, posY = up.posY, iTotalTime = upgrade.iTotalTime, iBeginTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                        }
                        else if (running == null)
                            return Fail(upgrade);
                        else if (up.iComand == 2)
                            p.Upgrades.Remove(up.iGameRule);
                        else
                        {
                            running.posX = up.posX;
                            running.posY = up.posY;
                        }
                        if (!string.IsNullOrEmpty(up.strMap))
                            p.Maps[up.iGameRule * 100] = new stPlayerDIYMap { iGameRule = up.iGameRule, strMap = up.strMap };
                        return true;
                    }
                // The upgrade's end: when its time is up (finish type 0) or at once for a diamond a Global
                // KEY_DIAMOND_BUILDINGTIME seconds left (type 1). The building becomes its next level on the map, and the
                // blocks its level unlocks (mNextUnlockBuilding "id#count") are added.
                case CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_SC done:
                    {
                        CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_CS end = req.csNotifyUngradingitemPlayerDiyMap;
                        stUpgradeItem running = null;
                        if (p == null || end == null || !p.Upgrades.TryGetValue(end.iGameRule, out running))
                        {
                            done.upgradingItem = new stUpgradeItem { iGameRule = end != null ? end.iGameRule : 0, iBlockID = end != null ? end.iBlockID : 0 };
                            return Fail(done);
                        }
                        done.upgradingItem = Upgrading(running);
                        int left = done.upgradingItem.iLeftTime, price = (left + mGame.GlobalInt(enGlobal.KEY_DIAMOND_BUILDINGTIME, 1) - 1) / Math.Max(1, mGame.GlobalInt(enGlobal.KEY_DIAMOND_BUILDINGTIME, 1));
                        if (end.iFinishType == 0 ? left > 0 : p.Diamond < price)
                            return end.iFinishType == 0 ? Fail(done) : Refuse(done, 62); // KEY_ERRORCODE_NOENGOUGHDIAMOND
                        if (end.iFinishType == 1)
                            p.Diamond -= price;
                        p.Upgrades.Remove(end.iGameRule);
                        FenbeNex.BuildingLvUpItem row = Building(running.iBlockID);
                        Dictionary<int, int> blocks = Blocks(p, end.iGameRule);
                        blocks[running.iBlockID] = Math.Max(0, blocks.GetValueOrDefault(running.iBlockID) - 1);
                        blocks[row.mNextBuildingId] = blocks.GetValueOrDefault(row.mNextBuildingId) + 1;
                        string[] unlocked = Part(row.mNextUnlockBuilding, end.iGameRule).Split(new[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i + 1 < unlocked.Length; i += 2)
                        {
                            var block = new stBlockCapacity { iBlockID = int.Parse(unlocked[i]), iMaxCount = int.Parse(unlocked[i + 1]), iGameRule = end.iGameRule };
                            blocks[block.iBlockID] = blocks.GetValueOrDefault(block.iBlockID) + block.iMaxCount;
                            done.lstGetNewBlock.Add(block);
                        }
                        List<List<string>> map = TileMap.DecodeStringToMapInfo(!string.IsNullOrEmpty(end.strMap) ? end.strMap : p.Maps.TryGetValue(end.iGameRule * 100, out stPlayerDIYMap saved) ? saved.strMap : string.Empty);
                        if (running.posY < map.Count && running.posX < map[running.posY].Count)
                            map[running.posY][running.posX] = row.mNextBuildingId.ToString();
                        p.Maps[end.iGameRule * 100] = new stPlayerDIYMap { iGameRule = end.iGameRule, strMap = TileMap.EncodeMapInfoToString(map) };
                        return true;
                    }
                case CMD_CREATE_ROOM_SC room:
                    if (p == null)
                        return Fail(room);
                    p.RoomID = mGame.NextRoomID++;
                    p.MemberID = 1;
                    p.Side = 1;
                    mGame.Rooms[p.RoomID] = req.createRoom;
                    Server.Log.WriteLine("GameServer: room " + p.RoomID + " made (its link: <zone>&" + p.RoomID + "[&<password>])");
                    room.iRoomID = p.RoomID;
                    room.iPassWD = req.createRoom.iPasswd;
                    room.strRoomName = req.createRoom.strRoomName;
                    room.iRule = req.createRoom.iRule;
                    room.bRequirePassWD = req.createRoom.bRequirePassWD;
                    room.iMapID = req.createRoom.iMap;
                    room.iRoomType = req.createRoom.iRoomType;
                    room.iGameSecondType = req.createRoom.iGameSecondType;
                    // A room made without a third type (no matching) is one the owner invites others into.
                    if (req.createRoom.iGameThirdType == 0)
                        req.createRoom.iGameThirdType = (int)RoomGameThirdType.RoomGameThirdType_InvitationRoom;
                    room.iGameThirdType = req.createRoom.iGameThirdType;
                    room.ownerData = Member(p, true);
                    return true;
                case CMD_JOIN_ROOM_SC join:
                    {
                        CMD_CREATE_ROOM_CS found;
                        if (p == null)
                            return Fail(join);
                        // A room that is not there, or a wrong password, is refused with the error the client shows.
                        if (!mGame.Rooms.TryGetValue(req.joinRoom.iRoomID, out found))
                            return Refuse(join, ErrorCode.en_ErrorCode_RoomNotExist);
                        if (found.bRequirePassWD && found.iPasswd != req.joinRoom.iPassWD)
                            return Refuse(join, ErrorCode.en_ErrorCode_RoomPassWDError);
                        // A member asking again (the client follows a room link at each state query) keeps its place.
                        bool again = p.RoomID == req.joinRoom.iRoomID;
                        List<Player> members = mGame.Players.Values.Where(o => o != p && o.RoomID == req.joinRoom.iRoomID).ToList();
                        if (!again)
                        {
                            p.RoomID = req.joinRoom.iRoomID;
                            p.MemberID = members.Count == 0 ? 1 : members.Max(o => o.MemberID) + 1;
                            p.Side = members.Count(o => o.Side == 0) < members.Count(o => o.Side == 1) ? 0 : 1;
                        }
                        join.roomInfo = new RoomListItem { iRoomID = p.RoomID, strRoomName = found.strRoomName, iRule = found.iRule, iMapID = found.iMap, iRoomType = found.iRoomType, bRequirePassWD = found.bRequirePassWD };
                        foreach (Player o in members)
                            join.szMemberList.Add(Member(o, o.MemberID == 1));
                        join.szMemberList.Add(Member(p, p.MemberID == 1));
                        join.iMemberID = p.MemberID;
                        if (!again)
                            ToRoom(p, new SCMessage { iCmd = (int)GAMECMD.CMD_ROOM_OTHERJOIN, scRoomOtherJoin = new CMD_ROOM_OTHERJOIN_SC { newMember = Member(p, false) } });
                        join.iGameThirdType = found.iGameThirdType;
                        return true;
                    }
                case CMD_QUIT_ROOM_SC when req.iCmd == (int)GAMECMD.CMD_QUIT_TEAMQUEUE: // leaving the queue, sent with the room's quit payload
                    mSend(new SCMessage { iCmd = req.iCmd, scQuitTeamQueue = new CMD_QUIT_TEAMQUEUE_SC { iResult = LeaveQueue() ? 0 : 1 } });
                    return false;
                case CMD_QUIT_ROOM_SC quit:
                    if (p != null && p.RoomID != 0)
                    {
                        // The owner leaving closes the room for all; another member just leaves it.
                        quit.iQuitMemberID = p.MemberID;
                        quit.bRoomCancel = p.MemberID == 1;
                        ToRoom(p, new SCMessage { iCmd = req.iCmd, scQuitRoom = quit });
                        int id = p.RoomID;
                        foreach (Player o in mGame.Players.Values.Where(o => o == p || (quit.bRoomCancel && o.RoomID == id)))
                            o.RoomID = 0;
                        if (quit.bRoomCancel)
                            mGame.Rooms.Remove(id);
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
                    {
                        if (p == null)
                            return Fail(start);
                        mSend(new SCMessage { iCmd = req.iCmd, scStartRoom = start });
                        CMD_CREATE_ROOM_CS made;
                        // A matching room (the battle button's, third type 1) queues its player for the rule; a training one,
                        // and one on the player's own DIY map, is matched with the stand-in's robots.
                        if (mGame.Rooms.TryGetValue(p.RoomID, out made) && made.iGameThirdType == (int)RoomGameThirdType.RoomGameThirdType_SingleRoom)
                        {
                            Queue(made.iRule, made.iGameSecondType == (int)GameSecondType.GameSecondType_Training || made.iGameSecondType == (int)GameSecondType.GameSecondType_TeamTraining || made.iRule == (int)RoomGameRule.enRoomGameRule_DIYChampionship);
                            return false;
                        }
                        // Otherwise every member of the room goes into the battle.
                        foreach (Player member in mGame.Players.Values.Where(o => o == p || (p.RoomID != 0 && o.RoomID == p.RoomID)).ToList())
                            if (member.Session != null)
                                member.Session.JoinBattle(member);
                        return false;
                    }
                // The matchmaking queues: a player waits for the rule's other player; leaving is answered.
                case CMD_TEAM_QUEUE_SC teamQueue:
                    {
                        CMD_CREATE_ROOM_CS made;
                        if (p == null)
                            return Fail(teamQueue);
                        Queue(mGame.Rooms.TryGetValue(p.RoomID, out made) ? made.iRule : (int)RoomGameRule.enRoomGameRule_Team, false);
                        return false;
                    }
                case CMD_ONEPKONE_QUEUE_SC onePkOne:
                    if (p == null)
                        return Fail(onePkOne);
                    Queue((int)RoomGameRule.enRoomGameRule_OnePKOne, false);
                    return false;
                case CMD_MISC_QUEUE_SC misc:
                    if (p == null)
                        return Fail(misc);
                    Queue((int)RoomGameRule.enRoomGameRule_Misc, false);
                    return false;
                case CMD_QUIT_TEAMQUEUE_SC quitTeam:
                    quitTeam.iResult = LeaveQueue() ? 0 : 1;
                    return true;
                case CMD_ONEPKONE_QUITQUEUE_SC quitOnePkOne:
                    quitOnePkOne.iResult = LeaveQueue() ? 0 : 1;
                    return true;
                case CMD_MISC_QUIT_QUEUE_SC quitMisc:
                    quitMisc.iResult = LeaveQueue() ? 0 : 1;
                    return true;
                case CMD_QUERY_SHOP_SC shop:
                    {
                        // A shop tab (enShopTab: tank, skin, shell, equip) lists the Shop rows of its item type.
                        int tab = req.csQueryShop != null ? req.csQueryShop.iType : 0;
                        int[] types = { (int)enShopItemType.enShopItemType_TANK, (int)enShopItemType.enShopItemType_SKIN, (int)enShopItemType.enShopItemType_SHELL, (int)enShopItemType.enShopItemType_ITEM };
                        shop.iType = tab;
                        // A hero row (type tank) of more than one is that hero's chips, sold in the daily shop instead.
                        foreach (FenbeNex.ShopItem row in mGame.Shop)
                            if (tab >= 0 && tab < types.Length && row.mItemType == types[tab] && !(tab == 0 && row.mCount > 1))
                                shop.szGoodList.Add(new GoodInfo { iId = row.mID, discount = 1 });
                        return true;
                    }
                case CMD_QUERY_EVERYDAY_SHOP_SC everyday:
                    // The day's hero offers: the hero rows of more than one (chips), until midnight.
                    foreach (FenbeNex.ShopItem row in mGame.Shop)
                        if (row.mItemType == (int)enShopItemType.enShopItemType_TANK && row.mCount > 1)
                            everyday.szShopList.Add(new GSProto.ShopItem { iProductID = row.mID });
                    everyday.iShopLeftTime = (int)(DateTime.Today.AddDays(1) - DateTime.Now).TotalSeconds;
                    return true;
                case CMD_REQ_ITEMBAG_INFO_SC bag:
                    bag.iSource = req.csReqItemBagInfo != null ? req.csReqItemBagInfo.iSource : 0; // 1 opens the rune bag
                    if (p != null)
                        bag.stRuneItemList.AddRange(p.Runes);
                    return true;
                case CMD_REQ_RUNEPAGE_INFO_SC pages:
                    if (p != null)
                    {
                        // A slot is open on a page when it has an entry (rune 0: empty); slots up to the player's level
                        // (RuneSlot mLimitLevel) open by themselves.
                        foreach (RunePageInfo page in p.RunePages)
                            foreach (RuneSlotRow slot in mGame.RuneSlot.Where(r => r.mLimitLevel <= p.Level && !page.stRunePageInfoDetailList.Any(d => d.iRuneSlotId == r.mID)))
                                page.stRunePageInfoDetailList.Add(new RunePageInfoDetail { iRuneSlotId = slot.mID });
                        pages.stRunePageInfoList.AddRange(p.RunePages);
                        pages.stRuneItemList.AddRange(p.Runes);
                    }
                    return true;
                case CMD_OPEN_CHEST_SC chest:
                    {
                        // Runes are drawn from the Rune rows in turn. One draw (type 1) costs LOONECOST gold, or nothing while
                        // the day's free draws (GOLDDAILYFREECOUNT) last; type 2 draws LOSOMECOST / LOONECOST runes for LOSOMECOST.
                        int one = mGame.GlobalInt(enGlobal.KEY_EQUIPZONE_LOONECOST, 0);
                        bool some = req.csOpenChest != null && req.csOpenChest.iOpenType == 2;
                        bool free = !some && FreeDrawsLeft(p) > 0;
                        int cost = free ? 0 : some ? mGame.GlobalInt(enGlobal.KEY_EQUIPZONE_LOSOMECOST, 0) : one;
                        if (p == null || mGame.Runes.Count == 0 || p.Gold < cost)
                            return Fail(chest);
                        p.Gold -= cost;
                        if (free)
                        {
                            p.FreeDrawDay = DateTime.Now.Date;
                            p.FreeDraws++;
                        }
                        for (int n = some && one > 0 ? cost / one : 1; n > 0; n--)
                        {
                            // A rune already owned is one more of its bag entry (the client counts a rune by its entry).
                            int runeID = mGame.Runes[p.RuneDraws++ % mGame.Runes.Count].mID;
                            RuneItem owned = p.Runes.FirstOrDefault(r => r.iRuneItemID == runeID);
                            if (owned != null)
                                owned.iRuneItemCount++;
                            else
                                p.Runes.Add(new RuneItem { iRuneItemBagID = p.NextRuneBagID++, iRuneItemID = runeID, iRuneItemCount = 1 });
                            chest.stResultList.Add(new OpenChestResult { iRuneItemID = runeID, iRuneItemCount = 1 });
                        }
                        return true;
                    }
                case CMD_OPEN_CHEST_DETAIL_SC chestDetail:
                    chestDetail.iGoldLeftFreeCount = FreeDrawsLeft(p);
                    chestDetail.iGoldRemainCount = chestDetail.iGoldLeftFreeCount;
                    return true;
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
                        foreach (RunePageInfoDetail d in page.stRunePageInfoDetailList.Where(d => d.iRuneSlotId == req.csRuneDownItem.iRuneSlotID))
                            d.iRuneEquipItemId = 0; // the slot stays open
                        down.iRuneSlotID = req.csRuneDownItem.iRuneSlotID;
                        down.iRunePageID = page.iRunePageId;
                        return true;
                    }
                case CMD_ONEKEY_RUNE_DOWN_ITEM_SC allDown:
                    {
                        RunePageInfo page = p?.RunePages.FirstOrDefault(r => r.iRunePageId == req.csOneKeyRuneDownItem.iRunePageId);
                        if (page == null)
                            return Fail(allDown);
                        foreach (RunePageInfoDetail d in page.stRunePageInfoDetailList)
                            d.iRuneEquipItemId = 0;
                        return true;
                    }
                case CMD_OPEN_RUNE_SLOT_SC openSlot:
                    {
                        // Opening a slot early costs KEY_RUNESLOTCOSTVAR1 + (its limit level - the player's level) * KEY_RUNESLOTCOSTVAR2 diamonds.
                        RunePageInfo page = p?.RunePages.FirstOrDefault(r => r.iRunePageId == req.csOpenRuneSlot.iRunePageId);
                        RuneSlotRow slot = mGame.RuneSlot.FirstOrDefault(r => r.mID == req.csOpenRuneSlot.iRuneSlotId);
                        int cost = slot != null && p != null ? mGame.GlobalInt(enGlobal.KEY_RUNESLOTCOSTVAR1, 0) + (slot.mLimitLevel - p.Level) * mGame.GlobalInt(enGlobal.KEY_RUNESLOTCOSTVAR2, 0) : 0;
                        openSlot.iRuneSlotId = req.csOpenRuneSlot.iRuneSlotId;
                        openSlot.iRunePageId = req.csOpenRuneSlot.iRunePageId;
                        if (page == null || slot == null || page.stRunePageInfoDetailList.Any(d => d.iRuneSlotId == slot.mID) || p.Diamond < cost)
                            return Fail(openSlot);
                        p.Diamond -= cost;
                        page.stRunePageInfoDetailList.Add(new RunePageInfoDetail { iRuneSlotId = slot.mID });
                        return true;
                    }
                case CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_SC briefs:
                    if (p != null)
                    {
                        foreach (RunePageInfo page in p.RunePages)
                            briefs.stRunePageBriefList.Add(new RunePageBriefInfo { iRunePageId = page.iRunePageId, strRunePageName = page.strRuneName });
                        briefs.iCurUseRunePageId = p.CurRunePage;
                    }
                    return true;
                case CMD_USE_RUNEPAGE_IN_ROOM_SC usePage:
                    if (p == null || !p.RunePages.Any(r => r.iRunePageId == req.csUserRunePageInRoom.iRunePageId))
                        return Fail(usePage);
                    p.CurRunePage = req.csUserRunePageInRoom.iRunePageId;
                    return true;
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
                    {
                        // The next page costs the diamonds at its index in the cost list (KEY_RUNAPAGECOSTLIST).
                        string[] costs = mGame.Global.TryGetValue((int)enGlobal.KEY_RUNAPAGECOSTLIST, out string list) ? list.Split('#') : new string[0];
                        if (p == null || p.RunePages.Count >= costs.Length || p.Diamond < int.Parse(costs[p.RunePages.Count]))
                            return Fail(newPage);
                        p.Diamond -= int.Parse(costs[p.RunePages.Count]);
                    }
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
                        // A refused sign-in gets no reply: the client counts any reply as one more sign-in.
                        if (p == null || row == null || p.LastSignIn.Date == DateTime.Now.Date)
                            return false;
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
                    achievementRed.iAchievementItemType = req.csPlayerInfoAchievementRed != null ? req.csPlayerInfoAchievementRed.iAchievementItemType : 0;
                    achievementRed.bIsRed = p != null && mGame.Achievement.Any(r => r.mAchievementType == achievementRed.iAchievementItemType && p.Battles >= r.mMaxProgress && !p.AchievementsDone.Contains(r.mAchievementID));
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
                    // The rows of the asked type (enAchievementItemType: the achievement tab, the level line, ...).
                    // A query without its payload (the day-task tab sends one) asks for no type: no rows.
                    achievements.iAchievementItemType = req.csPlayerInfoAchievement != null ? req.csPlayerInfoAchievement.iAchievementItemType : 0;
                    if (p != null && req.csPlayerInfoAchievement != null)
                        foreach (TaskRow row in mGame.Achievement.Where(r => r.mAchievementType == achievements.iAchievementItemType))
                            achievements.szAchievementList.Add(new AchievementItem { iAchievementID = row.mAchievementID, iAchievementItemType = row.mAchievementType, iCurProgress = Math.Min(Progress(p, row), row.mMaxProgress), bGetReward = p.AchievementsDone.Contains(row.mAchievementID) });
                    return true;
                case CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_SC achievementReward:
                    {
                        TaskRow row = mGame.Achievement.FirstOrDefault(r => r.mAchievementID == req.csPlayerInfoAchievementReceive.iAchievementID);
                        achievementReward.iAchievementID = req.csPlayerInfoAchievementReceive.iAchievementID;
                        if (p == null || row == null || Progress(p, row) < row.mMaxProgress || p.AchievementsDone.Contains(row.mAchievementID))
                            return Fail(achievementReward);
                        p.AchievementsDone.Add(row.mAchievementID);
                        foreach (AwardUnit award in Game.Awards(row.mReward))
                            Award(p, award);
                        achievementReward.iGetRewardCount = 1;
                        return true;
                    }
                case CMD_RANK_SC rank:
                    {
                        rank.iRankType = req.csRankCommand != null ? req.csRankCommand.iRankType : 0;
                        rank.iRankStatPeriod = req.csRankCommand != null ? req.csRankCommand.iRankStatPeriod : 0;
                        rank.iHeroId = req.csRankCommand != null ? req.csRankCommand.iHeroId : 0;
                        if (rank.iRankType == (int)RankType.enRankType_FightTeam)
                        {
                            // The clans, by their members' season points.
                            var clans = mGame.Teams.Values.OrderByDescending(t => Members(t.strTeamUUID).Sum(m => m.SeasonPoints)).ToList();
                            for (int i = 0; i < clans.Count; i++)
                                rank.szRankList.Add(new RankPlayerInfo { sFightTeamUUID = clans[i].strTeamUUID, sTeamName = clans[i].strTeamName, strName = clans[i].strTeamName, iTeamFlagID = clans[i].iTeamFlagID, iRankPos = i + 1, iNowMemberNum = Members(clans[i].strTeamUUID).Count(), iMaxMemberNum = clans[i].iTeamMaxMemberCount, iRankData = Members(clans[i].strTeamUUID).Sum(m => m.SeasonPoints) });
                            rank.iSelfRank = p != null ? clans.FindIndex(t => t.strTeamUUID == p.TeamUUID) + 1 : 0;
                            return true;
                        }
                        // Everyone this server knows, by what the list's type names (followers, season points, a numerical
                        // activity's score), then by level and experience.
                        var order = mGame.Players.Values.Where(w => w.HasProfile).OrderByDescending(w => RankScore(w, rank.iRankType)).ThenByDescending(w => w.Level).ThenByDescending(w => w.Exp).ToList();
                        for (int i = 0; i < order.Count; i++)
                        {
                            AccountSegment tier = Segment(order[i]);
                            int data = rank.iRankType == (int)RankType.enRankType_Segment ? tier.iSegment : rank.iRankType == (int)RankType.enRankType_TeamSegment ? tier.iTeamSegment : RankScore(order[i], rank.iRankType);
                            rank.szRankList.Add(new RankPlayerInfo { strUUID = order[i].UUID, strName = order[i].Profile.strName, iRankPos = i + 1, iHeadID = order[i].Profile.iHeadId, iSex = order[i].Profile.iSex, iRankData = data, iValiant = order[i].SeasonPoints, sTeamName = order[i].TeamName, sFightTeamUUID = order[i].TeamUUID });
                        }
                        rank.iSelfRank = p != null ? order.IndexOf(p) + 1 : 0;
                        return true;
                    }
                // Numerical activities (the New tab): one for each Model_Event row (a tank's row by its tank); reaching the
                // row's score once gives its participation reward.
                case CMD_QUERY_RANKNUMBERICAL_SC activities:
                    foreach (FenbeNex.Model_EventItem row in mGame.ModelEvent)
                        activities.lstRankType.Add(row.mType == 1 ? new curRankNumbericalInfo { iRankType = (int)RankType.RankType_Card_Number, iHeroID = row.mID } : new curRankNumbericalInfo { iRankType = row.mID });
                    return true;
                case CMD_QUERY_RANKNUMBERICAL_REWARD_SC rewardState:
                    rewardState.iRankType = req.csQueryRanknumbericalReward.iRankType;
                    if (ActivityReward(p, rewardState.iRankType) == null)
                        return Fail(rewardState);
                    return true;
                case CMD_RECEIVE_RANKNUMBERICAL_REWARD_SC rankReward:
                    {
                        FenbeNex.Model_EventItem row = ActivityReward(p, req.csReceiveRanknumbericalReward.iRankType);
                        rankReward.iRankType = req.csReceiveRanknumbericalReward.iRankType;
                        if (row == null)
                            return Fail(rankReward);
                        p.RankRewardsTaken.Add(row.mID);
                        foreach (AwardUnit award in Game.Awards(row.mParticipateReward))
                        {
                            Award(p, award);
                            rankReward.szAwardList.Add(award);
                        }
                        return true;
                    }
                // Economy (shop, chests, welfare, CDKeys).
                case CMD_CHEST_COUNTDOWN_SC countdown:
                    {
                        ChestItem slot = p?.Chests.ElementAtOrDefault(req.csChestCountdown.iChestColumn);
                        if (slot == null || slot.iChestId != req.csChestCountdown.iChestID || slot.iChestStartTime > 0 || p.Chests.Any(c => c.iChestStartTime > 0 && c.iChestLeftSec > 0))
                            return Fail(countdown);
                        slot.iChestStartTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                        slot.iChestLeftSec = slot.iTimeToOpen;
                        return true;
                    }
                // Tanks: ammo refill and hero property upgrade.
                case CMD_FILL_BULLET_SC fill:
                    {
                        // The tank's skill item (Tank mSkillItem) is filled up to 100 at the item's gold price each.
                        TankQualityRow row = p != null && p.Tanks.Any(t => t.iTankID == req.fillTank.iTankID) ? mGame.Tank.FirstOrDefault(r => r.mID == req.fillTank.iTankID) : null;
                        ItemInfo have = row != null ? p.Items.FirstOrDefault(i => i.iItemID == row.mSkillItem) : null;
                        int missing = 100 - (have != null ? have.iCount : 0);
                        int price = row != null ? missing * (mGame.Item.FirstOrDefault(i => i.mID == row.mSkillItem)?.mGoldPrice ?? 0) : 0;
                        fill.iTankID = req.fillTank.iTankID;
                        // Gold short: the client shows its text for error code 28 (enLanguage.KEY_ERR_NOENGOUGHGOLD).
                        if (row != null && missing > 0 && p.Gold < price)
                            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_ERROR_MSG, scErrorMsg = new CMD_ERROR_MSG_SC { strErrorMsg = string.Empty, iErrorCode = 28 } });
                        if (row == null || missing <= 0 || p.Gold < price)
                            return Fail(fill);
                        p.Gold -= price;
                        AddItem(p, row.mSkillItem, missing);
                        fill.iSpeicalCount = 100;
                        fill.iGold = p.Gold;
                        fill.iDiamond = p.Diamond;
                        return true;
                    }
                case CMD_TANK_PROP_UPGRADE_SC up:
                    {
                        // Type 4 raises the hero's three levels together for the PropLvUp row's mUpLevelCost; types 1-3
                        // raise one level for mUpSkillLevelCost. The row is the one of the hero's highest level and quality.
                        CMD_TANK_PROP_UPGRADE_CS ask = req.csTankPropUpgrade;
                        TankInfo tank = p?.Tanks.FirstOrDefault(t => t.iTankID == ask.iTankID);
                        up.iTankID = ask.iTankID;
                        up.iUpgradeType = ask.iUpgradeType;
                        if (tank == null)
                            return Fail(up);
                        int level = Math.Max(tank.iHealthLv, Math.Max(tank.iCommonAttackLv, tank.iSuperSkillLv));
                        int quality = mGame.Tank.FirstOrDefault(r => r.mID == tank.iTankID)?.mQuilty ?? 1;
                        PropLvUpRow row = mGame.PropLvUp.FirstOrDefault(r => r.mID == level && r.mQuality == quality);
                        string[] cost = (row == null ? "" : ask.iUpgradeType == 4 ? row.mUpLevelCost : row.mUpSkillLevelCost).Split('#');
                        if (row == null || cost.Length < 2 || level >= mGame.GlobalInt(enGlobal.KEY_CARD_MAX_PROPLEVEL, int.MaxValue)
                            || p.Gold < int.Parse(cost[0]) || tank.iChip < int.Parse(cost[1]))
                            return Fail(up);
                        p.Gold -= int.Parse(cost[0]);
                        tank.iChip -= int.Parse(cost[1]);
                        up.iOldLv = level;
                        up.iNewLv = level + 1;
                        if (ask.iUpgradeType == 1 || ask.iUpgradeType == 4)
                            tank.iHealthLv = up.iNewLv;
                        if (ask.iUpgradeType == 2 || ask.iUpgradeType == 4)
                            tank.iCommonAttackLv = up.iNewLv;
                        if (ask.iUpgradeType == 3 || ask.iUpgradeType == 4)
                            tank.iSuperSkillLv = up.iNewLv;
                        up.iChip = tank.iChip;
                        return true;
                    }
                case CMD_QUERY_STORELIST_SC stores:
                    // The top-up products (Store table); the new-player gift (type 1) is sold once.
                    foreach (FenbeNex.StoreItem row in mGame.Store)
                        if (p != null && (row.mType != 1 || !p.GotGift))
                            stores.szStoreList.Add(new StoreItem { strProductID = row.mID, price = row.mPrice, currentPrice = row.mPrice, discount = 1, iType = row.mType });
                    return true;
                case CMD_BUY_PRODUCT_SC product:
                    {
                        // A paid top-up: only a receipt the billing service gave for this product, and each once.
                        string id = req.csBuyProduct.strProductID;
                        FenbeNex.StoreItem row = mGame.Store.FirstOrDefault(r => r.mID == IAPTools.productIDToShort(id));
                        product.strProductID = id;
                        if (p == null || row == null || string.IsNullOrEmpty(req.csBuyProduct.receiptdata) || !req.csBuyProduct.receiptdata.Contains("\"" + id + "\"") || !p.Receipts.Add(req.csBuyProduct.receiptdata))
                            return Fail(product);
                        p.Diamond += row.mValue;
                        p.GotGift |= row.mType == 1;
                        return true;
                    }
                case CMD_QUERY_ACTIVITY_SC activities:
                    // Welfare: type 1 rows are gifts taken once a day; type 2 rows are ad gifts, listed but never
                    // paid here, as no ad is ever watched.
                    foreach (FenbeNex.ActivityItem row in mGame.Activity)
                    {
                        DateTime taken;
                        bool today = p != null && p.WelfareTaken.TryGetValue(row.mActivityID, out taken) && taken.Date == DateTime.Now.Date;
                        var info = new ClientActivityInfo { iID = row.mActivityID, iState = (int)(today ? enActivityState.enActivityState_Geted : row.mActivityType == 1 ? enActivityState.enActivityState_WaitGet : enActivityState.enActivityState_CD) };
                        (row.mActivityType == 1 ? activities.szLoginList : activities.szWelfareList).Add(info);
                    }
                    return true;
                case CMD_GET_ACTIVITY_SC welfare:
                    {
                        FenbeNex.ActivityItem row = mGame.Activity.FirstOrDefault(r => r.mActivityID == req.getActivity.iID);
                        DateTime taken;
                        if (p == null || row == null || row.mActivityType != 1 || (p.WelfareTaken.TryGetValue(row.mActivityID, out taken) && taken.Date == DateTime.Now.Date))
                            return Fail(welfare);
                        p.WelfareTaken[row.mActivityID] = DateTime.Now;
                        p.Gold += row.mGold;
                        p.Diamond += row.mDiamond;
                        if (row.mItemID != 0)
                            AddItem(p, row.mItemID, row.mItemCnt);
                        welfare.updateAssets = Assets(p);
                        welfare.activityInfo = new ClientActivityInfo { iID = row.mActivityID, iState = (int)enActivityState.enActivityState_Geted };
                        return true;
                    }
                case CMD_CREATE_TEAM_SC team:
                    {
                        int cost = mGame.GlobalInt(enGlobal.KEY_FIGHTTEAM_NEEDGOLD, 0);
                        if (p == null || p.TeamUUID != string.Empty || req.csCreateTeam == null || p.Gold < cost)
                            return Fail(team);
                        p.Gold -= cost;
                        var info = new TeamInfo { strTeamUUID = Guid.NewGuid().ToString("N"), strTeamName = req.csCreateTeam.strTeamName, iTeamFlagID = req.csCreateTeam.iTeamFlagID, strTeamNotice = req.csCreateTeam.strTeamNotice, strCreaterUUID = p.UUID, strCreaetName = p.Profile.strName, iTeamLevel = 1, iTeamMaxMemberCount = 20, iTeamType = req.csCreateTeam.iTeamType, iTeamCumNumMin = req.csCreateTeam.iTeamCupNumMin };
                        mGame.Teams[info.strTeamUUID] = info;
                        mGame.TeamApplies[info.strTeamUUID] = new List<string>();
                        p.TeamUUID = info.strTeamUUID;
                        p.TeamName = info.strTeamName;
                        p.TeamRight = (int)TeamMemberRight.en_Right_Captain;
                        p.TeamContribution = 0;
                        team.stTeamInfo = info;
                        return true;
                    }
                case CMD_QUIT_TEAM_SC leave:
                    if (p == null || p.TeamUUID == string.Empty)
                        return Fail(leave);
                    {
                        string left = p.TeamUUID;
                        p.TeamUUID = string.Empty;
                        p.TeamName = string.Empty;
                        if (!Members(left).Any())
                            mGame.Teams.Remove(left); // the last one out closes the clan
                        return true;
                    }
                case CMD_TEAM_LOGIN_SC teamLogin:
                    teamLogin.strTeamUUID = p?.TeamUUID ?? string.Empty;
                    teamLogin.strTeamName = p?.TeamName ?? string.Empty;
                    return true;
                // Social: clans (fight teams), their members and join requests.
                case CMD_TEAM_QUEUE_UUID_SC queue:
                    {
                        Player who;
                        mGame.Players.TryGetValue(req.csTeamQueueUUID.strPlayerUUID ?? string.Empty, out who);
                        queue.strReqUUID = req.csTeamQueueUUID.strPlayerUUID;
                        queue.iOperaID = req.csTeamQueueUUID.iOperaID;
                        queue.strFightTeamUUID = who != null ? who.TeamUUID : string.Empty;
                        queue.strFightTeamName = who != null ? who.TeamName : string.Empty;
                        return true;
                    }
                case CMD_GET_TEAMLIST_SC list:
                    list.iPageIndex = req.csGetTeamList != null ? req.csGetTeamList.iPageIndex : 0;
                    list.iTotalPageNum = 1;
                    list.szTeamList.AddRange(mGame.Teams.Values.Select(ListInfo));
                    return true;
                case CMD_TEAM_SEARCH_SC search:
                    {
                        // An empty name lists every clan; else the clans whose name holds it.
                        string name = req.csTeamsearch.strTeamName ?? string.Empty;
                        search.lstTeamInfo.AddRange(mGame.Teams.Values.Where(t => t.strTeamName.Contains(name)).Select(ListInfo));
                        search.szTeamInfo = search.lstTeamInfo.FirstOrDefault(); // none: the client empties its list
                        return true;
                    }
                case CMD_REQ_JOIN_TEAM_SC apply:
                    {
                        // An open clan takes the player at once, one that approves keeps the request, a closed one refuses.
                        TeamInfo info;
                        if (p == null || p.TeamUUID != string.Empty || !mGame.Teams.TryGetValue(req.csReqJoinTeam.strTeamUUID ?? string.Empty, out info)
                            || info.iTeamType == (int)em_team_type.em_team_type_close || Members(info.strTeamUUID).Count() >= info.iTeamMaxMemberCount)
                            return Fail(apply);
                        if (info.iTeamType == (int)em_team_type.em_team_type_open)
                            JoinTeam(p, info);
                        else if (!mGame.TeamApplies[info.strTeamUUID].Contains(p.UUID))
                        {
                            // The captain and vice-captains online are told of the request (the client reads the join
                            // notice of one already in a clan as a new request).
                            mGame.TeamApplies[info.strTeamUUID].Add(p.UUID);
                            foreach (Player head in Members(info.strTeamUUID).Where(m => m.TeamRight <= (int)TeamMemberRight.en_Right_ViceCaptain).ToList())
                                head.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_TEAM_JOIN_TEAM_NOTICE, scJoinFightTeamNotice = new CMD_TEAM_JOIN_TEAM_NOTICE_SC { strTeamUUID = info.strTeamUUID, strTeamName = info.strTeamName } });
                        }
                        return true;
                    }
                case CMD_TEAM_GET_APPLY_LIST_SC applies:
                    foreach (string uuid in Applies(req.csGetTeamApplyList.strTeamUUID))
                    {
                        Player who = mGame.Players[uuid];
                        applies.stApplyList.Add(new TeamApplyInfo { strUUID = who.UUID, strName = who.Profile.strName, iHead = who.Profile.iHeadId, iSex = who.Profile.iSex, iSegment = 1, iTeamSegment = 1 });
                    }
                    return true;
                case CMD_TEAM_APPLY_RED_SC applyRed:
                    applyRed.bIsRed = Applies(req.csApplyRed.strTeamUUID).Any();
                    return true;
                case CMD_TEAM_APPLY_PROCESS_SC process:
                    {
                        TeamInfo info;
                        Player who;
                        string team = req.csApplyProcess.strTeamUUID ?? string.Empty;
                        if (p == null || p.TeamUUID != team || !mGame.Teams.TryGetValue(team, out info) || !Applies(team).Contains(req.csApplyProcess.strPlayerUUID)
                            || !mGame.Players.TryGetValue(req.csApplyProcess.strPlayerUUID, out who))
                            return Fail(process);
                        mGame.TeamApplies[team].Remove(who.UUID);
                        if (req.csApplyProcess.iOpType == (int)TeamApplyOpType.en_TeamApplyOpType_Access && who.TeamUUID == string.Empty)
                            JoinTeam(who, info);
                        return true;
                    }
                case CMD_TEAM_GET_MEMBER_LIST_SC members:
                    {
                        TeamInfo info;
                        if (!mGame.Teams.TryGetValue(req.csGetMemberList.strTeamUUID ?? string.Empty, out info))
                            return Fail(members);
                        members.stTeamMembetList.AddRange(Members(info.strTeamUUID).Select(m => TeamMember(m, info)));
                        return true;
                    }
                case CMD_TEAM_GET_PLAYER_TEAM_INFO_SC mine:
                    {
                        TeamInfo info;
                        if (p == null || !mGame.Teams.TryGetValue(p.TeamUUID, out info))
                            return Fail(mine);
                        mine.strTeamUUID = info.strTeamUUID;
                        mine.strTeamName = info.strTeamName;
                        mine.iTeamFlagID = info.iTeamFlagID;
                        mine.iTeamLevel = info.iTeamLevel;
                        mine.strCaptainName = info.strCreaetName;
                        mine.iMemberCount = Members(info.strTeamUUID).Count();
                        mine.iMemberMaxCount = info.iTeamMaxMemberCount;
                        mine.strTeamNotice = info.strTeamNotice;
                        mine.iSelfRight = TeamMember(p, info).iMemberRight;
                        mine.iApplySize = Applies(info.strTeamUUID).Count;
                        mine.iTeamType = info.iTeamType;
                        mine.iTeamCupNumMin = info.iTeamCumNumMin;
                        mine.iTeamLevelProcess = info.iTeamTotalContribution;
                        // As many squads as the clan's level has commanders (TeamGroup table).
                        var levels = mGame.Table<FenbeNex.TeamGroup>("TeamGroup");
                        mine.iDirectorMaxCount = levels?.mSzDataList.FirstOrDefault(r => r.mFightTeamLevel == info.iTeamLevel)?.mCommanderNum ?? 0;
                        mine.iDirectorCount = Groups(info.strTeamUUID).Count;
                        return true;
                    }
                case CMD_TEAM_GET_TEAMINFO_SC other:
                    {
                        TeamInfo info;
                        if (!mGame.Teams.TryGetValue(req.csGetTeamInfo.strTeamUUID ?? string.Empty, out info))
                            return Fail(other);
                        other.strTeamUUID = info.strTeamUUID;
                        other.strTeamName = info.strTeamName;
                        other.iTeamFlagID = info.iTeamFlagID;
                        other.iTeamLevel = info.iTeamLevel;
                        other.strCaptainName = info.strCreaetName;
                        other.iMemberCount = Members(info.strTeamUUID).Count();
                        other.iMemberMaxCount = info.iTeamMaxMemberCount;
                        other.strTeamNotice = info.strTeamNotice;
                        other.bCanApply = p != null && p.TeamUUID == string.Empty && info.iTeamType != (int)em_team_type.em_team_type_close;
                        other.iTeamType = info.iTeamType;
                        other.iTeamCupNumMin = info.iTeamCumNumMin;
                        other.iTeamLevelProcess = info.iTeamTotalContribution;
                        return true;
                    }
                // Invitation codes: a new player enters a friend's code once and gets the award of Global row 86 (a row
                // enGlobal leaves unused); a code of no other player, or a second code, is refused with its error.
                case CMD_SAVE_INVITATIONCODE_SC code:
                    {
                        Player friend = mGame.Players.Values.FirstOrDefault(o => InvitationCode(o) == req.csSaveInvitationCode.strCode);
                        if (p == null)
                            return Fail(code);
                        if (friend == null || friend == p || p.InvitedBy != string.Empty)
                        {
                            // The error alone: any reply opens the reward window.
                            Refuse(code, friend == null || friend == p ? ErrorCode.en_ErrorCode_IncorrectInvitationCode : ErrorCode.en_ErrorCode_DuplicateInvitationCode);
                            return false;
                        }
                        p.InvitedBy = friend.UUID;
                        code.szAwardList.AddRange(Game.Awards(mGame.Global.GetValueOrDefault(86)));
                        foreach (AwardUnit unit in code.szAwardList)
                            Award(p, unit);
                        return true;
                    }
                // Clan squads: the captain or a vice-captain names a commander, who leads a squad and asks clan mates into it.
                case CMD_TEAM_APPOINT_COMMANDER_SC appoint:
                    {
                        Player who = Member(p, req.csAppointCommander.strUUID);
                        if (who == null || p.TeamRight > (int)TeamMemberRight.en_Right_ViceCaptain || Groups(p.TeamUUID).Any(g => g.strDirectorUUID == who.UUID) != !req.csAppointCommander.bIsAppoint)
                            return Fail(appoint);
                        if (!req.csAppointCommander.bIsAppoint)
                            Groups(p.TeamUUID).RemoveAll(g => g.strDirectorUUID == who.UUID);
                        else
                        {
                            foreach (TeamGroup old in Groups(p.TeamUUID))
                                old.stTeamGroupMember.RemoveAll(m => m.strUUID == who.UUID);
                            var group = new TeamGroup { strGroupID = Guid.NewGuid().ToString("N"), strDirectorUUID = who.UUID, strDirectorName = who.Profile.strName };
                            group.stTeamGroupMember.Add(GroupMember(who));
                            Groups(p.TeamUUID).Add(group);
                        }
                        return true;
                    }
                case CMD_TEAM_GET_GROUPLIST_SC groups:
                    groups.stTeamGroup.AddRange(Groups(req.csGetTeamGroupList.strTeamUUID));
                    return true;
                case CMD_TEAM_GET_INVITELIST_SC free:
                    if (p != null)
                        free.szMemberList.AddRange(Members(p.TeamUUID).Where(m => !Groups(p.TeamUUID).Any(g => g.stTeamGroupMember.Any(gm => gm.strUUID == m.UUID))).Select(m => TeamMember(m, mGame.Teams[p.TeamUUID])));
                    return true;
                case CMD_TEAM_GROUP_INVITE_ANSWER_SC answer:
                    {
                        TeamGroup group = p == null ? null : Groups(p.TeamUUID).FirstOrDefault(g => g.strGroupID == req.csTeamGroupInviteAnswer.strGoupUUID);
                        if (group == null || Groups(p.TeamUUID).Any(g => g.stTeamGroupMember.Any(m => m.strUUID == p.UUID)))
                            return Fail(answer);
                        group.stTeamGroupMember.Add(GroupMember(p));
                        answer.strPlayerName = p.Profile.strName;
                        answer.strTeamUUID = p.TeamUUID;
                        ToGroup(group, new CMD_TEAM_GROUP_CHG_SC { strGroupID = group.strGroupID, groupMember = GroupMember(p), isAdd = true });
                        return true;
                    }
                case CMD_TEAM_GROUP_LEAVE_SC leaveGroup:
                    {
                        TeamGroup group = p == null ? null : Groups(p.TeamUUID).FirstOrDefault(g => g.strGroupID == req.csTeamGroupLeave.strGroupUUID && g.strDirectorUUID != p.UUID);
                        if (group == null || group.stTeamGroupMember.RemoveAll(m => m.strUUID == p.UUID) == 0)
                            return Fail(leaveGroup);
                        ToGroup(group, new CMD_TEAM_GROUP_CHG_SC { strGroupID = group.strGroupID, groupMember = GroupMember(p), isAdd = false });
                        return true;
                    }
                case CMD_TEAM_GROUP_FORCE_LEAVE_SC sendOut:
                    {
                        Player who = Member(p, req.csTeamGroupForceLeave.strPlayerUUID);
                        TeamGroup group = who == null ? null : Groups(p.TeamUUID).FirstOrDefault(g => g.strGroupID == req.csTeamGroupForceLeave.strGroupUUID && g.strDirectorUUID == p.UUID);
                        if (group == null || group.stTeamGroupMember.RemoveAll(m => m.strUUID == who.UUID) == 0)
                            return Fail(sendOut);
                        ToGroup(group, new CMD_TEAM_GROUP_CHG_SC { strGroupID = group.strGroupID, groupMember = GroupMember(who), isAdd = false });
                        who.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_TEAM_GROUP_CHG, scGroupChange = new CMD_TEAM_GROUP_CHG_SC { strGroupID = group.strGroupID, groupMember = GroupMember(who), isAdd = false } });
                        return true;
                    }
                // Friendly clan fights: the rooms clan mates asked the clan into, while those rooms stand.
                case CMD_TEAM_FIGHTTEAM_ROOMLIST_SC roomList:
                    if (p != null && p.TeamUUID != string.Empty)
                        roomList.szTeamRoomList.AddRange(mGame.TeamRoomInvites.Where(r => r.strSendUserUUID != p.UUID && mGame.Rooms.ContainsKey(r.iRoomID) && mGame.Players[r.strSendUserUUID].TeamUUID == p.TeamUUID));
                    return true;
                case CMD_TEAM_CHANGE_RIGHT_SC right:
                    {
                        // A higher rank (a lower number) sets a lower one's rank; naming a new captain makes the old one vice-captain.
                        Player who = Member(p, req.csTeamChangeRight.strUUID);
                        int to = req.csTeamChangeRight.iRight;
                        if (who == null || p.TeamRight >= who.TeamRight || p.TeamRight > to || to > (int)TeamMemberRight.en_Right_Member)
                            return Fail(right);
                        who.TeamRight = to;
                        if (to == (int)TeamMemberRight.en_Right_Captain)
                        {
                            p.TeamRight = (int)TeamMemberRight.en_Right_ViceCaptain;
                            mGame.Teams[p.TeamUUID].strCreaterUUID = who.UUID;
                            mGame.Teams[p.TeamUUID].strCreaetName = who.Profile.strName;
                        }
                        return true;
                    }
                case CMD_QUIT_FORCE_TEAM_SC kickOut:
                    {
                        Player who = Member(p, req.csQuitForceFightTeam.strUUID);
                        if (who == null || p.TeamRight >= who.TeamRight)
                            return Fail(kickOut);
                        who.TeamUUID = who.TeamName = string.Empty;
                        who.TeamRight = 0;
                        return true;
                    }
                case CMD_TEAM_CHANGE_INFO_SC change:
                    {
                        TeamInfo info;
                        if (p == null || p.TeamUUID != req.csChangeFightTeamInfo.strTeamUUID || p.TeamRight > (int)TeamMemberRight.en_Right_ViceCaptain || !mGame.Teams.TryGetValue(p.TeamUUID, out info))
                            return Fail(change);
                        info.iTeamFlagID = req.csChangeFightTeamInfo.iFlag;
                        info.strTeamNotice = req.csChangeFightTeamInfo.strDeclaration;
                        info.iTeamType = req.csChangeFightTeamInfo.iTeamType;
                        info.iTeamCumNumMin = req.csChangeFightTeamInfo.iTeamCupNumMin;
                        return true;
                    }
                case CMD_CONTRIBUTION_TEAM_SC give:
                    {
                        TeamInfo info;
                        int golds = req.csContributionTeam.iGolds;
                        if (p == null || golds <= 0 || p.Gold < golds || p.TeamUUID != req.csContributionTeam.strTeamUUID || !mGame.Teams.TryGetValue(p.TeamUUID, out info))
                            return Fail(give);
                        p.Gold -= golds;
                        p.TeamContribution += golds;
                        info.iTeamTotalContribution += golds;
                        give.iGolds = golds;
                        return true;
                    }
                // Rooms: the tank picked in the room, the side, the owner sending a member out.
                case CMD_ROOM_SELECT_TANK_SC pick:
                    {
                        TankInfo tank = p?.Tanks.FirstOrDefault(t => t.iTankID == req.csRoomSelectTank.iTankID);
                        if (tank == null || p.RoomID == 0)
                            return Fail(pick);
                        p.CurTank = tank.iTankID;
                        pick.iTankID = tank.iTankID;
                        pick.iTankSkinID = tank.iCurSkin;
                        pick.iTankShellID = tank.iCurShell;
                        ToRoom(p, new SCMessage { iCmd = (int)GAMECMD.CMD_ROOM_OTHER_SELECT_TANK, scRoomOtherSelectTank = new CMD_ROOM_OTHER_SELECT_TANK_SC { iMemberID = p.MemberID, iTankID = tank.iTankID, iTankSkinID = tank.iCurSkin, iTankShellID = tank.iCurShell, iHealthLv = tank.iHealthLv, iCommonAttackLv = tank.iCommonAttackLv, iSuperSkillLv = tank.iSuperSkillLv } });
                        return true;
                    }
                case CMD_CHANGE_TEAMSIDE_SC side:
                    if (p == null || p.RoomID == 0)
                        return Fail(side);
                    p.Side = 1 - p.Side;
                    side.iMemberID = p.MemberID;
                    side.iResultSide = p.Side;
                    ToRoom(p, new SCMessage { iCmd = req.iCmd, scChangeTeamSide = new CMD_CHANGE_TEAMSIDE_SC { iMemberID = p.MemberID, iResultSide = p.Side } });
                    return true;
                case CMD_ROOM_FORCELEAVE_SC kick:
                    {
                        Player who = mGame.Players.Values.FirstOrDefault(o => p != null && p.RoomID != 0 && o != p && o.RoomID == p.RoomID && o.MemberID == req.csRoomForceLeave.iMemberID);
                        if (who == null || p.MemberID != 1)
                            return Fail(kick);
                        // The one sent out and everyone left (the owner too) hear it as that member quitting the room.
                        var left = new CMD_QUIT_ROOM_SC { iQuitMemberID = who.MemberID, bForceLeave = true };
                        who.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_QUIT_ROOM, scQuitRoom = left });
                        who.RoomID = 0;
                        mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_QUIT_ROOM, scQuitRoom = left });
                        ToRoom(p, new SCMessage { iCmd = (int)GAMECMD.CMD_QUIT_ROOM, scQuitRoom = left });
                        return true;
                    }
                // Championship: the Championship table's official rows, open for sign-up until they hold mLimit teams (each
                // player a team); a full one invites its teams and is fought, each team's battle started by its leader; a team that
                // comes back from it gets its rank (in the order they come back) and the ChampionshipAward of that rank.
                case CMD_CHAMPIONSHIP_QUERY_LIST_SC cups:
                    {
                        int type = req.csQueryChampionshipList != null ? req.csQueryChampionshipList.iQueryTyep : (int)enChampionshipType.enChampionshipType_Official;
                        cups.iReqPage = 0;
                        cups.iTatolPage = 1;
                        foreach (FenbeNex.ChampionshipItem row in Cups())
                        {
                            string id = "match" + row.mID;
                            List<string> teams;
                            mGame.MatchTeams.TryGetValue(id, out teams);
                            bool mine = p != null && teams != null && teams.Contains(p.UUID);
                            bool full = teams != null && teams.Count >= row.mLimit;
                            if (CupOver(row) || type != row.mCreateType && !(type == (int)enChampionshipType.enChampionshipType_Self && mine))
                                continue;
                            cups.szList.Add(new ChampionshipUnit { strMatchId = id, iId = row.mID, iState = (int)(full ? enChampionshipState.enState_InFight : enChampionshipState.enState_InReport), iCurGroupCount = teams != null ? teams.Count : 0, iRemaindSec = full ? row.mGameTime : row.mSignUpTime, iTotalSec = full ? row.mGameTime : row.mSignUpTime, bHaveReport = mine, iType = row.mCreateType, strName = string.Empty, strKey = string.Empty, strCreater = string.Empty, strHaveReportMatchId = mine ? id : string.Empty });
                        }
                        return true;
                    }
                case CMD_CHAMPIONSHIP_QUERY_DETAIL_SC detail:
                    {
                        FenbeNex.ChampionshipItem row = Cups().FirstOrDefault(r => "match" + r.mID == req.csChampionshipQueryDetail.strMatchId);
                        if (row == null)
                            return Fail(detail);
                        List<string> teams;
                        mGame.MatchTeams.TryGetValue(req.csChampionshipQueryDetail.strMatchId, out teams);
                        detail.strMatchId = req.csChampionshipQueryDetail.strMatchId;
                        detail.iId = row.mID;
                        detail.iCurTeamCount = teams != null ? teams.Count : 0;
                        detail.iTotalPage = 1;
                        detail.csUnit = new ChampionshipUnit { strMatchId = detail.strMatchId, iId = row.mID, iState = (int)enChampionshipState.enState_InReport, iCurGroupCount = detail.iCurTeamCount, iRemaindSec = row.mSignUpTime, iTotalSec = row.mSignUpTime, iType = row.mCreateType };
                        return true;
                    }
                case CMD_TEAM_JOIN_MATCH_SC signUp:
                    {
                        List<string> teams;
                        FenbeNex.ChampionshipItem row = Cups().FirstOrDefault(r => "match" + r.mID == req.csTeamJoinMatch.strMatchId);
                        if (p == null || row == null)
                            return Fail(signUp);
                        if (!mGame.MatchTeams.TryGetValue(req.csTeamJoinMatch.strMatchId, out teams))
                            mGame.MatchTeams[req.csTeamJoinMatch.strMatchId] = teams = new List<string>();
                        if (teams.Contains(p.UUID))
                            return true;
                        // A championship that is over, or full (its fight has started), takes no one.
                        if (CupOver(row))
                            return Refuse(signUp, ErrorCode.en_ErrorCode_Chamapionship_GameOver);
                        if (teams.Count >= row.mLimit)
                            return Refuse(signUp, ErrorCode.en_ErrorCode_StartGame);
                        teams.Add(p.UUID);
                        if (teams.Count < row.mLimit)
                            return true;
                        // Full: each team is invited into the match.
                        foreach (string uuid in teams)
                        {
                            Player team = mGame.Players[uuid];
                            team.CupMatch = req.csTeamJoinMatch.strMatchId;
                            team.CupFought = false;
                            team.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_INVITE, scChampionshipInvite = new CMD_CHAMPIONSHIP_INVITE_SC { strMatchId = team.CupMatch, strActorName = p.Profile.strName, iHeadId = p.Profile.iHeadId, iTeamSegment = 1 } });
                        }
                        return true;
                    }
                case CMD_CHAMPIONSHIP_CLICK_ATTEND_SC attend:
                    {
                        FenbeNex.ChampionshipItem row = p == null ? null : Cups().FirstOrDefault(r => "match" + r.mID == p.CupMatch);
                        if (row == null)
                        {
                            Refuse(attend, ErrorCode.en_ErrorCode_NotInReport); // the error alone: the match room's reply has no result
                            return false;
                        }
                        if (p.CupFought && p.Battle == null)
                        {
                            // Back from its battle: the team's rank, and the award of that rank.
                            List<string> ranks;
                            if (!mGame.MatchRanks.TryGetValue(p.CupMatch, out ranks))
                                mGame.MatchRanks[p.CupMatch] = ranks = new List<string>();
                            ranks.Add(p.UUID);
                            var cupAwards = mGame.Table<FenbeNex.ChampionshipAward>("ChampionshipAward");
                            FenbeNex.ChampionshipAwardItem award = cupAwards?.mSzDataList.FirstOrDefault(a => a.mSizeID == row.mSizeID && a.mRank == ranks.Count);
                            foreach (AwardUnit unit in Game.Awards(award != null ? award.mAward : null))
                                Award(p, unit);
                            p.CupMatch = string.Empty;
                            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_RESULT, scChampionshipResult = new CMD_CHAMPIONSHIP_RESULT_SC { iId = row.mID, iCurRank = ranks.Count, iCurScore = row.mLimit - ranks.Count } });
                            return false;
                        }
                        List<string> teams = mGame.MatchTeams[p.CupMatch];
                        attend.strMatchId = p.CupMatch;
                        attend.iId = row.mID;
                        attend.strTeamId = p.UUID;
                        attend.strLeaderUUID = p.UUID;
                        attend.szActorList.Add(new FightActor { strActorUUID = p.UUID, strName = p.Profile.strName, iTankId = p.CurTank, iHeadId = p.Profile.iHeadId, iSex = p.Profile.iSex, iSegment = 1, iTeamSegment = 1, iState = (int)(p.Battle != null ? ActorState.enActorState_INGAME : ActorState.enActorState_INROOM) });
                        attend.iRemaindTeam = teams.Count - (mGame.MatchRanks.TryGetValue(p.CupMatch, out List<string> done) ? done.Count : 0);
                        attend.bPrepare = true;
                        return true;
                    }
                case null when req.iCmd == (int)GAMECMD.CMD_CHAMPIONSHIP_CHG_TANK:
                    // The team's tank for the match: one it owns; the match room shows it again.
                    if (p != null && p.CupMatch != string.Empty && p.Tanks.Any(t => t.iTankID == req.csChampionshipChgTank.iTankId))
                    {
                        p.CurTank = req.csChampionshipChgTank.iTankId;
                        Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_CLICK_ATTEND });
                    }
                    return false;
                case null when req.iCmd == (int)GAMECMD.CMD_CHAMPIONSHIP_CLICK_START:
                    // The leader starts the team's battle of the match.
                    if (p != null && p.CupMatch != string.Empty && !p.CupFought)
                    {
                        p.CupFought = true;
                        JoinBattle(p);
                    }
                    return false;
                // The guide: the guide battle's end.
                case CMD_FINISH_NEW_GUIDE_SC finished:
                    if (p == null)
                        return true;
                    p.GuideDone = true;
                    finished.iGameLeftTime = mGame.RoundSeconds;
                    // The guide battle's tanks (Global KEY_DEFALT_TANK; the client lends the first for the guide)
                    // become the player's at its end, in battle: each new one is told (UIBattle shows the free-tank card).
                    if (p.Battle != null && p.Battle.bGuide)
                    {
                        mSend(new SCMessage { iCmd = req.iCmd, scFinishGuide = finished });
                        string tanks;
                        mGame.Global.TryGetValue((int)enGlobal.KEY_DEFALT_TANK, out tanks);
                        foreach (string id in (tanks ?? string.Empty).Split('#'))
                        {
                            int tankID;
                            if (int.TryParse(id, out tankID) && mGame.Tank.Any(t => t.mID == tankID) && !p.Tanks.Any(t => t.iTankID == tankID))
                            {
                                p.Tanks.Add(mGame.NewTank(tankID));
                                mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_NOTIFY_TANKUNLOCK, scNotifyTankunlock = new CMD_NOTIFY_TANKUNLOCK_SC { iTankID = tankID } });
                            }
                        }
                        return false;
                    }
                    return true;
                // Commander mode: the line-up picked for it.
                case CMD_SAVE_COMMANDER_TANK_SC lineUp:
                    if (p == null || req.csSaveCommanderTank.lstTankListCommander.Count > LineUpPlaces || req.csSaveCommanderTank.lstTankListCommander.Any(t => !p.Tanks.Any(o => o.iTankID == t.iTankID)))
                        return Fail(lineUp);
                    p.CommanderTanks = req.csSaveCommanderTank.lstTankListCommander.ToList();
                    return true;
                // The game rules: one for each GameEntry row (the entry and its mode's rule), with nothing yet taken.
                case CMD_QUERY_GAMERULE_SC rules:
                    {
                        var entries = mGame.Table<FenbeNex.GameEntry>("GameEntry");
                        if (entries != null)
                            rules.szRuleInfo.AddRange(entries.mSzDataList.Select(e => new RuleInfo { iId = e.mID, iRuleId = e.mModeID }));
                        return true;
                    }
                // A card deployed in a commander battle costs its tank's energy (Tank mEnergyPoint): the energy gains a point
                // each Global KEY_COMMANDER_ENERGYRECOVERY ms up to KEY_COMMANDER_ENERGYMAX, its timer standing at the
                // maximum, as the game's bar does. The card's place takes the next card of the line-up, and its tank joins
                // the battle on the player's side where it was dropped, standing there as the robot's does.
                case CMD_USE_COMMANDER_TANK_SC use:
                    {
                        CMD_USE_COMMANDER_TANK_CS card = req.csUseCommanderTank;
                        use.iIndex = card != null ? card.iIndex : -1;
                        if (p == null || p.Fighter == null || card == null || mHand == null || use.iIndex < 0 || use.iIndex >= mHand.Count || card.tankCommander == null || card.tankPos == null || mHand[use.iIndex].iTankID != card.tankCommander.iTankID)
                            return Fail(use);
                        var tanks = mGame.Table<FenbeNex.Tank>("Tank");
                        FenbeNex.TankItem row = tanks != null ? tanks.mSzDataList.FirstOrDefault(t => t.mID == card.tankCommander.iTankID) : null;
                        int cost = row != null ? row.mEnergyPoint : 0;
                        int max = mGame.GlobalInt(enGlobal.KEY_COMMANDER_ENERGYMAX, 10), recovery = Math.Max(1, mGame.GlobalInt(enGlobal.KEY_COMMANDER_ENERGYRECOVERY, 1000));
                        int points = (int)((DateTime.Now - mEnergyTime).TotalMilliseconds / recovery);
                        mEnergyTime = mEnergy + points >= max ? DateTime.Now : mEnergyTime.AddMilliseconds(points * recovery);
                        mEnergy = Math.Min(max, mEnergy + points);
                        if (mEnergy < cost)
                            return Fail(use);
                        mEnergy -= cost;
                        use.tankCommander = mHand[use.iIndex];
                        mHand[use.iIndex] = mNextCard;
                        List<TankInfoCommander> lineUp = LineUp(p);
                        use.nextTankCommander = mNextCard = lineUp[++mDealt % lineUp.Count];
                        use.iEnergy = mEnergy;
                        Fighter tank = p.Arena.Add(null, card.tankCommander.iTankID, 0, 0);
                        tank.Side = p.Fighter.Side;
                        tank.X = card.tankPos.x;
                        tank.Z = card.tankPos.z;
                        var appear = new CMD_PLAYER_APPEAR_SC();
                        appear.szPlayerList.Add(p.Arena.Appear(tank));
                        p.Arena.ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_PLAYER_APPEAR, scAppear = appear });
                        return true;
                    }
                // ---- battle (helper battle) ----
                case null when req.iCmd == (int)GAMECMD.CMD_SCENE_LOADFINISH:
                    {
                        // The map is loaded: the fight starts and the player may move (attribute BanMove 0); the map's
                        // scene entities appear, to a watcher (who has no round of its own) too.
                        if (p == null || mRound == null && (p.Arena == null || !p.Arena.Watchers.ContainsKey(p)))
                            return false;
                        if (mRound != null)
                        {
                            var att = new CMD_ATT_CHANGE_SC { iHandle = Handle(p) };
                            att.szChangeList.Add(new AttData { iPropID = (int)enClientAtt.enClientAtt_BanMove, iType = (int)enClientAttType.EN_ATTDATA_INT, iIntValue = 0 });
                            mSend(new SCMessage { iCmd = req.iCmd });
                            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_ATT_CHANGE, scAttChange = att });
                        }
                        if (p.Arena != null && p.Arena.Entities.Count > 0)
                        {
                            var entities = new CMD_SCENEENTITY_APPEAR_SC();
                            entities.szSceneEntityList.AddRange(p.Arena.Entities);
                            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_SCENEENTITY_APPEAR, scSceneEntityApp = entities });
                        }
                        return false;
                    }
                case CMD_USE_SKILL_SC skill:
                    {
                        // A shot or skill: shown where the player aimed, with the skill's cooldown, to all in the
                        // battle; refused with no bullet left (Arena.Shoot).
                        SkillRow row = mGame.Skills.FirstOrDefault(r => r.mID == req.useSkill.iSkillID);
                        skill.iHandle = Handle(p);
                        if (p == null || mRound == null || row == null || p.Fighter == null || !p.Arena.Shoot(p.Fighter, row, req.useSkill.pos))
                            return Fail(skill);
                        p.BattleSkills.Add(row.mID);
                        skill.iSkillID = row.mID;
                        skill.iCDTime = row.mCDTime;
                        skill.pos = req.useSkill.pos;
                        skill.shootRotation = req.useSkill.shootRotation;
                        p.Arena.ToAll(new SCMessage { iCmd = req.iCmd, scUseSkill = skill }, p);
                        return true;
                    }
                case CMD_PROP_UPGRADE_CHOOSE_SC choose:
                    {
                        // A level-up property chosen in battle: kept for the round. With no level-up waiting for a
                        // choice nothing is answered (the client's choice panel has nothing open to close).
                        int id = req.csChoosePropUpgrade.iChooseId;
                        if (p == null || mRound == null || p.Fighter == null || p.Fighter.Choices == 0)
                            return false;
                        if (!mGame.PropUpgrades.Any(r => r.mID == id))
                            return Fail(choose);
                        p.BattleUpgrades.Add(id);
                        choose.iChooseId = id;
                        p.Fighter.Choices--;
                        return true;
                    }
                case CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC notice:
                    // The client asks on entering whether a level-up choice is pending: answered only when one is.
                    if (p == null || p.Fighter == null || p.Fighter.Choices == 0)
                        return false;
                    notice.szUpGradeList.AddRange(p.Arena.Choose(p.Fighter).szUpGradeList);
                    return true;
                case CMD_CHANGE_TANK_IN_BATTLE_SC change:
                    // Another of the player's tanks chosen while dead: it relives in that one.
                    if (p == null || p.Fighter == null || req.csChangeTankInBattle == null || !p.Tanks.Any(t => t.iTankID == req.csChangeTankInBattle.iTankID))
                        return Fail(change);
                    change.iTankID = p.Fighter.NextTank = req.csChangeTankInBattle.iTankID;
                    return true;
                case CMD_EMOTION_SC emotion:
                    emotion.entityHandle = Handle(p);
                    emotion.iMotionID = req.emotion.iMotionID;
                    p?.Arena?.ToAll(new SCMessage { iCmd = req.iCmd, scEmotion = emotion }, p);
                    return true;
                case CMD_FIGHT_COMMAND_SC command:
                    command.entityHandle = Handle(p);
                    command.iCommandId = req.csFightCommand.iCommandId;
                    p?.Arena?.ToAll(new SCMessage { iCmd = req.iCmd, scFightCommand = command }, p);
                    return true;
                case CMD_SUGGEST_PLAYER_SC suggest:
                    // The players in a battle now, whom one may watch, with their battle's watchers.
                    foreach (Player who in mGame.Players.Values)
                        if (who != p && who.Battle != null)
                            suggest.szPlayerList.Add(new WatchSuggestPlayer { strUUID = who.UUID, strNickName = who.Profile.strName, iSex = who.Profile.iSex, iHeadICon = who.Profile.iHeadId, iGameRule = who.Battle.iRule, iSpectatorCount = who.Arena.Watchers.Count });
                    return true;
                case CMD_WATCH_PLAYER_SC watch:
                    {
                        // The watcher enters the watched player's battle as a spectator, following its tank; the
                        // battle's players are told how many watch.
                        Player who;
                        if (p == null || !mGame.Players.TryGetValue(req.csWatchPlayer.strTargetUUID ?? string.Empty, out who) || who.Battle == null || who.Fighter == null)
                            return Fail(watch);
                        LeaveArena(p);
                        p.Arena = who.Arena;
                        who.Arena.Watchers[p] = who;
                        CMD_FAST_JOINGAME_SC join = Join(who.Arena, who.Fighter, who.Battle);
                        join.bSpectator = true;
                        mSend(new SCMessage { iCmd = req.iCmd, scWatchPlayer = watch });
                        mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_FAST_JOINGAME, scFastJoinGame = join });
                        who.Arena.SpectatorCount();
                        return false;
                    }
                case CMD_QUIT_WATCH_SC quitWatch:
                    if (p == null || p.Arena == null || !p.Arena.Watchers.ContainsKey(p))
                        return Fail(quitWatch);
                    LeaveArena(p);
                    return true;
                case CMD_SEND_DANMU_SC danmu:
                    {
                        // A barrage from a watcher: to the battle's players and watchers.
                        string text = req.csSendDanmu != null ? req.csSendDanmu.strMsg : null;
                        if (p == null || p.Arena == null || !p.Arena.Watchers.ContainsKey(p) || string.IsNullOrEmpty(text))
                            return Fail(danmu);
                        var update = new CMD_DANMU_UPDATE_SC();
                        update.szMsgList.Add(new DanmuMsgItem { strUUID = p.UUID, strNickName = p.Profile.strName, strMessage = text, iSex = p.Profile.iSex });
                        mSend(new SCMessage { iCmd = req.iCmd, scSendDanmu = danmu });
                        p.Arena.ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_DANMU_UPDATE, scDanmuUpdate = update });
                        return false;
                    }
                // ---- end battle ----
                case null:
                    if (p != null && req.csTeamChatSend != null)
                    {
                        // Team and world chat: kept for the history query and sent back as the notice, clan chat to the
                        // clan mates online too.
                        var said = new TeamChatMessage { iChatChannel = req.csTeamChatSend.iChatChannel, strChatSend = req.csTeamChatSend.strChatSend, strSendUserUUID = p.UUID, iSendName = p.Profile.strName, iSendTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                        mGame.ChatHistory.Add(said);
                        mGame.ChatTeams[said] = p.TeamUUID;
                        var notice = new SCMessage { iCmd = (int)GAMECMD.CMD_TEAM_CHAT_NOTICE, scTeamChatNotice = new CMD_TEAM_CHAT_NOTICE_SC { iChatChannel = said.iChatChannel, strChatSend = said.strChatSend, strSendUserUUID = p.UUID, iSendHeadID = p.Profile.iHeadId, iSendName = p.Profile.strName } };
                        mSend(notice);
                        if (said.iChatChannel == (int)ChatChannelType.en_ChatChannel_FightTeam && p.TeamUUID != string.Empty)
                            foreach (Player mate in Members(p.TeamUUID).Where(m => m != p).ToList())
                                mate.Send?.Invoke(notice);
                        return false;
                    }
                    if (p != null && req.csTeamFightTeamInvite != null)
                    {
                        // A clan mate in a room asks the clan in: kept for the room list, told to the clan mates online.
                        CMD_CREATE_ROOM_CS room;
                        if (p.TeamUUID == string.Empty || !mGame.Rooms.TryGetValue(p.RoomID, out room))
                            return false;
                        Player owner = mGame.Players.Values.FirstOrDefault(o => o.RoomID == p.RoomID && o.MemberID == 1) ?? p;
                        int count = mGame.Players.Values.Count(o => o.RoomID == p.RoomID);
                        mGame.TeamRoomInvites.RemoveAll(r => r.strSendUserUUID == p.UUID);
                        mGame.TeamRoomInvites.Add(new TeamRoomList { strSendUserUUID = p.UUID, iSendName = p.Profile.strName, iNowMember = count, iRoomID = p.RoomID, strRoomOwnerUUID = owner.UUID, strRoomOwnerName = owner.Profile.strName, iRoomType = room.iRoomType, iRule = room.iRule });
                        var notice = new CMD_TEAM_FIGHTTEAM_INVITE_NOTICE_SC { iChatChannel = req.csTeamFightTeamInvite.iChatChannel, strSendUserUUID = p.UUID, iSendHeadID = p.Profile.iHeadId, iSendName = p.Profile.strName, iNowMember = count, iRoomID = p.RoomID, strRoomOwnerUUID = owner.UUID, strRoomOwnerName = owner.Profile.strName, iRoomTypeText = req.csTeamFightTeamInvite.iRoomTypeText, iRoomType = room.iRoomType, iRule = room.iRule };
                        foreach (Player mate in Members(p.TeamUUID).Where(m => m != p).ToList())
                            mate.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_TEAM_FIGHTTEAM_INVITE_NOTICE, scTeamFightTeamInviteNotice = notice });
                        return false;
                    }
                    if (p != null && req.csTeamGroupInvite != null)
                    {
                        // A commander asks a clan mate into the squad: told to the clan mate when online.
                        Player to = Member(p, req.csTeamGroupInvite.strUUID);
                        TeamGroup group = Groups(p.TeamUUID).FirstOrDefault(g => g.strGroupID == req.csTeamGroupInvite.strGroupUUID && g.strDirectorUUID == p.UUID);
                        if (to != null && group != null)
                            to.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_TEAM_NOTIFY_GROUP_INVITE, scTeamNotifyGroupInvite = new CMD_TEAM_NOTIFY_GROUP_INVITE_SC { strInviteUUID = p.UUID, strInviteName = p.Profile.strName, strGroupUUID = group.strGroupID, strTeamUUID = p.TeamUUID, iTeamSegment = 1, iHeadID = p.Profile.iHeadId } });
                        return false;
                    }
                    if (p != null && req.csInviteFriend != null)
                    {
                        // A room's member asks a friend in: told to the friend when online.
                        CMD_CREATE_ROOM_CS room;
                        Player to;
                        if (mGame.Rooms.TryGetValue(p.RoomID, out room) && mGame.Players.TryGetValue(req.csInviteFriend.strUUID ?? string.Empty, out to))
                        {
                            Player owner = mGame.Players.Values.FirstOrDefault(o => o.RoomID == p.RoomID && o.MemberID == 1) ?? p;
                            to.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_NOTIFY_FRIEND_INVIATE, scNotifyFriendInvate = new CMD_NOTIFY_FRIEND_INVIATE_SC { iRoomID = p.RoomID, strInviteFriendUID = p.UUID, strInviteFriendName = p.Profile.strName, strRoomOwnerUUID = owner.UUID, iRoomMapID = room.iMap, iRoomRule = room.iRule, iRoomType = room.iRoomType, iSegment = 1, iTeamSegment = 1, iHeadID = p.Profile.iHeadId } });
                        }
                        return false;
                    }
                    if (p != null && req.csAnswerFriendInvate != null)
                    {
                        // Taking an invitation: joins the room as a join request would.
                        CMD_CREATE_ROOM_CS room;
                        if (mGame.Rooms.TryGetValue(req.csAnswerFriendInvate.iRoomID, out room))
                            Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_JOIN_ROOM, joinRoom = new CMD_JOIN_ROOM_CS { iRoomID = req.csAnswerFriendInvate.iRoomID, iPassWD = room.iPasswd } });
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

        // The battle: the client is sent into the room's map (or the first Scene row), into the battle
        // (Arena) of its room or, for quick play, the one open on that map, and gets its result when it quits
        // or the round time (rule table) runs out.
        System.Threading.Timer mRound;
        int mBattleRule; // the battle's rule (RoomGameRule), for its result
        // A commander battle: the cards in hand (four places), the next card, how many were dealt, the energy and since when its
        // next point fills.
        List<TankInfoCommander> mHand;
        TankInfoCommander mNextCard;
        int mDealt, mEnergy;
        DateTime mEnergyTime;
        const int LineUpPlaces = 8; // the commander line-up's places (UISelectTank.mBgBox)

        static int Handle(Player p) // the player's entity handle in its battle
        {
            return p != null && p.Fighter != null ? p.Fighter.Handle : 1;
        }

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
                var moves = new List<float[]>(); // time, x, z, rotation, gun rotation
                for (int n = r.ReadInt32(), i = 0; i < n && p != null; i++)
                {
                    float time = r.ReadSingle();
                    p.BattleX = r.ReadInt32();
                    p.BattleZ = r.ReadInt32();
                    p.BattleRotation = r.ReadInt32();
                    r.ReadBoolean();
                    if (r.ReadBoolean())
                        p.BattleShots++;
                    p.BattleShootRotation = r.ReadInt32();
                    moves.Add(new float[] { time, p.BattleX, p.BattleZ, p.BattleRotation, p.BattleShootRotation });
                }
                if (p != null && p.Fighter != null)
                    p.Arena.Moved(p.Fighter, moves);
            }
        }

        void JoinBattle(Player p, bool guide = false)
        {
            CMD_CREATE_ROOM_CS room;
            mGame.Rooms.TryGetValue(p.RoomID, out room);
            var scenes = mGame.Table<FenbeNex.Scene>("Scene");
            if (guide && scenes != null) // the guide battle: on the Scene table's guide map
                room = new CMD_CREATE_ROOM_CS { iMap = scenes.mSzDataList.First(s => s.mGUideMap == 1).mID, iRule = (int)RoomGameRule.enRoomGameRule_Team };
            TankInfo tank = p.Tanks.FirstOrDefault(t => t.iTankID == p.CurTank);
            p.BattleX = p.BattleZ = p.BattleShots = 0;
            p.BattleSkills.Clear();
            p.BattleUpgrades.Clear();
            var join = new CMD_FAST_JOINGAME_SC
            {
                iSceneID = room != null && room.iMap != 0 ? room.iMap : 1,
                iRule = room != null ? room.iRule : 1,
                iSecondRule = room != null ? room.iGameSecondType : 0,
                gameScene = new GameScene(),
                bGuide = guide,
            };
            // The battle of the room (or quick play's open one on the map); one that starts with a single player
            // gets the robot. A battle of a rule the player saved a DIY map for is played on that map.
            LeaveArena(p);
            Arena arena = guide ? null : mGame.Arenas.FirstOrDefault(a => a.RoomID == p.RoomID && a.SceneID == join.iSceneID && a.Rule == join.iRule && a.HasPlayers);
            if (arena == null)
            {
                arena = new Arena(mGame, join.iSceneID, join.iRule, guide ? -1 : p.RoomID);
                mGame.Arenas.Add(arena);
                stPlayerDIYMap map = p.Maps.Values.FirstOrDefault(m => m.iGameRule == join.iRule && !string.IsNullOrEmpty(m.strMap));
                if (map != null)
                    arena.DIYMap = map.strMap.TrimEnd('\n').Split('\n').Select(line => line.TrimEnd(',').Split(',').ToList()).ToList();
                arena.Add(p, p.CurTank, tank != null ? tank.iCurSkin : 0, tank != null ? tank.iCurShell : 0);
                if (!guide)
                    arena.Add(null, mGame.Tank.Count > 0 ? mGame.Tank[0].mID : p.CurTank, 0, 0);
            }
            else
                arena.Add(p, p.CurTank, tank != null ? tank.iCurSkin : 0, tank != null ? tank.iCurShell : 0);
            p.Arena = arena;
            p.Fighter = arena.Fighters.Last(f => f.Player == p);
            join = Join(arena, p.Fighter, join);
            if (arena.DIYMap != null)
            {
                join.strDIYMap = p.Maps.Values.First(m => m.iGameRule == join.iRule).strMap;
                join.strDIYMapPlayerUUID = p.UUID;
            }
            // Commander mode: on the commander map unless the room names one; the hand is the line-up's first
            // four tanks and the next card the one after them.
            mHand = null;
            if (join.iRule == (int)RoomGameRule.enRoomGameRule_Commander && LineUp(p).Count > 0)
            {
                List<TankInfoCommander> lineUp = LineUp(p);
                if (room == null || room.iMap == 0)
                    join.iSceneID = 10001;
                mHand = lineUp.Take(4).ToList();
                mDealt = mHand.Count;
                mNextCard = lineUp[mDealt % lineUp.Count];
                mEnergy = mGame.GlobalInt(enGlobal.KEY_COMMANDER_INITIALENERGY, 0);
                mEnergyTime = DateTime.Now;
                join.lstTankCommander.AddRange(mHand);
                join.nextTankCommander = mNextCard;
                join.iEnergy = mEnergy;
            }
            mBattleRule = join.iRule;
            p.Battle = join;
            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_FAST_JOINGAME, scFastJoinGame = join });
            var appear = new CMD_PLAYER_APPEAR_SC();
            appear.szPlayerList.Add(arena.Appear(p.Fighter));
            arena.ToAll(new SCMessage { iCmd = (int)GAMECMD.CMD_PLAYER_APPEAR, scAppear = appear }, p);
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
            // The battle's tanks with their kills and deaths; the side with more kills wins.
            Arena arena = p.Arena;
            Fighter me = p.Fighter;
            List<Fighter> fighters = arena != null && !arena.Watchers.ContainsKey(p) ? arena.Fighters.ToList() : new List<Fighter>();
            LeaveArena(p);
            p.RoomID = 0; // back to the hall, out of the room (a room link may be followed again)
            AccountSegment old = Segment(p);
            p.Gold += 50;
            p.Exp += 20;
            p.SeasonPoints += 50; // a battle gives season points
            p.Battles++;
            // The Exp row of the current level holds the experience that level needs.
            for (ExpRow row; (row = mGame.Exp.FirstOrDefault(r => r.mID == p.Level)) != null && p.Exp >= row.mPlayerExp && mGame.Exp.Any(r => r.mID == p.Level + 1);)
            {
                p.Exp -= row.mPlayerExp;
                p.Level++;
            }
            int side = me != null ? me.Side : 1, mine = fighters.Where(f => f.Side == side).Sum(f => f.Kills), theirs = fighters.Where(f => f.Side != side).Sum(f => f.Kills);
            var result = new PlayerGameResult { iRank = 1, iGameResult = mine > theirs ? 0 : mine < theirs ? 2 : 1, iGetGold = 50, iAddExp = 20, oldSegment = old, segment = Segment(p), iGameRule = mBattleRule, iSelfSide = side, iKillCount = me != null ? me.Kills : 0, iDeathCount = me != null ? me.Deaths : 0 };
            if (result.iGameResult == 0)
                p.Medals += result.iMedalCount = 1; // a won battle pays a medal
            var finish = new CMD_GAME_FINISH_SC { result = result };
            TankInfo tank = p.Tanks.FirstOrDefault(t => t.iTankID == p.CurTank);
            finish.memberList.Add(new GameMemberList { strUUID = p.UUID, strPlayerName = p.Profile.strName, iHeadID = p.Profile.iHeadId, iSide = result.iSelfSide, iTankID = p.CurTank, iTankSkinId = me != null ? me.SkinID : tank != null ? tank.iCurSkin : 0, iRank = 1, iKillCount = result.iKillCount, iDeadCount = result.iDeathCount });
            foreach (Fighter f in fighters.Where(f => f != me))
                finish.memberList.Add(new GameMemberList { strUUID = f.Player?.UUID ?? string.Empty, strPlayerName = f.Name, iHeadID = f.Player?.Profile.iHeadId ?? 0, iSide = f.Side, iTankID = f.TankID, iTankSkinId = f.SkinID, iKillCount = f.Kills, iDeadCount = f.Deaths });
            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_GAME_FINISH, scGameResult = finish });
            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_NOTIFY_PLAYER_LEVELANDEXP, scNotifyPlayerLevelAndExp = new CMD_NOTIFY_PLAYER_LEVELANDEXP_SC { iPlayerLevel = p.Level, iPlayerExp = p.Exp } });
        }

        // Over: every team of the full match has its result.
        bool CupOver(FenbeNex.ChampionshipItem row)
        {
            List<string> ranks;
            return mGame.MatchRanks.TryGetValue("match" + row.mID, out ranks) && ranks.Count >= row.mLimit;
        }

        // What a player entering the battle with tank me is sent: its tank, the other tanks, the scores, the
        // saved map's bricks shot down.
        CMD_FAST_JOINGAME_SC Join(Arena arena, Fighter me, CMD_FAST_JOINGAME_SC first)
        {
            CMD_FAST_JOINGAME_SC join = ProtoBuf.Serializer.DeepClone(first);
            join.playerInfo = arena.Base(me);
            join.otherPlayerList.Clear();
            join.otherPlayerList.AddRange(arena.Fighters.Where(f => f != me).Select(arena.Appear));
            join.iRedScore = arena.Scores[0];
            join.iBlueScore = arena.Scores[1];
            join.tilePosList.Clear();
            join.tilePosList.AddRange(arena.Broken);
            return join;
        }

        // Out of the battle it fights or watches in; an empty battle ends.
        void LeaveArena(Player p)
        {
            Arena arena = p != null ? p.Arena : null;
            if (arena == null)
                return;
            p.Arena = null;
            p.Fighter = null;
            arena.Fighters.RemoveAll(f => f.Player == p);
            if (arena.Watchers.Remove(p) || arena.Watchers.Values.Contains(p))
            {
                foreach (Player w in arena.Watchers.Where(w => w.Value == p).Select(w => w.Key).ToList())
                    arena.Watchers.Remove(w);
                arena.SpectatorCount();
            }
            if (!arena.HasPlayers)
                mGame.Arenas.Remove(arena);
        }

        List<FenbeNex.ChampionshipItem> Cups()
        {
            var table = mGame.Table<FenbeNex.Championship>("Championship");
            return table != null ? table.mSzDataList : new List<FenbeNex.ChampionshipItem>();
        }

        // An achievement's progress: the battles played, on the level line (type 2) the player's level.
        static int Progress(Player p, TaskRow row)
        {
            return row.mAchievementType == (int)enAchievementItemType.enAchievementItemType_LevelLine ? p.Level : p.Battles;
        }

        // The activity whose reward p may take now (its score reached, not taken yet), or null.
        FenbeNex.Model_EventItem ActivityReward(Player p, int type)
        {
            FenbeNex.Model_EventItem row = mGame.ModelEvent.FirstOrDefault(r => r.mType != 1 && r.mID == type);
            return p != null && row != null && RankScore(p, type) >= row.mScoreValue && !p.RankRewardsTaken.Contains(row.mID) ? row : null;
        }

        // A player's score in a ranking: followers, season points, or its record of a numerical activity (enX: iX).
        int RankScore(Player p, int type)
        {
            if (type == (int)RankType.enRankType_Fans)
                return mGame.Players.Values.Count(o => o.Follows.Contains(p.UUID));
            if (type == (int)RankType.enRankType_Segment || type == (int)RankType.enRankType_Valiant)
                return p.SeasonPoints;
            string name = Enum.GetName(typeof(RankType), type);
            PropertyInfo record = name != null && name.StartsWith("en") ? typeof(NumbericalRankRecord).GetProperty("i" + name.Substring(2)) : null;
            return record != null ? (int)record.GetValue(p.RankRecord) : 0;
        }

        // The season's level row of so many points (SeasonPointlevel: the last whose points are reached).
        FenbeNex.SeasonPointlevelItem SeasonLevel(int points)
        {
            var table = mGame.Table<FenbeNex.SeasonPointlevel>("SeasonPointlevel");
            return table?.mSzDataList.Where(r => r.mSeasonPointNum <= points).OrderBy(r => r.mSeasonPointNum).LastOrDefault();
        }

        // The season's end (setting GAME_SEASON_SECONDS): each player gets the reward of its season level and starts the
        // next season at 0 points; the players online are told (CMD_SEASON_FINISH) and sent their assets.
        void FinishSeason()
        {
            foreach (Player w in mGame.Players.Values.Where(o => o.HasProfile).ToList())
            {
                AccountSegment tier = Segment(w);
                var finish = new CMD_SEASON_FINISH_SC { iCurSeason = mGame.Season, iSegment = tier.iSegment, iStar = tier.iStar, iTeamSegment = tier.iTeamSegment, iCupBeforeSeason = w.SeasonPoints };
                foreach (AwardUnit award in Game.Awards(SeasonLevel(w.SeasonPoints)?.mSeasonReward))
                {
                    Award(w, award);
                    finish.awardList.Add(award);
                }
                w.SeasonPoints = 0;
                w.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_SEASON_FINISH, scSeasonFinish = finish });
                w.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_PUSH_ASSERT, scPushAsset = new CMD_PUSH_ASSERT_SC { updateAssets = Assets(w) } });
            }
            mGame.Season++;
            mGame.SeasonEnd = DateTime.Now.AddSeconds(mGame.SeasonSeconds);
            // and their info, as at login, so that the season view shows the new season
            foreach (Player w in mGame.Players.Values.Where(o => o.HasProfile && o.Send != null).ToList())
                w.Session?.Handle(new CSMessage { iCmd = (int)GAMECMD.CMD_QUERY_PLAYERINFO });
        }

        // To the other members of p's room.
        void ToRoom(Player p, SCMessage msg)
        {
            foreach (Player o in mGame.Players.Values)
                if (o != p && o.RoomID == p.RoomID && o.Send != null)
                    o.Send(msg);
        }

        // Puts this client in the rule's queue and tells it it waits; when the queue holds the rule's players (two, or one
        // with the stand-in's robots) they are matched and their battles start.
        void Queue(int rule, bool robots)
        {
            List<Session> queue;
            if (!mGame.Queues.TryGetValue(rule, out queue))
                mGame.Queues[rule] = queue = new List<Session>();
            LeaveQueue();
            queue.Add(this);
            if (rule == (int)RoomGameRule.enRoomGameRule_OnePKOne)
                mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_ONEPKONE_QUEUE, scOnePkOneQueue = new CMD_ONEPKONE_QUEUE_SC() });
            else if (rule == (int)RoomGameRule.enRoomGameRule_Misc)
                mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_MISC_QUEUE, scMiscQueue = new CMD_MISC_QUEUE_SC() });
            else
                mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_TEAM_QUEUE, scTeamQueue = new CMD_TEAM_QUEUE_SC() });
            List<Session> matched = robots ? new List<Session> { this } : queue.Take(2).ToList();
            if (matched.Count < 2 && !robots)
                return;
            foreach (Session s in matched)
            {
                queue.Remove(s);
                s.mPlayer.RoomID = mPlayer.RoomID; // the match's players fight in one battle
                s.JoinBattle(s.mPlayer);
            }
        }

        // False when this client waited in no queue.
        bool LeaveQueue()
        {
            bool left = false;
            foreach (List<Session> queue in mGame.Queues.Values)
                left |= queue.Remove(this);
            return left;
        }

        // A refusal that the client shows with its own text for the error code.
        bool Refuse(object reply, ErrorCode code)
        {
            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_ERROR_MSG, scErrorMsg = new CMD_ERROR_MSG_SC { strErrorMsg = code.ToString(), iErrorCode = (int)code } });
            return Fail(reply);
        }

        static RoomMember Member(Player p, bool owner)
        {
            TankInfo tank = p.Tanks.FirstOrDefault(t => t.iTankID == p.CurTank);
            return new RoomMember { iMemberID = p.MemberID, strName = p.Profile.strName, bOwner = owner, iSide = p.Side, iTankID = p.CurTank, iTankSkinID = tank != null ? tank.iCurSkin : 0, iTankShellID = tank != null ? tank.iCurShell : 0, segmentInfo = new AccountSegment { iPlayerLevel = p.Level },
                iHealthLv = tank != null ? tank.iHealthLv : 0, iCommonAttackLv = tank != null ? tank.iCommonAttackLv : 0, iSuperSkillLv = tank != null ? tank.iSuperSkillLv : 0 };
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

        // A chest opened early from its slot: a win-point chest a diamond for each Global KEY_DIAMOND_MEDAL medals it lacks (none
        // with its medals all won), a battle chest a diamond for each KEY_DIAMOND_TIME seconds of its unlock time left (the
        // price its box shows).
        string SlotPrice(ChestItem chest, long now)
        {
            int per = Math.Max(1, mGame.GlobalInt(chest.iMedalToOpen >= 0 ? enGlobal.KEY_DIAMOND_MEDAL : enGlobal.KEY_DIAMOND_TIME, 1));
            long left = chest.iMedalToOpen >= 0 ? Math.Max(0, chest.iMedalToOpen - mPlayer.Medals) : chest.iChestStartTime > 0 ? chest.iChestStartTime + chest.iTimeToOpen - now : chest.iTimeToOpen;
            return "0#" + (int)enMonetaryUnitType.enMonetaryUnitType_GEM + "#" + (left + per - 1) / per;
        }

        static void AddItem(Player p, int id, int count)
        {
            ItemInfo item = p.Items.FirstOrDefault(i => i.iItemID == id);
            if (item == null)
                p.Items.Add(item = new ItemInfo { iItemID = id });
            item.iCount += count;
        }

        // Prop awards: id 1 gold, 2 diamonds.
        void Award(Player p, AwardUnit award)
        {
            if (award.iType == (int)enAwardType.enAwardType_Prop && award.iId == 1)
                p.Gold += award.iVal;
            else if (award.iType == (int)enAwardType.enAwardType_Prop && award.iId == 2)
                p.Diamond += award.iVal;
            else if (award.iType == (int)enAwardType.enAwardType_Item)
                AddItem(p, award.iId, award.iVal);
            else if (award.iType == (int)enAwardType.enAwardType_Tank && !p.Tanks.Any(t => t.iTankID == award.iId))
                p.Tanks.Add(mGame.NewTank(award.iId));
        }

        int FreeDrawsLeft(Player p)
        {
            return p == null ? 0 : mGame.GlobalInt(enGlobal.KEY_EQUIPZONE_GOLDDAILYFREECOUNT, 0) - (p.FreeDrawDay == DateTime.Now.Date ? p.FreeDraws : 0);
        }

        // A player's invitation code: the start of the UUID, in upper case as the client sends codes.
        static string InvitationCode(Player p)
        {
            return p.UUID.Substring(0, 8).ToUpperInvariant();
        }

        // Follow: whom p follows; Follower: who follows p; MutualFollowing: both; no rivals are kept.
        IEnumerable<Player> Relations(Player p, RelationType type)
        {
            IEnumerable<Player> follow = p.Follows.Select(u => mGame.Players[u]);
            IEnumerable<Player> followers = mGame.Players.Values.Where(o => o.Follows.Contains(p.UUID));
            if (type == RelationType.en_RelationType_Follow)
                return follow;
            if (type == RelationType.en_RelationType_Follower)
                return followers;
            if (type == RelationType.en_RelationType_MutualFollowing)
                return follow.Intersect(followers);
            return Enumerable.Empty<Player>();
        }

        // Clans: the members are the players whose TeamUUID names the clan, each with its TeamRight.
        IEnumerable<Player> Members(string team)
        {
            return mGame.Players.Values.Where(m => m.TeamUUID == team);
        }

        List<TeamGroup> Groups(string team)
        {
            List<TeamGroup> list;
            if (!mGame.TeamGroups.TryGetValue(team ?? string.Empty, out list))
                mGame.TeamGroups[team ?? string.Empty] = list = new List<TeamGroup>();
            return list;
        }

        static TeamGroupMember GroupMember(Player p)
        {
            return new TeamGroupMember { strUUID = p.UUID, strName = p.Profile.strName, iHeadID = p.Profile.iHeadId, iState = 1 };
        }

        // A squad change, to the squad's members online.
        void ToGroup(TeamGroup group, CMD_TEAM_GROUP_CHG_SC change)
        {
            foreach (TeamGroupMember m in group.stTeamGroupMember.ToList())
                mGame.Players[m.strUUID].Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_TEAM_GROUP_CHG, scGroupChange = change });
        }

        // Another member of p's clan, by UUID.
        Player Member(Player p, string uuid)
        {
            Player who;
            return p != null && p.TeamUUID != string.Empty && mGame.Players.TryGetValue(uuid ?? string.Empty, out who) && who != p && who.TeamUUID == p.TeamUUID ? who : null;
        }

        List<string> Applies(string team)
        {
            List<string> list;
            return mGame.TeamApplies.TryGetValue(team ?? string.Empty, out list) ? list : new List<string>();
        }

        void JoinTeam(Player p, TeamInfo info)
        {
            p.TeamUUID = info.strTeamUUID;
            p.TeamName = info.strTeamName;
            p.TeamRight = (int)TeamMemberRight.en_Right_Member;
            p.TeamContribution = 0;
            foreach (List<string> list in mGame.TeamApplies.Values)
                list.Remove(p.UUID);
            p.Send?.Invoke(new SCMessage { iCmd = (int)GAMECMD.CMD_TEAM_JOIN_TEAM_NOTICE, scJoinFightTeamNotice = new CMD_TEAM_JOIN_TEAM_NOTICE_SC { strTeamUUID = info.strTeamUUID, strTeamName = info.strTeamName } });
        }

        TeamListInfo ListInfo(TeamInfo info)
        {
            return new TeamListInfo { strTeamUUID = info.strTeamUUID, strTeamName = info.strTeamName, iTeamFlagID = info.iTeamFlagID, iTeamMemberCount = Members(info.strTeamUUID).Count(), iTeamMaxMemberCount = info.iTeamMaxMemberCount, iTeamType = info.iTeamType, iTeamCupNumMin = info.iTeamCumNumMin };
        }

        TeamMember TeamMember(Player p, TeamInfo info)
        {
            return new TeamMember { strUUID = p.UUID, strName = p.Profile.strName, iHeadID = p.Profile.iHeadId, iSex = p.Profile.iSex, iSegment = 1, iTeamSegment = 1, bOnline = 1, iMemberRight = p.TeamRight, iTotalContribution = p.TeamContribution, bDirector = Groups(info.strTeamUUID).Any(g => g.strDirectorUUID == p.UUID) };
        }

        // The DIY maps: the blocks p may place under a game rule (at first Game.StartBlocks of each ElementIcon block that no
        // BuildingLvUp row has as its next level), a building's level row, a table string's part for the rule ("DIY map|commander
        // map"), the running upgrade with its time left, and a refusal with the error code the client shows.
        Dictionary<int, int> Blocks(Player p, int rule)
        {
            Dictionary<int, int> blocks;
            if (!p.Blocks.TryGetValue(rule, out blocks))
            {
                var icons = mGame.Table<FenbeNex.ElementIcon>("ElementIcon");
                var levels = mGame.Table<FenbeNex.BuildingLvUp>("BuildingLvUp");
                p.Blocks[rule] = blocks = new Dictionary<int, int>();
                foreach (FenbeNex.ElementIconItem icon in icons != null ? icons.mSzDataList : new List<FenbeNex.ElementIconItem>())
                    if (levels == null || !levels.mSzDataList.Any(l => l.mNextBuildingId == icon.mBlockID))
                        blocks[icon.mBlockID] = Game.StartBlocks;
            }
            return blocks;
        }

        FenbeNex.BuildingLvUpItem Building(int id)
        {
            var levels = mGame.Table<FenbeNex.BuildingLvUp>("BuildingLvUp");
            return levels != null ? levels.mSzDataList.FirstOrDefault(l => l.mBuildingId == id) : null;
        }

        static string Part(string value, int rule)
        {
            string[] parts = (value ?? string.Empty).Split('|');
            return rule == (int)RoomGameRule.enRoomGameRule_DIYChampionship || parts.Length < 2 ? parts[0] : parts[1];
        }

        static stUpgradeItem Upgrading(stUpgradeItem running)
        {
            int left = Math.Max(0, running.iBeginTime + running.iTotalTime - (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            return new stUpgradeItem { iBlockID = running.iBlockID, iGameRule = running.iGameRule, posX = running.posX, posY = running.posY, iTotalTime = running.iTotalTime, iBeginTime = running.iBeginTime, iLeftTime = left };
        }

        bool Refuse(object reply, int error)
        {
            SetMember(reply, "iResult", error);
            mSend(new SCMessage { iCmd = (int)GAMECMD.CMD_ERROR_MSG, scErrorMsg = new CMD_ERROR_MSG_SC { strErrorMsg = string.Empty, iErrorCode = error } });
            return true;
        }

        static bool Fail(object reply)
        {
            SetMember(reply, "iResult", 1);
            return true;
        }

        AccountSegment Segment(Player p)
        {
            var s = new AccountSegment { iSegment = 1, iTeamSegment = 1, bFinishGuide = true, iCurSeason = mGame.Season, iCurSeasonLeftSec = (int)Math.Max(0, (mGame.SeasonEnd - DateTime.Now).TotalSeconds) };
            if (p != null)
            {
                // The tier and its stars: the season level of the player's points.
                FenbeNex.SeasonPointlevelItem level = SeasonLevel(p.SeasonPoints);
                if (level != null)
                {
                    s.iSegment = level.mSeasonPointLevel;
                    s.iStar = level.mStarLevel;
                }
                s.RankRecord = p.RankRecord;
                s.iPlayerLevel = p.Level;
                s.iPlayerExp = p.Exp;
                s.strTeamUUID = p.TeamUUID;
                s.strTeamName = p.TeamName;
                s.iValiantPoint = p.SeasonPoints;
                s.strInvitationCode = InvitationCode(p);
                foreach (Player friend in mGame.Players.Values.Where(o => o.InvitedBy == p.UUID))
                    s.lstInvitationList.Add(new InvitationInfo { strUUID = friend.UUID, strNickName = friend.Profile.strName, iHead = friend.Profile.iHeadId });
            }
            return s;
        }

        static string AssetsKey(Player p)
        {
            return p == null ? null : p.Gold + "/" + p.Diamond + "/" + p.Iron + "/" + p.Source + "/" + string.Join(",", p.Items.Select(i => i.iItemID + ":" + i.iCount)) + "/" + p.Tanks.Count + "/" + string.Join(",", p.Chests.Select(c => c.iChestId + ":" + c.iChestStartTime));
        }

        // Commander mode's line-up: the one saved, then the player's other tanks, in its eight places.
        static List<TankInfoCommander> LineUp(Player p)
        {
            List<TankInfoCommander> lineUp = p.CommanderTanks.Where(t => p.Tanks.Any(o => o.iTankID == t.iTankID)).ToList();
            lineUp.AddRange(p.Tanks.Where(t => !lineUp.Any(c => c.iTankID == t.iTankID)).Select(t => new TankInfoCommander { iTankID = t.iTankID }));
            return lineUp.Take(LineUpPlaces).ToList();
        }

        static AccountAssets Assets(Player p)
        {
            var a = new AccountAssets { iGold = p.Gold, iDiamond = p.Diamond, iCurrentTank = p.CurTank, iCostIron = p.Iron, iCostSource = p.Source, iMedalCount = p.Medals };
            a.szTankList.AddRange(p.Tanks);
            a.szItemList.AddRange(p.Items);
            a.lstTankListCommander.AddRange(LineUp(p));
            // An unlocking chest counts down from its start time to 0 (ready).
            foreach (ChestItem chest in p.Chests)
                if (chest.iChestStartTime > 0)
                    chest.iChestLeftSec = Math.Max(0, chest.iChestStartTime + chest.iTimeToOpen - (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            a.szChestList.AddRange(p.Chests);
            a.bIsGetNewPlayerGiftBag = p.GotGift;
            a.iOnlineChestLeftTime = (int)Math.Max(0, p.FreeChestAt - DateTimeOffset.UtcNow.ToUnixTimeSeconds());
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
