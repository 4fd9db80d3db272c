using System.Linq;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SocialTests
    {
        // The first active script of type T in the scenes (GetComponents: GetComponent would add one to a placeholder).
        static T Script<T>() where T : Component
        {
            return Scripts<T>().FirstOrDefault();
        }

        static System.Collections.Generic.IEnumerable<T> Scripts<T>() where T : Component
        {
            return Host.All().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>());
        }

        static GameServer.Player Me(GameRun run)
        {
            return run.Server.Game.Players[LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mUUID];
        }

        // What the window's prefab sets in the inspector: one column in each of its grids.
        static void Prefab<T>(string path, System.Action<T> set = null) where T : Component
        {
            T script = ((GameObject)Resources.Load(path)).GetComponent<T>();
            set?.Invoke(script);
            foreach (LMGridScript grid in ((GameObject)Resources.Load(path)).GetComponentsInChildren<LMGridScript>(true))
                grid.mCacheCol = 1;
        }

        // Another player of this server, as the stand-in keeps them.
        static GameServer.Player Other(GameRun run, string name)
        {
            bool created;
            GameServer.Player other = run.Server.Game.Login(null, out created);
            other.HasProfile = true;
            other.Profile.strName = name;
            return other;
        }

        // A clan another player founded, as the stand-in keeps it.
        static GSProto.TeamInfo OthersTeam(GameRun run, string name, GSProto.em_team_type type)
        {
            GameServer.Player owner = Other(run, name + " captain");
            var team = new GSProto.TeamInfo { strTeamUUID = name, strTeamName = name, strCreaterUUID = owner.UUID, strCreaetName = owner.Profile.strName, iTeamMaxMemberCount = 20, iTeamType = (int)type };
            run.Server.Game.Teams[name] = team;
            run.Server.Game.TeamApplies[name] = new System.Collections.Generic.List<string>();
            owner.TeamUUID = owner.TeamName = name;
            owner.TeamRight = (int)GSProto.TeamMemberRight.en_Right_Captain;
            return team;
        }

        // From the hall's Social tab: names a new clan on the create page and sends it.
        static void CreateTeam(GameRun run, string name)
        {
            Prefab<WildSocialScript>("UI/WildClient/Social");
            Script<MainTapScript>().HandleMainTapClick(enType_HomeTap.enType_HomeTap_Social);
            run.Run(1f);
            WildFightTeamCreateScript create = Script<WildSocialScript>().mFightCreateObj.GetComponent<WildFightTeamCreateScript>();
            create.SetDisplay();
            create.mInputName.value = name;
            create.OnCreatFightTeamClick();
            Assert.True(run.RunUntil(() => Me(run).TeamUUID != string.Empty, 5f), "the clan was not created");
            run.Run(1f);
        }

        // A second client of the stand-in, signed in as the given player; what it is sent goes to inbox.
        static GameServer.Session Client(GameRun run, GameServer.Player who, System.Collections.Generic.List<GSProto.SCMessage> inbox)
        {
            var client = new GameServer.Session(run.Server.Game, m => { lock (inbox) inbox.Add(m); });
            client.Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_RS_AUTH, reqAuth = new GSProto.CMD_RS_AUTH_CS { accountInfo = new GSProto.GameAccount { strUUID = who.UUID } } });
            return client;
        }

        [Fact]
        public void TeamChatIsSentAndShown()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                CreateTeam(run, "Tigers");
                Prefab<UIChat>("UI/Chat");
                run.Do("call UILogin OnChatEvent");
                run.Run(1f);
                UIChat chat = Script<UIChat>();
                chat.mInputText.value = "hello team";
                chat.OnSendChatInfoClick();
                Assert.True(run.RunUntil(() => chat.mChatItemContainer.GetComponentsInChildren<UIChatItem>().Any(i => i.mRightLabelText.text == "hello team"), 5f));
                Assert.Equal("hello team", run.Server.Game.ChatHistory.Single().strChatSend);
            }
        }

        [Fact]
        public void CaptainCreatesAClanAndAcceptsARequest()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                int gold = Me(run).Gold;
                CreateTeam(run, "Tigers");
                GSProto.TeamInfo team = run.Server.Game.Teams[Me(run).TeamUUID];
                Assert.Equal("Tigers", team.strTeamName);
                Assert.Equal(gold - 500, Me(run).Gold); // Global KEY_FIGHTTEAM_NEEDGOLD
                Assert.True(Script<WildSocialScript>().mFightTeamObj.activeSelf);

                GameServer.Player bob = Other(run, "Bob");
                run.Server.Game.TeamApplies[team.strTeamUUID].Add(bob.UUID);
                Prefab<WildFightTeamApplyScript>("UI/WildClient/WildTeamApplyList");
                Script<WildFightTeamInfoScript>().OnApplyClick();
                Assert.True(run.RunUntil(() => Scripts<WildFightTeamApplyItemScript>().Any(i => i.mLabelPlayerName.text == "Bob"), 5f), "the request is not listed");
                Scripts<WildFightTeamApplyItemScript>().First(i => i.mLabelPlayerName.text == "Bob").OnAcceptClick();
                Assert.True(run.RunUntil(() => bob.TeamUUID == team.strTeamUUID, 5f));
                Assert.Empty(run.Server.Game.TeamApplies[team.strTeamUUID]);
            }
        }

        [Fact]
        public void PlayerSearchesJoinsAndQuitsAClan()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                OthersTeam(run, "Lions", GSProto.em_team_type.em_team_type_open);
                OthersTeam(run, "Bears", GSProto.em_team_type.em_team_type_close);
                Prefab<WildSocialScript>("UI/WildClient/Social");
                Prefab<WildFightTeamInfoScript>("UI/WildClient/FightTeamInfo", info => info.bIsMyFightTeamInfo = true);
                Script<MainTapScript>().HandleMainTapClick(enType_HomeTap.enType_HomeTap_Social);
                run.Run(1f);
                WildFightTeamSearchScript search = Script<WildFightTeamSearchScript>();
                search.mInput.value = "Lions";
                search.OnFightTeamSearchClick();
                Assert.True(run.RunUntil(() => Scripts<WildFightTeamItemScript>().Any(i => i.mUUID == "Lions"), 5f), "the search found nothing");
                run.Do("click " + Host.PathOf(Scripts<WildFightTeamItemScript>().First(i => i.mUUID == "Lions").gameObject));
                run.Run(1f);
                Scripts<WildFightTeamInfoScript>().Last().OnSendApplyClick();
                Assert.True(run.RunUntil(() => Me(run).TeamUUID == "Lions", 5f), "the open clan did not take the player");

                run.Run(1f);
                Scripts<WildFightTeamInfoScript>().Last().OnSendApplyClick(); // in one's own clan: leave, after the question
                Script<UIMessageBoxScript>().OnRightBtnEvent();
                Assert.True(run.RunUntil(() => Me(run).TeamUUID == string.Empty, 5f), "the player did not leave");

                // A closed clan takes no one.
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<FightTeamSystem>().SendApplyJoinFightTeamRequest("Bears");
                run.Run(2f);
                Assert.Equal(string.Empty, Me(run).TeamUUID);
            }
        }

        [Fact]
        public void FollowersAreListedAndFollowedBack()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player fan = Other(run, "Fan");
                fan.Follows.Add(Me(run).UUID);
                Prefab<UIFansDetail>("UI/FansDetail");
                run.Do("call UILogin OnFriendEvent");
                run.Run(1f);
                Assert.DoesNotContain(Scripts<UIFansItem>(), i => i.mLabelPlayerName.text == "Fan"); // mutual: none yet
                Script<UIFansDetail>().mTabList.onTabDelegate(2); // the followers tab
                Assert.True(run.RunUntil(() => Scripts<UIFansItem>().Any(i => i.mLabelPlayerName.text == "Fan"), 5f), "the follower is not listed");

                // Following back by account (the QR code box).
                Script<UIFansDetail>().OnQRCodeBoxClick();
                run.Run(1f);
                UIQRCodeBoxScript box = Script<UIQRCodeBoxScript>();
                box.mInputAccount.value = fan.UUID;
                box.OnFocusClick();
                Assert.True(run.RunUntil(() => Me(run).Follows.Contains(fan.UUID), 5f));
            }
        }

        [Fact]
        public void RankingListShowsThePlayersInOrder()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                Other(run, "Ace").Level = 9;
                Prefab<RankingListScript>("UI/RankingList");
                run.Do("call UILogin OnRankEvent");
                Assert.True(run.RunUntil(() => Scripts<RankingListItemScript>().Count(i => i.mLabelName.text != string.Empty) == 2, 5f), "the ranking list did not fill");
                var names = Scripts<RankingListItemScript>().Where(i => i.mLabelName.text != string.Empty).Select(i => i.mLabelName.text).ToList();
                Assert.Equal(new[] { "Ace", Me(run).Profile.strName }, names);
            }
        }

        [Fact]
        public void SeasonViewShowsTheLevelOfTheSeasonPoints()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                Me(run).SeasonPoints = 150;
                // The hall asks for the player's info again (as on the way back from a battle).
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<PlayerSystem>().SendQueryPlayerInfoRequest(Me(run).UUID);
                Assert.True(run.RunUntil(() => LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mSeasonPoints == 150, 5f));
                Script<MainTapScript>().OnSeasonViewClick();
                run.Run(1f);
                WildSeasonLevelScript level = Script<WildSeasonRewardView>().mSeasonLevel;
                Assert.Equal("2", level.mLabelSeasonPointLevel.text); // SeasonPointlevel: level 2 from 100 points, level 3 from 200
                Assert.Equal("50/100", level.mLabelPoint.text);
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
                bob.TeamUUID = Me(run).TeamUUID;
                bob.TeamName = "Tigers";
                bob.TeamRight = (int)GSProto.TeamMemberRight.en_Right_Member;
                // The clan page of the Social window (its prefab's member grid has one column).
                WildSocialScript social = Script<WildSocialScript>();
                WildFightTeamInfoScript page = social.mFightTeamInfoObj.GetComponent<WildFightTeamInfoScript>();
                page.bIsMyFightTeamInfo = true;
                foreach (LMGridScript grid in page.GetComponentsInChildren<LMGridScript>(true))
                    grid.mCacheCol = 1;
                social.OnFightTeamInfoClick();
                System.Func<WildFightTeamPlayerItemScript> bobsRow = () => Scripts<WildFightTeamPlayerItemScript>().FirstOrDefault(i => i.mLabelName.text == "Bob");
                Assert.True(run.RunUntil(() => bobsRow() != null, 5f), "the member is not listed");

                bobsRow().OnUpPromotionClick();
                Assert.True(run.RunUntil(() => bob.TeamRight == (int)GSProto.TeamMemberRight.en_Right_Elder, 5f), "the member was not promoted");
                run.Run(1f);
                bobsRow().OnForceQuitClick();
                Script<UIMessageBoxScript>().OnRightBtnEvent();
                Assert.True(run.RunUntil(() => bob.TeamUUID == string.Empty, 5f), "the member was not sent out");
                Assert.True(run.RunUntil(() => bobsRow() == null, 5f), "the member list was not refreshed");

                // A gold contribution in steps of 10; none is refused before sending.
                int gold = Me(run).Gold;
                page.OnContributionClick();
                page.OnContributionConfirm();
                page.OnContributionRightClick();
                page.OnContributionRightClick();
                Assert.Equal("20", page.mLabelContributionGold.text);
                page.OnContributionConfirm();
                Assert.True(run.RunUntil(() => Me(run).Gold == gold - 20, 5f), "the contribution was not paid");
                Assert.Equal(20, run.Server.Game.Teams[Me(run).TeamUUID].iTeamTotalContribution);
            }
        }

        [Fact]
        public void ClanMateInvitesToAFriendlyFightAndThePlayerJoins()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GSProto.TeamInfo lions = OthersTeam(run, "Lions", GSProto.em_team_type.em_team_type_open);
                GameServer.Player bob = run.Server.Game.Players[lions.strCreaterUUID];
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<FightTeamSystem>().SendApplyJoinFightTeamRequest("Lions");
                Assert.True(run.RunUntil(() => LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mFightTeamUUID == "Lions", 5f), "the player is not in the clan");
                run.Server.Game.Rooms[5001] = new GSProto.CMD_CREATE_ROOM_CS { strRoomName = "Bob's room", iRoomType = (int)GSProto.RoomType.en_Room_FightTeam, iRule = 5 };
                bob.RoomID = 5001;
                bob.MemberID = 1;
                Prefab<UIChat>("UI/Chat");
                run.Do("call UILogin OnChatEvent");
                run.Run(1f);

                // Bob's client, in his room, asks the clan in.
                GameServer.Session bobsClient = Client(run, bob, new System.Collections.Generic.List<GSProto.SCMessage>());
                bobsClient.Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_TEAM_FIGHTTEAM_INVITE, csTeamFightTeamInvite = new GSProto.CMD_TEAM_FIGHTTEAM_INVITE_CS { iChatChannel = 1, iRoomTypeText = 800 } });
                Assert.True(run.RunUntil(() => Scripts<WildFightTeamRoomInviteItem>().Any(i => i.mLabelRoomName.text == bob.Profile.strName), 5f), "the invitation is not listed");
                Scripts<WildFightTeamRoomInviteItem>().First(i => i.mLabelRoomName.text == bob.Profile.strName).OnAnswerInviteClick();
                Assert.True(run.RunUntil(() => Me(run).RoomID == 5001, 5f), "the player did not join the room");
            }
        }

        [Fact]
        public void PrivateChatGoesBothWays()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player bob = Other(run, "Bob");
                var bobsInbox = new System.Collections.Generic.List<GSProto.SCMessage>();
                GameServer.Session bobsClient = Client(run, bob, bobsInbox);
                bobsClient.Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_CHAT, csChat = new GSProto.CMD_CHAT_CS { strRecvUUID = Me(run).UUID, strContent = "hi there" } });
                run.Run(1f);

                // The recent list's row opens the private chat with Bob.
                Prefab<WildChatScript>("UI/WildClient/SocialChat");
                LMMonoSignleton<WildChatSgl>.GetInstance().Open("Bob", bob.UUID);
                run.Run(1f);
                Assert.Contains(Scripts<UIChatItem>(), i => i.mLeftLabelText.text == "hi there");
                UIChat chat = Script<WildChatScript>().mChat;
                chat.mInputText.value = "hello Bob";
                chat.OnSendChatInfoClick();
                Assert.Contains(Scripts<UIChatItem>(), i => i.mRightLabelText.text == "hello Bob");
                Assert.True(run.RunUntil(() => { lock (bobsInbox) return bobsInbox.Any(m => m.scChat != null && m.scChat.strContent == "hello Bob"); }, 5f), "Bob did not get the answer");
            }
        }

        [Fact]
        public void ChatRefusesEmptyReservedAndTooFastMessages()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                CreateTeam(run, "Tigers");
                Prefab<UIChat>("UI/Chat");
                run.Do("call UILogin OnChatEvent");
                run.Run(1f);
                UIChat chat = Script<UIChat>();
                foreach (var (text, tip) in new[] { ("", null), ("you admin", "Your message contains a word that is not allowed.") }) // the button drops empty text without a tip; ReservedWords: admin
                {
                    chat.mInputText.value = text;
                    chat.OnSendChatInfoClick();
                    Assert.Equal(tip, Script<SampleTipsScript>()?.mContext.text);
                    run.Run(3f); // past the send cooldown
                }
                Assert.Empty(run.Server.Game.ChatHistory);
                chat.mInputText.value = "one";
                chat.OnSendChatInfoClick();
                chat.mInputText.value = "two";
                chat.OnSendChatInfoClick(); // within the cooldown: a tip, not sent
                Assert.Equal("You are sending messages too fast.", Script<SampleTipsScript>()?.mContext.text);
                run.Run(1f);
                Assert.Equal(new[] { "one" }, run.Server.Game.ChatHistory.Select(c => c.strChatSend));
            }
        }

        [Fact]
        public void AClanNeedsTheGoldAndAnAllowedName()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                Prefab<WildSocialScript>("UI/WildClient/Social");
                Script<MainTapScript>().HandleMainTapClick(enType_HomeTap.enType_HomeTap_Social);
                run.Run(1f);
                WildFightTeamCreateScript create = Script<WildSocialScript>().mFightCreateObj.GetComponent<WildFightTeamCreateScript>();
                create.SetDisplay();
                create.mInputName.value = "gm team"; // ReservedWords: gm
                create.OnCreatFightTeamClick();
                run.Run(1f);
                Assert.Empty(run.Server.Game.Teams);

                Me(run).Gold = 100; // less than Global KEY_FIGHTTEAM_NEEDGOLD (500)
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().SendQueryAssetsRequest();
                run.Run(1f);
                create.mInputName.value = "Tigers";
                create.OnCreatFightTeamClick();
                run.Run(1f);
                Assert.Empty(run.Server.Game.Teams);
                Assert.NotNull(Script<UIMessageBoxScript>()); // the "get more gold" box
            }
        }

        [Fact]
        public void InvitationCodeOfAFriendIsTakenOnce()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GameServer.Player bob = Other(run, "Bob");
                string mine = Me(run).UUID.Substring(0, 8).ToUpperInvariant(), bobs = bob.UUID.Substring(0, 8);
                Prefab<WildSocialScript>("UI/WildClient/Social");
                Script<MainTapScript>().HandleMainTapClick(enType_HomeTap.enType_HomeTap_Social);
                run.Run(1f);
                WildInvitationScript invitation = Script<WildSocialScript>().mInviteScript;
                Assert.Equal(mine, invitation.invitationCode.text);

                invitation.mInput.value = mine.ToLowerInvariant(); // one's own code: refused before sending
                invitation.OnInviteFriendClick();
                run.Run(1f);
                Assert.Equal(string.Empty, Me(run).InvitedBy);
                invitation.mInput.value = bobs;
                invitation.OnInviteFriendClick();
                Assert.True(run.RunUntil(() => Me(run).InvitedBy == bob.UUID, 5f), "the friend's code was not taken");
            }
        }

        [Fact]
        public void CommanderAsksThePlayerIntoASquad()
        {
            using (var run = new GameRun())
            {
                run.LoginAsGuest();
                GSProto.TeamInfo lions = OthersTeam(run, "Lions", GSProto.em_team_type.em_team_type_open);
                LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<FightTeamSystem>().SendApplyJoinFightTeamRequest("Lions");
                Assert.True(run.RunUntil(() => Me(run).TeamUUID == "Lions", 5f), "the player is not in the clan");
                GameServer.Player bob = Other(run, "Bob");
                bob.TeamUUID = bob.TeamName = "Lions";
                bob.TeamRight = (int)GSProto.TeamMemberRight.en_Right_Member;

                // The captain names Bob commander; Bob asks the player into his squad.
                GameServer.Session captain = Client(run, run.Server.Game.Players[lions.strCreaterUUID], new System.Collections.Generic.List<GSProto.SCMessage>());
                captain.Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_TEAM_APPOINT_COMMANDER, csAppointCommander = new GSProto.CMD_TEAM_APPOINT_COMMANDER_CS { strTeamUUID = "Lions", strUUID = bob.UUID, bIsAppoint = true } });
                GSProto.TeamGroup squad = run.Server.Game.TeamGroups["Lions"].Single();
                var bobsInbox = new System.Collections.Generic.List<GSProto.SCMessage>();
                GameServer.Session bobsClient = Client(run, bob, bobsInbox);
                bobsClient.Handle(new GSProto.CSMessage { iCmd = (int)GSProto.GAMECMD.CMD_TEAM_GROUP_INVITE, csTeamGroupInvite = new GSProto.CMD_TEAM_GROUP_INVITE_CS { strUUID = Me(run).UUID, strTeamUUID = "Lions", strGroupUUID = squad.strGroupID } });

                Assert.True(run.RunUntil(() => Script<UIFTGroupInvitationMessageBoxScript>() != null, 5f), "the invitation box did not open");
                Script<UIFTGroupInvitationMessageBoxScript>().OnRightBtnEvent(); // accept
                Assert.True(run.RunUntil(() => squad.stTeamGroupMember.Any(m => m.strUUID == Me(run).UUID), 5f), "the player is not in the squad");
                Assert.True(run.RunUntil(() => { lock (bobsInbox) return bobsInbox.Any(m => m.scGroupChange != null && m.scGroupChange.isAdd); }, 5f), "the commander was not told");
            }
        }
    }
}
