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
        }

        public void Handle(CSMessage req)
        {
            PropertyInfo field = ReplyField(req);
            Console.WriteLine("GameServer: cmd " + req.iCmd + " (" + Enum.GetName(typeof(GAMECMD), req.iCmd) + ") -> " + (field != null ? field.Name : "-"));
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
                case null:
                    // Ping: answered with the same command; anything else without a reply type goes unanswered.
                    return req.iCmd == (int)GAMECMD.CMD_PING;
                default:
                    return true; // the blank reply: success with empty lists
            }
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
