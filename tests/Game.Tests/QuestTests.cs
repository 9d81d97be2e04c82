/*
 * Drives the quest screen of the running game against the server's quest replies and checks what
 * each claim does to the request sent, the player's resources and the quest lists. The constructor
 * fixes the resources at 500 diamonds, 5000 gold and 3000 crystal, resets the server's replies and
 * loads the quest info again, so every test starts from the same quests and amounts. Dispose hands
 * the player back the server's starting resources. Tests find daily rows by their shown name and
 * read the client's requests from the received list, which the constructor empties.
 */
using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The quest screen over the stand-in's quests: main quest 1 (upgrade the castle), daily quest
    /// 1001 (one deal at the black market, 20 diamonds) and daily quest 1002 (log in, done today,
    /// 300 gold).
    /// </summary>
    [Collection(LiveGame.Name)]
    public class QuestTests : IDisposable
    {
        private const ushort MainQuest = 1;
        private const ushort DailyQuest = 1001;
        private const ushort LoginQuest = 1002;
        private readonly LiveGame mGame;

        public QuestTests(LiveGame game)
        {
            mGame = game;
            // Set before the quests are loaded again, so the reward sums below start from known
            // amounts: 5000 gold plus the login quest's 300 gives 5300.
            Player.SetResources(game, 500, 5000, 3000);
            // A new player's quests, asked for again as the loading screen asks.
            GameServer.Replies.Reset();
            Message.Message_Quest.LoadQuestInfo();
            game.RunFrames(3);
            // Emptied after the reload's own requests are answered, so a test's Request lookups
            // find what that test sent.
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        private static T QuestMessage<T>(ushort id) where T : ProtocolBase, new()
        {
            // dynamic binds questID at run time, so one helper builds any quest message by ID; a T
            // without that field makes this call throw.
            T message = new T();
            ((dynamic)message).questID.SetValue(id);
            return message;
        }

        private UI_Quest_Data OpenDailyQuests()
        {
            Player.Click(mGame, Player.Homeland.Mission_button);
            UI_Quest_Data screen = Player.Screen<UI_Quest_Data>(UI_Manager.UI_ObjectType.ResObject_Quest);
            Player.Click(mGame, screen.Update.Button_mQuest3);
            return screen;
        }

        /// <summary>
        /// Only active rows count, and null comes back when no row shows the name, which is how a
        /// claimed quest's absence is checked.
        /// </summary>
        private static UI_QuestDaliy_List_Sub DailyRow(UI_Quest_Data screen, string name)
        {
            foreach (UnityEngine.Transform row in screen.Update_Daily.Quest_grid.transform)
            {
                UI_QuestDaliy_List_Sub sub = row.GetComponent<UI_QuestDaliy_List_Sub>();
                if (row.gameObject.activeSelf && sub.Label_name.text == name)
                {
                    return sub;
                }
            }
            return null;
        }

        [Fact]
        public void TheDailyQuestDoneTodayIsClaimedIntoTheResources()
        {
            Player.Click(mGame, Player.Homeland.Mission_button);
            UI_Quest_Data screen = Player.Screen<UI_Quest_Data>(UI_Manager.UI_ObjectType.ResObject_Quest);
            Assert.Equal("Upgrade the castle", screen.Update.Quset_Info.text);

            Player.Click(mGame, screen.Update.Button_mQuest3);
            UI_QuestDaliy_List_Sub row = DailyRow(screen, "Welcome back");
            // An enabled collider makes the row's button clickable, so it stands for a claimable
            // quest; an unfinished one shows 0/1 with it disabled.
            Assert.True(row.Button.collider.enabled);
            Player.Click(mGame, row.Button);

            Assert.Equal(LoginQuest, mGame.Request<P_CZ_TakeQuestReward_Req>().questID.GetValue());
            Assert.Equal(5300u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.True(QuestController.GetInstance().GetQuestList(QuestType.QT_DAILY)[LoginQuest].HasTakenReward());
            // The claimed quest leaves the daily list.
            Assert.Null(DailyRow(screen, "Welcome back"));
        }

        [Fact]
        public void AnUnfinishedDailyQuestCannotBeClaimed()
        {
            UI_QuestDaliy_List_Sub row = DailyRow(OpenDailyQuests(), "Trader");
            Assert.Equal("0/1", row.Label_Complete.text);
            Assert.False(row.Button.collider.enabled);
        }

        [Fact]
        public void AQuestFinishedLaterCanBeClaimed()
        {
            mGame.Send(QuestMessage<P_ZC_FinishQuest_Ntf>(DailyQuest));
            mGame.RunFrames(3);
            Player.Click(mGame, DailyRow(OpenDailyQuests(), "Trader").Button);

            Assert.Equal(DailyQuest, mGame.Request<P_CZ_TakeQuestReward_Req>().questID.GetValue());
            // The finish notice makes the trade quest claimable; its 20 diamonds on top of the
            // constructor's 500 give 520.
            Assert.Equal(520u, GameManager.UserInfoMgr.MyResources.Diamond);
        }

        [Fact]
        public void AClaimTheServerRefusesGivesNothing()
        {
            P_ZC_TakeQuestReward_Ack refused = new P_ZC_TakeQuestReward_Ack();
            refused.code.SetValue(1);
            refused.questID.SetValue(LoginQuest);
            // The server's reply to a claim is replaced by a refusal with a nonzero code, then
            // removed right after the click so that only this claim is refused.
            mGame.Server.Answers[P_CZ_TakeQuestReward_Req.PROTO_ID] = refused;
            Player.Click(mGame, DailyRow(OpenDailyQuests(), "Welcome back").Button);
            mGame.Server.Answers.Remove(P_CZ_TakeQuestReward_Req.PROTO_ID);

            // A refused claim leaves gold at the constructor's 5000 and the reward untaken.
            Assert.Equal(5000u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.False(QuestController.GetInstance().GetQuestList(QuestType.QT_DAILY)[LoginQuest].HasTakenReward());
        }

        [Fact]
        public void AFinishedMainQuestLeavesTheListWithItsNotice()
        {
            mGame.Send(QuestMessage<P_ZC_FinishQuest_Ntf>(MainQuest));
            mGame.RunFrames(3);

            // The finish notice alone removes the main quest from the main list and raises the
            // completion screen.
            Assert.False(QuestController.GetInstance().GetQuestList(QuestType.QT_MAIN).ContainsKey(MainQuest));
            UI_Quest_Complete_Data notice = Player.Screen<UI_Quest_Complete_Data>(UI_Manager.UI_ObjectType.ResObject_QuestComplete);
            Assert.True(notice.gameObject.activeSelf);
        }
    }
}
