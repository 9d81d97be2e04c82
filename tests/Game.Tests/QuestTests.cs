using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The quest screen over the server's quests: main quest 1 (upgrade the castle), daily quest
    /// 1001 (one deal at the black market, 20 diamonds).
    /// </summary>
    [Collection(LiveGame.Name)]
    public class QuestTests : IDisposable
    {
        private const ushort MainQuest = 1;
        private const ushort DailyQuest = 1001;
        private readonly LiveGame mGame;

        public QuestTests(LiveGame game)
        {
            mGame = game;
            Player.SetResources(game, 500, 5000, 3000);
            // The server's answer to the quest list the client asked for on its way in.
            P_ZC_LoadQuestInfo_Ack quests = new P_ZC_LoadQuestInfo_Ack();
            QuestObjectData upgrade = new QuestObjectData();
            upgrade.body.upgradeBuilding = new QuestObjectData.BODY.UpgradeBuilding();
            quests.vecQuestInfo.Add(Quest(MainQuest, upgrade));
            QuestObjectData deals = new QuestObjectData();
            deals.body.blackMarketDeal = new QuestObjectData.BODY.BlackMarketDeal();
            quests.vecQuestInfo.Add(Quest(DailyQuest, deals));
            game.Send(quests);
            game.RunFrames(3);
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        /// <summary>
        /// A quest as the server keeps it, its goal as the quest table has it and none of it done.
        /// </summary>
        private static Quest Quest(ushort id, QuestObjectData progress)
        {
            Quest quest = new Quest();
            quest.id.SetValue(id);
            QuestObject goal = new QuestObject();
            goal.param = DataReaderClassEx<QuestInfo, QuestInfo_Reader>.getInstance().getInfo(id).objects[0].param;
            goal.data = progress;
            goal.data.type.SetValue(goal.param.type.GetValue());
            goal.time.SetValue(GameManager.TimeMgr.GetNowTimeBaseOnServer());
            quest.objects.Add(goal);
            return quest;
        }

        private static T QuestMessage<T>(ushort id) where T : ProtocolBase, new()
        {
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

        private static UI_QuestDaliy_List_Sub FirstDailyRow(UI_Quest_Data screen)
        {
            foreach (UnityEngine.Transform row in screen.Update_Daily.Quest_grid.transform)
            {
                if (row.gameObject.activeSelf)
                {
                    return row.GetComponent<UI_QuestDaliy_List_Sub>();
                }
            }
            return null;
        }

        [Fact]
        public void ACompletedDailyQuestsRewardIsClaimedIntoTheResources()
        {
            Player.Click(mGame, Player.Homeland.Mission_button);
            UI_Quest_Data screen = Player.Screen<UI_Quest_Data>(UI_Manager.UI_ObjectType.ResObject_Quest);
            Assert.Equal("Upgrade the castle", screen.Update.Quset_Info.text);

            mGame.Send(QuestMessage<P_ZC_FinishQuest_Ntf>(DailyQuest));
            mGame.RunFrames(3);
            Player.Click(mGame, screen.Update.Button_mQuest3);
            UI_QuestDaliy_List_Sub row = FirstDailyRow(screen);
            Assert.Equal("Trader", row.Label_name.text);
            Assert.True(row.Button.collider.enabled);
            Player.Click(mGame, row.Button);

            Assert.Equal(DailyQuest, mGame.Request<P_CZ_TakeQuestReward_Req>().questID.GetValue());
            P_ZC_TakeQuestReward_Ack taken = new P_ZC_TakeQuestReward_Ack();
            taken.questID.SetValue(DailyQuest);
            mGame.Send(taken);
            mGame.RunFrames(3);

            Assert.Equal(520u, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.True(QuestController.GetInstance().GetQuestList(QuestType.QT_DAILY)[DailyQuest].HasTakenReward());
            // The claimed quest leaves the daily list.
            Assert.Null(FirstDailyRow(screen));
        }

        [Fact]
        public void AnUnfinishedDailyQuestCannotBeClaimed()
        {
            UI_QuestDaliy_List_Sub row = FirstDailyRow(OpenDailyQuests());
            Assert.Equal("0/1", row.Label_Complete.text);
            Assert.False(row.Button.collider.enabled);
        }

        [Fact]
        public void AClaimTheServerRefusesGivesNothing()
        {
            mGame.Send(QuestMessage<P_ZC_FinishQuest_Ntf>(DailyQuest));
            mGame.RunFrames(3);
            Player.Click(mGame, FirstDailyRow(OpenDailyQuests()).Button);
            P_ZC_TakeQuestReward_Ack refused = new P_ZC_TakeQuestReward_Ack();
            refused.code.SetValue(1);
            refused.questID.SetValue(DailyQuest);
            mGame.Send(refused);
            mGame.RunFrames(3);

            Assert.Equal(500u, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.False(QuestController.GetInstance().GetQuestList(QuestType.QT_DAILY)[DailyQuest].HasTakenReward());
        }

        [Fact]
        public void AFinishedMainQuestLeavesTheListWithItsNotice()
        {
            mGame.Send(QuestMessage<P_ZC_FinishQuest_Ntf>(MainQuest));
            mGame.RunFrames(3);

            Assert.False(QuestController.GetInstance().GetQuestList(QuestType.QT_MAIN).ContainsKey(MainQuest));
            UI_Quest_Complete_Data notice = Player.Screen<UI_Quest_Complete_Data>(UI_Manager.UI_ObjectType.ResObject_QuestComplete);
            Assert.True(notice.gameObject.activeSelf);
        }
    }
}
