/*
 * Tests of the social features that drive the client through run.Do text commands ("click",
 * "call", "type"), let time pass with run.Run and run.RunUntil, and then check both on-screen text
 * and the server state kept in run.Server.Game. The helpers at the top read what the client shows:
 * the active scripts, the local player's server record, localized text, the latest tip and
 * addressable row paths. The other helpers write server state directly, adding players and clans
 * and opening extra Session objects that authenticate as those players and collect what the server
 * sends them. A typical test logs in as a guest, seeds state, acts through the UI or a second
 * session, and polls, because replies arrive over time. When a test changes a value on the server
 * that the client already holds, it asks for it again before it checks the screen.
 */
using System.Collections.Generic;
using System.Linq;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Chat, friends, clans, squads, ranking and season, driven as the player types them; a second player
    // is another client of the stand-in.
    public class SocialTests
    {
        /// <summary>
        /// Walks every object Host.All returns, keeps only those active in the hierarchy, and
        /// flattens their components of type T. Hidden rows and closed windows therefore drop out,
        /// which is what lets tests poll for a row or window to appear or disappear. Results keep
        /// Host.All order.
        /// </summary>
        static IEnumerable<T> Scripts<T>() where T : Component
        {
            return Host.All().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>());
        }

        /// <summary>
        /// Looks up the server's Player record by the UUID the client's actor holds. The indexer
        /// throws if no player has that UUID, so this works only after LoginAsGuest. The result is
        /// the live server object: tests read changes from it and also write fields such as Gold or
        /// Level straight into it.
        /// </summary>
        static GameServer.Player Me(GameRun run)
        {
            return run.Server.Game.Players[LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mUUID];
        }

        /// <summary>
        /// Goes through LocManager, so assertions compare against whatever text the loaded language
        /// gives for the key rather than a hardcoded string.
        /// </summary>
        static string Text(enLanguage key)
        {
            return LMMonoSignleton<LocManager>.GetInstance().GetText(key);
        }

        // The tip the game shows last.
        static string Tip()
        {
            // Takes the last active SampleTipsScript in Host.All order. It gives null when no tip
            // is showing, which the chat test expects for some inputs.
            return Scripts<SampleTipsScript>().LastOrDefault()?.mContext.text;
        }

        // The object of a list row, as the player names it ("path#n").
        static string Row(Component row)
        {
            // Addresses a row that shares its path with its sibling clones, in the "path#n" form
            // that run.Do accepts.
            string path = Host.PathOf(row.gameObject);
            // Active objects are sorted ahead of inactive ones, and OrderByDescending is stable,
            // so active rows keep their Host.All order and get the low numbers.
            var same = Host.All().OrderByDescending(g => g.activeInHierarchy).Where(g => Host.PathOf(g) == path).ToList();
            // The suffix is 1-based. For example, the second of three active
            // "X/mGrid/mCell(Clone)" rows becomes "X/mGrid/mCell(Clone)#2".
            return path + "#" + (same.IndexOf(row.gameObject) + 1);
        }

        // Another player of this server, as the stand-in keeps them.
        static GameServer.Player Other(GameRun run, string name)
        {
            bool created;
            // Passing null asks the game to make a fresh player, and the created flag is ignored.
            // The player exists only on the server; nothing is signed in as them until Client is
            // called.
            GameServer.Player other = run.Server.Game.Login(null, out created);
            // Marks the profile as present and names it, so lists and rankings have a name to show
            // and to match on.
            other.HasProfile = true;
            other.Profile.strName = name;
            return other;
        }

        /// <summary>
        /// Writes clan membership straight into the player record, without going through any
        /// request. The team string is used as both UUID and name, which matches OthersTeam, where
        /// a clan's UUID equals its name.
        /// </summary>
        static void Join(GameServer.Player who, string team, GSProto.TeamMemberRight right)
        {
            who.TeamUUID = team;
            who.TeamName = team;
            who.TeamRight = (int)right;
        }

        // A clan another player founded, as the stand-in keeps it.
        static GSProto.TeamInfo OthersTeam(GameRun run, string name, GSProto.em_team_type type)
        {
            // Each clan gets its own captain, named after the clan. For "Lions" that is "Lions
            // captain".
            GameServer.Player owner = Other(run, name + " captain");
            // A level 1 clan with 20 places. strTeamUUID and strTeamName are both the given name,
            // so tests can use "Lions" as the key wherever a UUID is asked for.
            var team = new GSProto.TeamInfo { strTeamUUID = name, strTeamName = name, strCreaterUUID = owner.UUID, strCreaetName = owner.Profile.strName, iTeamLevel = 1, iTeamMaxMemberCount = 20, iTeamType = (int)type };
            run.Server.Game.Teams[name] = team;
            // Starts an empty request list for the clan, so a join request sent to it has a list
            // to land in.
            run.Server.Game.TeamApplies[name] = new List<string>();
            // The captain joins after the team is stored, so their TeamUUID refers to a clan that
            // already exists in Teams.
            Join(owner, name, GSProto.TeamMemberRight.en_Right_Captain);
            return team;
        }

        // A second client of the stand-in, signed in as the given player; what it is sent goes to inbox.
        static GameServer.Session Client(GameRun run, GameServer.Player who, List<GSProto.SCMessage> inbox)
        {
            // The sink appends every server message to the inbox under a lock, and Got takes the
            // same lock, so an append and a read never overlap.
            var client = new GameServer.Session(run.Server.Game, m => { lock (inbox) inbox.Add(m); });
            // Authenticating with the player's UUID makes this session act as that player. Later
            // Handle calls on it are then treated as coming from them.
            client.Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_RS_AUTH, reqAuth = new GSProto.CMD_RS_AUTH_CS { accountInfo = new GSProto.GameAccount { strUUID = who.UUID } } });
            return client;
        }

        static bool Got(List<GSProto.SCMessage> inbox, System.Func<GSProto.SCMessage, bool> what)
        {
            // Holds the same lock as the session sink while it scans, so a message that arrives
            // mid-check is either seen whole or not at all.
            lock (inbox)
                return inbox.Any(what);
        }

        // The Social tab of the hall, on its My Clan page: names a new clan and sends it.
        static void CreateTeam(GameRun run, string name, bool approve = false)
        {
            // mMainTapItem3 is the hall tab that holds the Social window. The one-second run that
            // follows lets it open before its methods are called.
            run.Do("click mMainTapItem3");
            run.Run(1f);
            run.Do("call Social(Clone) OnClickTabMyClan");
            // With approve set, the clan is created with the request-approval type, which the
            // captain test checks as em_team_type_aprove.
            if (approve)
                run.Do("call mFightCreateObj OnApplyTypeRightClick");
            run.Do("type mFightCreateObj/mInputName " + name);
            run.Do("call mFightCreateObj OnCreatFightTeamClick");
            // Waits on server state, not the UI: the clan exists once the player's server record
            // carries a team UUID. The extra second that follows lets the client update its pages.
            Assert.True(run.RunUntil(() => Me(run).TeamUUID != string.Empty, 5f), "the clan was not created");
            run.Run(1f);
        }

        [Fact]
        public void ClanChatGoesToTheClanMates()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                CreateTeam(run, "Tigers");
                GameServer.Player bob = Other(run, "Bob");
                Join(bob, Me(run).TeamUUID, GSProto.TeamMemberRight.en_Right_Member);
                var bobsInbox = new List<GSProto.SCMessage>();
                GameServer.Session bobsClient = Client(run, bob, bobsInbox);

                // Opens the chat window from the hall. The test's player is the clan captain, so
                // the window is on the clan channel.
                run.Do("call UILogin OnChatEvent");
                run.Run(1f);
                run.Do("type Chat(Clone)/mInputText hello team");
                run.Do("call Chat(Clone) OnSendChatInfoClick");
                // The player's own messages are drawn with the right-hand label of a chat item.
                Assert.True(run.RunUntil(() => Scripts<UIChatItem>().Any(i => i.mRightLabelText.text == "hello team"), 5f), "the message is not shown");
                // The server passes clan chat to the other members as scTeamChatNotice, which is
                // checked in Bob's session inbox.
                Assert.True(run.RunUntil(() => Got(bobsInbox, m => m.scTeamChatNotice != null && m.scTeamChatNotice.strChatSend == "hello team"), 5f), "the clan mate did not get it");

                // Bob sends on the fight-team channel through his own session. Messages from
                // others show in the left-hand label.
                bobsClient.Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_TEAM_CHAT_SEND, csTeamChatSend = new GSProto.CMD_TEAM_CHAT_SEND_CS { iChatChannel = (int)GSProto.ChatChannelType.en_ChatChannel_FightTeam, strChatSend = "hi captain" } });
                Assert.True(run.RunUntil(() => Scripts<UIChatItem>().Any(i => i.mLeftLabelText.text == "hi captain"), 5f), "the clan mate's message is not shown");

                // The window opened again while open: one emoticon goes into the text once and closes the emoticons.
                run.Do("call UILogin OnChatEvent");
                // Clicks the first emoticon cell while the window stays open from the earlier
                // call.
                run.Do("click Chat(Clone)/mChatExpressionGrid/mGrid/mCell(Clone)");
                Assert.Equal("1", run.Find("Chat(Clone)/mInputText").GetComponent<UIInput>().value); // ChatExpression: the first is 1
                // Once an emoticon is picked, the emoticon panel can no longer be found.
                Assert.Null(run.Find("Chat(Clone)/mChatExpressionObj"));
            }
        }

        [Fact]
        public void AClansChatHistoryHoldsOnlyItsOwnTalk()
        {
            using (var run = new GameRun())
            {
                // Bob's clan, Lions, gets a message before the player has any clan. The check is
                // that this talk does not leak into the player's new clan.
                run.LoginAsGuest();
                GameServer.Player bob = Other(run, "Bob");
                Join(bob, OthersTeam(run, "Lions", GSProto.em_team_type.em_team_type_open).strTeamUUID, GSProto.TeamMemberRight.en_Right_Member);
                Client(run, bob, new List<GSProto.SCMessage>()).Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_TEAM_CHAT_SEND, csTeamChatSend = new GSProto.CMD_TEAM_CHAT_SEND_CS { iChatChannel = (int)GSProto.ChatChannelType.en_ChatChannel_FightTeam, strChatSend = "roar" } });
                CreateTeam(run, "Tigers"); // the new clan's chat history is asked for
                run.Do("call UILogin OnChatEvent");
                run.Run(1f);
                run.Do("type Chat(Clone)/mInputText purr");
                run.Do("call Chat(Clone) OnSendChatInfoClick");
                // Waiting for the player's own message confirms that the chat window has loaded
                // its history before the absence check runs.
                Assert.True(run.RunUntil(() => Scripts<UIChatItem>().Any(i => i.mRightLabelText.text == "purr"), 5f), "the message is not shown");
                // No left-hand item may carry Lions' message.
                Assert.DoesNotContain(Scripts<UIChatItem>(), i => i.mLeftLabelText.text == "roar");
            }
        }

        [Fact]
        public void ChatRefusesEmptyReservedAndTooFastMessages()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // With no clan the window opens on the system tab: nothing goes out as clan chat.
                run.Do("call UILogin OnChatEvent");
                run.Run(1f);
                run.Do("type Chat(Clone)/mInputText hello");
                run.Do("call Chat(Clone) OnSendChatInfoClick");
                // Three seconds is more than enough for a send to arrive, so the empty history
                // means nothing went out.
                run.Run(3f);
                Assert.Empty(run.Server.Game.ChatHistory);

                CreateTeam(run, "Tigers");
                run.Do("call UILogin OnChatEvent");
                run.Run(1f);
                // The submit path with nothing typed shows its own tip.
                run.Do("call Chat(Clone) OnSubmitChatEvent"); // the input's submit, with nothing typed
                Assert.Equal("Type a message first.", Tip());
                // Lets the tip and the send cooldown pass before the loop starts.
                run.Run(3f);
                // An empty text through the send button must show no tip at all. A text with a
                // reserved word shows the not-allowed tip. Neither reaches the server.
                foreach (var (text, tip) in new[] { ("", null), ("you admin", "Your message contains a word that is not allowed.") }) // ReservedWords: admin
                {
                    run.Do("type Chat(Clone)/mInputText " + text);
                    run.Do("call Chat(Clone) OnSendChatInfoClick");
                    Assert.Equal(tip, Tip());
                    run.Run(3f); // past the send cooldown
                }
                // None of the refused inputs reached the server's history.
                Assert.Empty(run.Server.Game.ChatHistory);
                // Two sends with no wait between them. The first goes out and starts the cooldown.
                run.Do("type Chat(Clone)/mInputText one");
                run.Do("call Chat(Clone) OnSendChatInfoClick");
                run.Do("type Chat(Clone)/mInputText two");
                run.Do("call Chat(Clone) OnSendChatInfoClick"); // within the cooldown: a tip, not sent
                Assert.Equal("You are sending messages too fast.", Tip());
                run.Run(1f);
                // Only the first message reached the server.
                Assert.Equal(new[] { "one" }, run.Server.Game.ChatHistory.Select(c => c.strChatSend));
            }
        }

        [Fact]
        public void PrivateChatOpensFromTheFriendsPage()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player bob = Other(run, "Bob");
                // Makes the player follow Bob directly on the server, so Bob is listed on the
                // Follow page.
                Me(run).Follows.Add(bob.UUID);
                var bobsInbox = new List<GSProto.SCMessage>();
                GameServer.Session bobsClient = Client(run, bob, bobsInbox);
                // Bob writes before the player opens anything. The message must still show when
                // the private chat is opened later.
                bobsClient.Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_CHAT, csChat = new GSProto.CMD_CHAT_CS { strRecvUUID = Me(run).UUID, strContent = "hi there" } });

                run.Do("click mMainTapItem3");
                run.Run(1f);
                // Opens the friends tab and calls SetDisplay, which asks for the list the row
                // check below waits on.
                run.Do("call Social(Clone) OnClickTab2");
                run.Do("call Social(Clone)/Friends SetDisplay");
                Assert.True(run.RunUntil(() => run.Text("Friends/Follow/mGrid/mGrid/mCell(Clone)/mName") == "Bob", 5f), "the followed player is not listed");
                // The tab title counts one followed player.
                Assert.Equal("1", run.Text("Friends/Tabs/1/mTitleCnt"));
                // The row's chat handler opens a private chat window titled with the row's player
                // name.
                run.Do("call Friends/Follow/mGrid/mGrid/mCell(Clone) HandleChatEvent");
                run.Run(1f);
                Assert.Equal("Bob", run.Text("SocialChat(Clone)/mTitleLabel"));
                Assert.Contains(Scripts<UIChatItem>(), i => i.mLeftLabelText.text == "hi there");
                run.Do("type SocialChat(Clone)/mChat/mInputText hello Bob");
                run.Do("call SocialChat(Clone)/mChat OnSendChatInfoClick");
                // Checked at once, without RunUntil, so the client draws the player's own message
                // as soon as it is sent.
                Assert.Contains(Scripts<UIChatItem>(), i => i.mRightLabelText.text == "hello Bob");
                Assert.True(run.RunUntil(() => Got(bobsInbox, m => m.scChat != null && m.scChat.strContent == "hello Bob"), 5f), "Bob did not get the answer");
                // A message from Bob while the chat is open must be added to the open window.
                bobsClient.Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_CHAT, csChat = new GSProto.CMD_CHAT_CS { strRecvUUID = Me(run).UUID, strContent = "fine thanks" } });
                Assert.True(run.RunUntil(() => Scripts<UIChatItem>().Any(i => i.mLeftLabelText.text == "fine thanks"), 5f), "the answer is not shown in the open chat");
            }
        }

        [Fact]
        public void FollowersAreListedAndFollowedBack()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player fan = Other(run, "Fan");
                // The fan follows the player but not the other way round, so the fan is a follower
                // only.
                fan.Follows.Add(Me(run).UUID);
                run.Do("call UILogin OnFriendEvent");
                // Waits for the followers tab count. The mutual list, shown first, must not yet
                // hold the fan.
                Assert.True(run.RunUntil(() => run.Text("FansDetail(Clone)/mTabList/mListItem2/mNum") == "1", 5f), "the followers are not counted");
                Assert.DoesNotContain(Scripts<UIFansItem>(), i => i.mLabelPlayerName.text == "Fan"); // mutual: none yet
                // Switches to the followers tab, where the fan should be listed.
                run.Do("call FansDetail(Clone)/mTabList/mListItem2 OnClickEvent"); // the followers tab
                Assert.True(run.RunUntil(() => Scripts<UIFansItem>().Any(i => i.mLabelPlayerName.text == "Fan"), 5f), "the follower is not listed");

                // Following back by account (the QR code box); not oneself.
                run.Do("call FansDetail(Clone) OnQRCodeBoxClick");
                run.Run(1f);
                // Searching for one's own UUID is refused with the no-follow-self tip.
                run.Do("type QRCodeBox(Clone)/mInputAccount " + Me(run).UUID);
                run.Do("call QRCodeBox(Clone) OnSearchPlayerByUUIDClick");
                Assert.Equal(Text(enLanguage.KEY_NO_FOCUS_ON_SELF), Tip());
                run.Do("type QRCodeBox(Clone)/mInputAccount " + fan.UUID);
                run.Do("call QRCodeBox(Clone) OnSearchPlayerByUUIDClick");
                // The search box shows the found player's name before following is possible.
                Assert.True(run.RunUntil(() => run.Text("QRCodeBox(Clone)/mLeftLabelName") == "Fan", 5f), "the player was not found");
                run.Do("call QRCodeBox(Clone) OnFocusClick");
                // Following back is checked on the server. It makes the relation mutual, so the
                // friends count on tab 0 becomes 1.
                Assert.True(run.RunUntil(() => Me(run).Follows.Contains(fan.UUID), 5f));
                Assert.True(run.RunUntil(() => run.Text("FansDetail(Clone)/mTabList/mListItem0/mNum") == "1", 5f), "the friend is not counted");

                // Another player's profile, then one's own: one's own signature is editable, and not theirs.
                fan.Profile.strSignature = "Fan was here";
                // Row addresses the fan's row among the cloned rows. Clicking it opens the fan's
                // profile.
                run.Do("click " + Row(Scripts<UIFansItem>().First(i => i.mLabelPlayerName.text == "Fan")));
                Assert.True(run.RunUntil(() => run.Text("PlayerInfo(Clone)/mLabelName") == "Fan", 5f), "the player's profile did not show");
                run.Do("call UILogin OpenPlayInfo"); // the hall's own profile
                Assert.True(run.RunUntil(() => run.Text("PlayerInfo(Clone)/mLabelName") == Me(run).Profile.strName, 5f), "one's own profile did not show");
                // The enabled collider is what makes one's own signature field take input.
                Assert.True(run.Find("PlayerInfo(Clone)/mSignInput").GetComponent<BoxCollider>().enabled, "one's own signature cannot be edited");
                // The player's own signature is empty, so none of the fan's text stays in the
                // reused window.
                Assert.Equal(string.Empty, run.Find("PlayerInfo(Clone)/mSignInput").GetComponent<UIInput>().value);

                // Closed after two opens, the profile hears none of the hall's achievement notices.
                run.Do("call PlayerInfo(Clone) OnCloseEvent");
                // Console.Error is redirected for the three seconds after the close, so any
                // exception logged while the hall runs on is captured.
                var log = new System.IO.StringWriter();
                System.IO.TextWriter console = System.Console.Error;
                System.Console.SetError(log);
                // The finally block restores the original writer even when Run throws, so later
                // tests log normally.
                try { run.Run(3f); }
                finally { System.Console.SetError(console); }
                Assert.Null(run.Find("PlayerInfo(Clone)"));
                // The captured log must not contain "Exception" at all.
                Assert.DoesNotContain("Exception", log.ToString());
            }
        }

        [Fact]
        public void InvitationCodeOfAFriendIsTakenOnce()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player bob = Other(run, "Bob"), ann = Other(run, "Ann");
                // A player's code is the first eight characters of their UUID. The player's own
                // code is upper-cased as the screen shows it; Bob's is used as it appears in his
                // UUID.
                string mine = Me(run).UUID.Substring(0, 8).ToUpperInvariant(), bobs = bob.UUID.Substring(0, 8);
                int diamonds = Me(run).Diamond;
                run.Do("click mMainTapItem3");
                run.Run(1f);
                // The invite script shows the player's own code.
                Assert.Equal(mine, run.Text("mInviteScript/invitationCode"));

                run.Do("type mInviteScript/mInput " + mine.ToLowerInvariant()); // one's own code: refused before sending
                run.Do("call mInviteScript OnInviteFriendClick");
                // The lowercase form of one's own code is still refused, so case does not matter
                // in the comparison.
                Assert.Equal(Text(enLanguage.KEY_INVITE_HELP_1), Tip());
                run.Run(1f);
                // Nothing was recorded on the server for the refused attempt.
                Assert.Equal(string.Empty, Me(run).InvitedBy);
                run.Do("type mInviteScript/mInput " + bobs);
                run.Do("call mInviteScript OnInviteFriendClick");
                // Bob's code sets InvitedBy on the server to Bob's UUID.
                Assert.True(run.RunUntil(() => Me(run).InvitedBy == bob.UUID, 5f), "the friend's code was not taken");
                Assert.True(run.RunUntil(() => run.Text("RewardsShow(Clone)/mRewards0/mCount") == "20"), "no award shown"); // Global row 86
                // The 20 diamonds shown in the award are paid on the server.
                Assert.Equal(diamonds + 20, Me(run).Diamond);

                // A code of no player, then a second friend's code: refused with their errors, nothing paid.
                run.Do("type mInviteScript/mInput ZZZZ9999");
                run.Do("call mInviteScript OnInviteFriendClick");
                Assert.True(run.RunUntil(() => Tip() == Text(enLanguage.KEY_ERRORCODE_INCORRECTINVITATIONCODE)));
                // Ann is a real player, but the player has already taken Bob's code, so her code
                // gets the duplicate error.
                run.Do("type mInviteScript/mInput " + ann.UUID.Substring(0, 8));
                run.Do("call mInviteScript OnInviteFriendClick");
                Assert.True(run.RunUntil(() => Tip() == Text(enLanguage.KEY_ERRORCODE_DUPLICATEINVITATIONCODE)));
                // Neither refusal changed the inviter or the diamonds.
                Assert.Equal(bob.UUID, Me(run).InvitedBy);
                Assert.Equal(diamonds + 20, Me(run).Diamond);
            }
        }

        [Fact]
        public void CaptainCreatesAClanAndAcceptsARequest()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                int gold = Me(run).Gold;
                // Created with approval required, so a join request waits for the captain instead
                // of taking effect.
                CreateTeam(run, "Tigers", approve: true);
                // Reads the team the server stored under the UUID now in the player's record.
                GSProto.TeamInfo team = run.Server.Game.Teams[Me(run).TeamUUID];
                Assert.Equal("Tigers", team.strTeamName);
                Assert.Equal((int)GSProto.em_team_type.em_team_type_aprove, team.iTeamType);
                Assert.Equal(gold - 500, Me(run).Gold); // Global KEY_FIGHTTEAM_NEEDGOLD
                // The Social page shows the new clan's name.
                Assert.Equal("Tigers", run.Text("Social(Clone)/mFightTeamObj/mLabelFightTeamName"));

                // Bob asks to join: the clan keeps the request and the captain sees its mark.
                GameServer.Player bob = Other(run, "Bob");
                // Bob sends a join request through his own session.
                Client(run, bob, new List<GSProto.SCMessage>()).Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_REQ_JOIN_TEAM, csReqJoinTeam = new GSProto.CMD_REQ_JOIN_TEAM_CS { strTeamUUID = team.strTeamUUID } });
                // The clan needs approval, so Bob is not yet a member when the request returns.
                Assert.Equal(string.Empty, bob.TeamUUID);
                // The captain's page shows the request mark once the server tells the client.
                Assert.True(run.RunUntil(() => run.Find("Social(Clone)/mFightTeamInfoObj/mApplyRedObj") != null, 5f), "the captain was not told");
                run.Do("call Social(Clone)/mFightTeamInfoObj OnApplyClick");
                Assert.True(run.RunUntil(() => run.Text("WildTeamApplyList(Clone)/mGrid/mGrid/mCell(Clone)/mLabelPlayerName") == "Bob", 5f), "the request is not listed");
                run.Do("call WildTeamApplyList(Clone)/mGrid/mGrid/mCell(Clone) OnAcceptClick");
                Assert.True(run.RunUntil(() => bob.TeamUUID == team.strTeamUUID, 5f));
                // Accepting removes the request from the clan's list on the server.
                Assert.Empty(run.Server.Game.TeamApplies[team.strTeamUUID]);
                Assert.True(run.RunUntil(() => Scripts<WildFightTeamPlayerItemScript>().Any(i => i.mLabelName.text == "Bob"), 5f), "the new member is not listed");
            }
        }

        [Fact]
        public void PlayerSearchesJoinsAndQuitsAClan()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // Two clans are seeded: one any player may join and one that takes no one.
                OthersTeam(run, "Lions", GSProto.em_team_type.em_team_type_open);
                OthersTeam(run, "Bears", GSProto.em_team_type.em_team_type_close);
                run.Do("click mMainTapItem3");
                run.Run(1f);
                // Searches by name, waits until the first result row shows that name, then clicks
                // the row and waits for the clan's page. Only the first result row is checked.
                System.Action<string> open = name =>
                {
                    run.Do("type mSearchObj/mInput " + name);
                    run.Do("call mSearchObj OnFightTeamSearchClick");
                    Assert.True(run.RunUntil(() => run.Text("mSearchObj/mGrid/mGrid/mCell(Clone)/mLabelName") == name, 5f), "the search did not find " + name);
                    run.Do("click mSearchObj/mGrid/mGrid/mCell(Clone)");
                    Assert.True(run.RunUntil(() => run.Text("FightTeamInfo(Clone)/mLabelFightTeamName") == name, 5f), "the clan's page did not open");
                };
                open("Lions");
                run.Do("call FightTeamInfo(Clone) OnSendApplyClick");
                // The open clan takes the player at once, with no approval step.
                Assert.True(run.RunUntil(() => Me(run).TeamUUID == "Lions", 5f), "the open clan did not take the player");

                run.Run(1f);
                // Back on the Social tab, the clan's page is the player's own clan, with no error on the way.
                var log = new System.IO.StringWriter();
                System.IO.TextWriter console = System.Console.Error;
                System.Console.SetError(log);
                try
                {
                    run.Do("call FightTeamInfo(Clone) OnCloseClick");
                    run.Do("click mMainTapItem2");
                    run.Do("click mMainTapItem3");
                    // Waits for the clan's online-count label to read "2/20".
                    Assert.True(run.RunUntil(() => run.Text("Social(Clone)/mFightTeamObj/mLabelFightTeamOnLineNum") == "2/20", 5f), "the clan's page did not show");
                    run.Run(1f);
                }
                finally { System.Console.SetError(console); }
                Assert.DoesNotContain("Exception", log.ToString());
                run.Do("call Social(Clone)/mFightTeamInfoObj OnSendApplyClick"); // in one's own clan: leave, after the question
                // Confirms the leave question with the right-hand button.
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                Assert.True(run.RunUntil(() => Me(run).TeamUUID == string.Empty, 5f), "the player did not leave");
                run.Run(1f);

                // A closed clan takes no one.
                open("Bears");
                run.Do("call FightTeamInfo(Clone) OnSendApplyClick");
                // The closed clan answers with a tip before anything changes.
                Assert.Equal(Text(enLanguage.KEY_SHEJIAO_TITLE27), Tip());
                run.Run(1f);
                Assert.Equal(string.Empty, Me(run).TeamUUID);

                // Another clan's detail, from the ranking's clans: its info page.
                run.Do("call UILogin OnRankEvent");
                run.Run(1f);
                // Tab 3 of the ranking list holds the clans.
                run.Do("call RankingList(Clone)/mTabList/mListItem3 OnClickEvent");
                // Either seeded clan may come first, since the test does not rely on their order.
                Assert.True(run.RunUntil(() => run.Text("RankingList(Clone)/mGrid/mGrid/mCell(Clone)/mLabelFightTeamName") is "Lions" or "Bears", 5f), "the clans are not ranked");
                run.Do("click RankingList(Clone)/mGrid/mGrid/mCell(Clone)");
                Assert.True(run.RunUntil(() => run.Text("FightTeamDetail(Clone)/mFightTeamDetailInfo/mLabelTeamName") is "Lions" or "Bears", 5f), "the clan's detail did not show");
            }
        }

        [Fact]
        public void AClanNeedsTheGoldAndAnAllowedName()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                run.Do("click mMainTapItem3");
                run.Run(1f);
                run.Do("call Social(Clone) OnClickTabMyClan");
                // The name contains a reserved word, so creation is refused with the name-error
                // tip.
                run.Do("type mFightCreateObj/mInputName gm team"); // ReservedWords: gm
                run.Do("call mFightCreateObj OnCreatFightTeamClick");
                Assert.Equal(Text(enLanguage.KEY_FIGHTTEAM_NAMEERROR_CREATE), Tip());
                run.Run(1f);
                // No clan reached the server.
                Assert.Empty(run.Server.Game.Teams);

                Me(run).Gold = 100; // less than Global KEY_FIGHTTEAM_NEEDGOLD (500)
                // Asks the server for the player's assets again, so the client knows about the
                // reduced gold before it tries to create a clan.
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendQueryAssetsRequest();
                run.Run(1f);
                run.Do("call Social(Clone) OnClickTabMyClan");
                run.Do("type mFightCreateObj/mInputName Tigers");
                run.Do("call mFightCreateObj OnCreatFightTeamClick");
                run.Run(1f);
                // Not enough gold, so nothing is created; the client offers a box instead.
                Assert.Empty(run.Server.Game.Teams);
                Assert.NotNull(run.Find("MessageBox(Clone)")); // the "get more gold" box
            }
        }

        [Fact]
        public void CaptainPromotesSendsOutAndContributes()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                CreateTeam(run, "Tigers");
                GameServer.Player bob = Other(run, "Bob");
                Join(bob, Me(run).TeamUUID, GSProto.TeamMemberRight.en_Right_Member);
                // The clan page of the Social tab lists the members.
                run.Do("call Social(Clone) OnFightTeamInfoClick");
                // A function rather than a value, because the member list is rebuilt after each
                // change and an old row reference would go stale.
                System.Func<WildFightTeamPlayerItemScript> bobsRow = () => Scripts<WildFightTeamPlayerItemScript>().FirstOrDefault(i => i.mLabelName.text == "Bob");
                Assert.True(run.RunUntil(() => bobsRow() != null, 5f), "the member is not listed");

                // Clicks Bob's row to select it before the row's own actions are called.
                run.Do("click " + Row(bobsRow()));
                run.Do("call " + Row(bobsRow()) + " OnDemotionClick"); // a member is the lowest rank
                Assert.Equal(Text(enLanguage.KEY_FIGHTTEAM_DEMOTION_NO), Tip());
                run.Do("call " + Row(bobsRow()) + " OnUpPromotionClick");
                // Promotion raises Bob from member to elder on the server.
                Assert.True(run.RunUntil(() => bob.TeamRight == (int)GSProto.TeamMemberRight.en_Right_Elder, 5f), "the member was not promoted");
                // The row's rank label must show the elder job name that FightTeamFactory gives.
                Assert.True(run.RunUntil(() => bobsRow()?.mLabelMemberNum.text == LMMonoSignleton<FightTeamFactory>.GetInstance().GetJobNameByType(GSProto.TeamMemberRight.en_Right_Elder), 5f));
                // Sending a member out asks a question first, which is confirmed with the
                // right-hand button.
                run.Do("call " + Row(bobsRow()) + " OnForceQuitClick");
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                Assert.True(run.RunUntil(() => bob.TeamUUID == string.Empty, 5f), "the member was not sent out");
                // Bob's row disappears once the list is refreshed.
                Assert.True(run.RunUntil(() => bobsRow() == null, 5f), "the member list was not refreshed");

                // A gold contribution in steps of 10; none is refused before sending.
                int gold = Me(run).Gold;
                run.Do("call Social(Clone)/mFightTeamInfoObj OnContributionClick");
                // Confirming with the amount still at zero shows a tip and sends nothing.
                run.Do("call Social(Clone)/mFightTeamInfoObj OnContributionConfirm");
                Assert.Equal(Text(enLanguage.KEY_FIGHTTEAM_CONTRIBUTION_DES3), Tip());
                // Each right-hand click adds 10 to the amount: two clicks make 20.
                run.Do("call Social(Clone)/mFightTeamInfoObj OnContributionRightClick");
                run.Do("call Social(Clone)/mFightTeamInfoObj OnContributionRightClick");
                Assert.Equal("20", run.Text("Social(Clone)/mFightTeamInfoObj/mLabelContributionGold"));
                run.Do("call Social(Clone)/mFightTeamInfoObj OnContributionConfirm");
                // The server takes the 20 gold from the player.
                Assert.True(run.RunUntil(() => Me(run).Gold == gold - 20, 5f), "the contribution was not paid");
                // The clan's progress label shows the contributed total over the level's need.
                Assert.True(run.RunUntil(() => run.Text("Social(Clone)/mFightTeamInfoObj/mLabelContributionNum") == "20/1000", 5f), "the clan's progress does not show it"); // TeamGroup: level 1 needs 1000
                // The clan's total on the server also records 20.
                Assert.Equal(20, run.Server.Game.Teams[Me(run).TeamUUID].iTeamTotalContribution);

                // Seventeen new members, none of whom has given anything yet, are all listed.
                for (int n = 1; n <= 17; n++)
                    Join(Other(run, "Rookie" + n), Me(run).TeamUUID, GSProto.TeamMemberRight.en_Right_Member);
                run.Do("call Social(Clone) OnFightTeamInfoClick");
                // Counted by the "Rookie" name prefix, so every one must have a row.
                Assert.True(run.RunUntil(() => Scripts<WildFightTeamPlayerItemScript>().Count(i => i.mLabelName.text.StartsWith("Rookie")) == 17, 5f), "the new members are not listed");
            }
        }

        [Fact]
        public void CaptainNamesACommanderWhoAsksThePlayerIntoASquad()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                CreateTeam(run, "Tigers");
                GameServer.Player bob = Other(run, "Bob"), carol = Other(run, "Carol");
                Join(bob, Me(run).TeamUUID, GSProto.TeamMemberRight.en_Right_Member);
                Join(carol, Me(run).TeamUUID, GSProto.TeamMemberRight.en_Right_Member);

                // From the ranking list's clans to the clan's members; the captain names Bob commander.
                run.Do("call UILogin OnRankEvent");
                run.Run(1f);
                run.Do("call RankingList(Clone)/mTabList/mListItem3 OnClickEvent");
                Assert.True(run.RunUntil(() => run.Text("RankingList(Clone)/mGrid/mGrid/mCell(Clone)/mLabelFightTeamName") == "Tigers", 5f), "the clan is not ranked");
                run.Do("click RankingList(Clone)/mGrid/mGrid/mCell(Clone)");
                run.Run(1f);
                run.Do("call FightTeamDetail(Clone) OnMemberClick");
                // Looks a member's row up by name each time, because the list may be rebuilt.
                System.Func<string, UIFightTeamMemberItem> row = name => Scripts<UIFightTeamMemberItem>().FirstOrDefault(i => i.mLabelName.text == name);
                Assert.True(run.RunUntil(() => row("Bob") != null && row("Carol") != null, 5f), "the members are not listed");
                // The order window's command action, confirmed, asks the server to make Bob the
                // director of a group in the clan.
                run.Do("call " + Row(row("Bob")) + " OnOrderClick");
                run.Do("call FightTeamOrder(Clone) OnCommandClick");
                run.Do("call MessageBox(Clone) OnRightBtnEvent");
                // A group in the clan's TeamGroups now has Bob's UUID as its director.
                Assert.True(run.RunUntil(() => run.Server.Game.TeamGroups[Me(run).TeamUUID].Any(g => g.strDirectorUUID == bob.UUID), 5f), "Bob is not commander");
                // A clan of level 1 has one commander (TeamGroup).
                run.Run(1f);
                // A second commander is refused with the max-commanders tip, and the clan still
                // has exactly one group.
                run.Do("call " + Row(row("Carol")) + " OnOrderClick");
                run.Do("call FightTeamOrder(Clone) OnCommandClick");
                Assert.Equal(Text(enLanguage.KEY_FIGHTTEAM_COMMANDNUMMAXDES), Tip());
                Assert.Single(run.Server.Game.TeamGroups[Me(run).TeamUUID]);

                // The player looks at another clan's detail when the invitation below is taken.
                OthersTeam(run, "Lions", GSProto.em_team_type.em_team_type_open);
                run.Do("call FightTeamOrder(Clone) OnCloseClick");
                run.Do("call FightTeamDetail(Clone) OnCloseEvent");
                run.Do("call RankingList(Clone)/mTabList/mListItem3 OnClickEvent");
                // Looks up the Lions ranking row each time, since the ranking list is rebuilt when
                // the tab is clicked.
                System.Func<RankingListItemScript> lions = () => Scripts<RankingListItemScript>().FirstOrDefault(i => i.mLabelFightTeamName.text == "Lions");
                Assert.True(run.RunUntil(() => lions() != null, 5f), "the other clan is not ranked");
                run.Do("click " + Row(lions()));
                Assert.True(run.RunUntil(() => run.Text("FightTeamDetail(Clone)/mFightTeamDetailInfo/mLabelTeamName") == "Lions", 5f), "the other clan's detail did not show");

                // Bob asks the player into his squad; the player takes it.
                GSProto.TeamGroup squad = run.Server.Game.TeamGroups[Me(run).TeamUUID].Single();
                var bobsInbox = new List<GSProto.SCMessage>();
                // Bob's session invites the player by UUID into that group of the player's clan.
                Client(run, bob, bobsInbox).Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_TEAM_GROUP_INVITE, csTeamGroupInvite = new GSProto.CMD_TEAM_GROUP_INVITE_CS { strUUID = Me(run).UUID, strTeamUUID = Me(run).TeamUUID, strGroupUUID = squad.strGroupID } });
                Assert.True(run.RunUntil(() => run.Find("FTGroupInvatationMessageBox(Clone)") != null, 5f), "the invitation box did not open");
                run.Do("call FTGroupInvatationMessageBox(Clone) OnRightBtnEvent"); // accept
                // Accepting adds the player to the group's member list on the server.
                Assert.True(run.RunUntil(() => squad.stTeamGroupMember.Any(m => m.strUUID == Me(run).UUID), 5f), "the player is not in the squad");
                // The commander's session gets a group-change message that marks an addition.
                Assert.True(run.RunUntil(() => Got(bobsInbox, m => m.scGroupChange != null && m.scGroupChange.isAdd), 5f), "the commander was not told");
                // The squad page must show rows for both the player and Bob.
                Assert.True(run.RunUntil(() => Scripts<UIFightGroupPlayerItem>().Count(i => i.mLabelName.text == Me(run).Profile.strName || i.mLabelName.text == "Bob") == 2, 5f), "the squad page does not show both");
            }
        }

        [Fact]
        public void ClanMateInvitesToAFriendlyFightAndThePlayerJoins()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GSProto.TeamInfo lions = OthersTeam(run, "Lions", GSProto.em_team_type.em_team_type_open);
                // The clan's creator record gives Bob, whose profile name is "Lions captain".
                GameServer.Player bob = run.Server.Game.Players[lions.strCreaterUUID];
                Join(Me(run), "Lions", GSProto.TeamMemberRight.en_Right_Member);
                // Seeds a room straight into the server under the key 5001, and places Bob in it
                // as member 1, so the invite refers to a room that exists.
                run.Server.Game.Rooms[5001] = new GSProto.CMD_CREATE_ROOM_CS { strRoomName = "Bob's room", iRoomType = (int)GSProto.RoomType.en_Room_FightTeam, iRule = 5 };
                bob.RoomID = 5001;
                bob.MemberID = 1;
                // The chat window is opened first so the invitation can be listed in it.
                run.Do("call UILogin OnChatEvent");
                run.Run(1f);

                // Bob's client, in his room, asks the clan in.
                Client(run, bob, new List<GSProto.SCMessage>()).Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_TEAM_FIGHTTEAM_INVITE, csTeamFightTeamInvite = new GSProto.CMD_TEAM_FIGHTTEAM_INVITE_CS { iChatChannel = 1, iRoomTypeText = 800 } });
                // An invitation row shows the inviter's profile name in its room-name label, and
                // the row is found by that name.
                System.Func<WildFightTeamRoomInviteItem> invitation = () => Scripts<WildFightTeamRoomInviteItem>().FirstOrDefault(i => i.mLabelRoomName.text == bob.Profile.strName);
                Assert.True(run.RunUntil(() => invitation() != null, 5f), "the invitation is not listed");
                run.Do("call " + Row(invitation()) + " OnAnswerInviteClick");
                // Answering the invitation puts the player into Bob's room on the server.
                Assert.True(run.RunUntil(() => Me(run).RoomID == 5001, 5f), "the player did not join the room");
            }
        }

        [Fact]
        public void RankingListsOrderThePlayersByWhatTheyName()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // Ace leads on season points and Fan on level. Fan also follows the player, which
                // decides the popularity order below.
                GameServer.Player ace = Other(run, "Ace"), fan = Other(run, "Fan");
                ace.SeasonPoints = 150;
                fan.Level = 2;
                fan.Follows.Add(Me(run).UUID);
                string me = Me(run).Profile.strName;
                // Blank rows are left out, so only filled rows count.
                System.Func<string[]> names = () => Scripts<RankingListItemScript>().Where(i => i.mLabelName.text != string.Empty).Select(i => i.mLabelName.text).ToArray();
                run.Do("call UILogin OnRankEvent");
                // Three players exist: Ace, Fan and the player.
                Assert.True(run.RunUntil(() => names().Length == 3, 5f), "the ranking list did not fill");
                Assert.Equal(new[] { "Ace", "Fan", me }, names()); // Rank: by season points, then level
                // The season tab's title shows the localized segment text.
                Assert.Equal(Text(enLanguage.KEY_RANKING_SEGMENT), run.Text("RankingList(Clone)/mTabList/mListItem1/mTitle"));

                run.Do("call RankingList(Clone)/mTabList/mListItem0 OnClickEvent"); // Popularity: by followers
                Assert.True(run.RunUntil(() => names().FirstOrDefault() == me, 5f), "the popularity list is not by followers");
                // The player, who has one follower, comes first. Fan and Ace have no followers and
                // follow in the order asserted.
                Assert.Equal(new[] { me, "Fan", "Ace" }, names());
                Assert.Equal(Text(enLanguage.KEY_RANK_FANSNUM), run.Text("RankingList(Clone)/mLabelTitleRankDes"));

                run.Do("call RankingList(Clone)/mTabList/mListItem3 OnClickEvent"); // Clans: none of the player's
                // The player has no clan, so the clan tab shows the no-team text in place of a
                // rank.
                Assert.True(run.RunUntil(() => run.Text("RankingList(Clone)/mLabelMyRankDes") == Text(enLanguage.KEY_RANK_NOMYTEAM), 5f));
            }
        }

        [Fact]
        public void ActivityRewardIsTakenOnceItsScoreIsReached()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // Ace has three star-fight kills. The player has none, which puts Ace above the
                // player in the activity's ranking.
                Other(run, "Ace").RankRecord.iKillPlayerCountInStarFight = 3;
                run.Do("click mMainTapItem4"); // the New tab
                Assert.True(run.RunUntil(() => run.Text("WildActivity(Clone)/mLabelActivity0") == "Star fight hunter", 5f), "the activities are not listed"); // Model_Event 1008
                // Opens the activity row addressed as WildActivity(Clone)/1.
                run.Do("call WildActivity(Clone) OnActivityClick WildActivity(Clone)/1");
                System.Func<string[]> names = () => Scripts<WildPlayerItemScript>().Where(i => i.mLabelPlayerName.text != string.Empty).Select(i => i.mLabelPlayerName.text).ToArray();
                Assert.True(run.RunUntil(() => names().SequenceEqual(new[] { "Ace", Me(run).Profile.strName }), 5f), "the activity's ranking is not by its score");
                // Shows the player's own value against the activity's target.
                Assert.Equal("0/10", run.Text("WildRankNumBerIcalList(Clone)/mLabelParticipateValue"));
                int gold = Me(run).Gold;
                // The target is not reached, so asking for the reward pays nothing.
                run.Do("call WildRankNumBerIcalList(Clone) OnGetReward"); // not reached: refused
                run.Run(1f);
                Assert.Equal(gold, Me(run).Gold);

                // Raises the player's count to the target on the server and asks for the player
                // info again, so the client sees the new count before the list is reopened.
                Me(run).RankRecord.iKillPlayerCountInStarFight = 10;
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<PlayerSystem>().SendQueryPlayerInfoRequest(Me(run).UUID);
                run.Do("call WildRankNumBerIcalList(Clone) OnCloseClick");
                run.Run(1f);
                run.Do("call WildActivity(Clone) OnActivityClick WildActivity(Clone)/1");
                // Reopened with the target reached, the list offers the reward button.
                Assert.True(run.RunUntil(() => run.Find("WildRankNumBerIcalList(Clone)/mButtonRewardObj") != null, 5f), "the reward is not offered");
                run.Do("call WildRankNumBerIcalList(Clone) OnGetReward");
                Assert.True(run.RunUntil(() => Me(run).Gold == gold + 80, 5f), "the reward was not paid"); // mParticipateReward 1#1#80
                // A second claim pays nothing more.
                run.Do("call WildRankNumBerIcalList(Clone) OnGetReward"); // once only
                run.Run(1f);
                Assert.Equal(gold + 80, Me(run).Gold);
            }
        }

        [Fact]
        public void SeasonTierFollowsThePointsABattleGives()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // Shortens the round to one second, so the battle ends within the wait below.
                run.Server.Game.RoundSeconds = 1;
                Me(run).SeasonPoints = 60;
                // Starts a battle through LoginManager. The test then waits for the server to
                // count one battle.
                run.Do("call LoginManager SendJoinGame");
                Assert.True(run.RunUntil(() => Me(run).Battles == 1, 15f), "the battle did not end");
                Assert.Equal(110, Me(run).SeasonPoints); // a battle gives 50
                Assert.True(run.RunUntil(() => run.Find("WildResult(Clone)") != null, 10f), "the result did not show");
                run.Do("call WildResult(Clone) OnBackMainTap");
                Assert.True(run.RunUntil(() => run.Find("MainTapScript") != null && LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mSegmentID == 2, 15f), "the tier did not follow the points"); // SeasonPointlevel: level 2 from 100
                run.Do("call MainTapScript OnSeasonViewClick");
                run.Run(1f);
                // 110 points at level 2, which starts at 100, leave 10 toward the next 100: hence
                // "10/100".
                Assert.Equal("2", run.Text("SeasonRewardView(Clone)/mSeasonLevel/mLabelSeasonPointLevel"));
                Assert.Equal("10/100", run.Text("SeasonRewardView(Clone)/mSeasonLevel/mLabelPoint"));
                // The season view shows the tier's localized name.
                Assert.Equal("Silver", run.Text("SeasonRewardView(Clone)/mLabelSeasonNameLoc"));
            }
        }

        [Fact]
        public void SeasonEndPaysItsLevelAndStartsAgain()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                // Puts the player at 150 points and asks the client to refresh, so the view shows
                // level 2 with 50 of 100.
                Me(run).SeasonPoints = 150;
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<PlayerSystem>().SendQueryPlayerInfoRequest(Me(run).UUID);
                run.Run(1f);
                run.Do("call MainTapScript OnSeasonViewClick");
                Assert.True(run.RunUntil(() => run.Text("SeasonRewardView(Clone)/mSeasonLevel/mLabelPoint") == "50/100", 5f), "the season view did not show the points");
                run.Do("call SeasonRewardView(Clone) OnCloseClick");
                int gold = Me(run).Gold;
                run.Server.Game.SeasonEnd = System.DateTime.Now; // the season's time has run out
                // The server moves to season 2 once its end time has passed.
                Assert.True(run.RunUntil(() => run.Server.Game.Season == 2, 10f), "the season did not end");
                // The new season starts the player's points from zero.
                Assert.Equal(0, Me(run).SeasonPoints);
                Assert.Equal(gold + 200, Me(run).Gold); // SeasonPointlevel level 2: 1#1#200
                // The client shows the settlement box for the ended season.
                Assert.True(run.RunUntil(() => run.Find("UIRootCache/RewardBox(Clone)") != null, 5f), "the settlement was not shown");
                run.Run(1f);
                run.Do("call MainTapScript OnSeasonViewClick"); // the new season, from 0
                // The reopened view shows the new season from zero.
                Assert.True(run.RunUntil(() => run.Text("SeasonRewardView(Clone)/mSeasonLevel/mLabelPoint") == "0/100", 5f), "the season view did not start again");
            }
        }

        [Fact]
        public void LevelLineRewardWaitsForTheLevel()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                run.Do("call MainTapScript OnLevelLineClick");
                Assert.True(run.RunUntil(() => run.Text("WildLevelLine(Clone)/mGrid/mGrid/1/mLabelDes") == "Lv3", 5f), "the level line is empty"); // Achievement rows of type 2
                // The line is built in level order: row 0 is Lv2 and row 1 is Lv3.
                Assert.Equal("Lv2", run.Text("WildLevelLine(Clone)/mGrid/mGrid/0/mLabelDes"));
                Assert.Null(run.Find("WildLevelLine(Clone)/mGrid/mGrid/0/mGetBtn")); // level 1: not offered
                int gold = Me(run).Gold;
                // Claiming at level 1 anyway pays nothing.
                run.Do("call WildLevelLine(Clone)/mGrid/mGrid/0 OnReceiveAchievementClick");
                run.Run(1f);
                Assert.Equal(gold, Me(run).Gold);

                // Raises the level only on the server. The claim that follows goes to the server,
                // which pays it now that the level is met.
                Me(run).Level = 2;
                run.Do("call WildLevelLine(Clone)/mGrid/mGrid/0 OnReceiveAchievementClick");
                Assert.True(run.RunUntil(() => Me(run).Gold == gold + 200, 5f), "the level 2 reward was not paid"); // 1#1#200
                // The server also records the claimed row in the player's AchievementsDone.
                Assert.Contains(201, Me(run).AchievementsDone);
            }
        }
    }
}
