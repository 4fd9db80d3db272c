using System.Linq;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SocialTests
    {
        // The first active script of type T in the scenes.
        static T Script<T>() where T : Component
        {
            return Host.All().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        static GameServer.Player Me(GameRun run)
        {
            return run.Server.Game.Players.Values.Single(p => p.HasProfile);
        }

        // What the window's prefab sets in the inspector: one column in each of its grids.
        static void Prefab<T>(string path) where T : Component
        {
            ((GameObject)Resources.Load(path)).GetComponent<T>();
            foreach (LMGridScript grid in ((GameObject)Resources.Load(path)).GetComponentsInChildren<LMGridScript>(true))
                grid.mCacheCol = 1;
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
    }
}
