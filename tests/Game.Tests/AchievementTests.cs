using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The achievements over the stand-in's: castle builder (one star, the castle at level 2, 10
    /// diamonds) done and its reward waiting, then its two-star step (the castle at level 6, 20
    /// diamonds); the star collection (nine stars of the three-star achievements) under way.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class AchievementTests : IDisposable
    {
        private readonly LiveGame mGame;

        public AchievementTests(LiveGame game)
        {
            mGame = game;
            Player.SetResources(game, 500, 5000, 3000);
            // A new player's achievements, asked for again as the loading screen asks.
            GameServer.Replies.Reset();
            Message.Message_Achievement.LoadAchievementInfo();
            game.RunFrames(3);
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        private static UI_Achieve_List_Sub FirstRow(Transform grid)
        {
            foreach (Transform row in grid)
            {
                if (row.gameObject.activeSelf)
                {
                    return row.GetComponent<UI_Achieve_List_Sub>();
                }
            }
            return null;
        }

        [Fact]
        public void TheStatuesAchievementRewardIsTakenAndTheNextStepShown()
        {
            WarPath.Tap(mGame, GameObject.Find("PCM_AchievementStatue_a01").transform.position);
            UI_Achieve_Data screen = Player.Screen<UI_Achieve_Data>(UI_Manager.UI_ObjectType.ResObject_Achieve);
            Assert.True(screen.gameObject.activeSelf);
            UI_Achieve_List_Sub row = FirstRow(screen.Update.AchList_grid.transform);
            Assert.Equal("Raise the castle to level 2", row.Label_info.text);
            Assert.Equal("x10", row.Label_Domc.text);
            Assert.True(row.Button.gameObject.activeSelf);

            Player.Click(mGame, row.Button);
            Assert.Equal(GameServer.World.CastleAchievement, mGame.Request<P_CZ_TakeAchievementReward_Req>().achievementID.GetValue());
            Assert.Equal(510u, GameManager.UserInfoMgr.MyResources.Diamond);
            // The row goes on to the chain's next step, under way.
            Assert.Equal("Raise the castle to level 6", row.Label_info.text);
            Assert.False(row.Button.gameObject.activeSelf);
            // The star collection counts the stars anew: the three-star achievement's 3 and the
            // next step's 1 of its 9.
            Assert.Contains(screen.Update.Achieve_date_List, d => d.Name == "Star collector");
            Assert.Contains(screen.Update.Achieve_date_List, d => d.present == 44);
        }

        [Fact]
        public void TheQuestScreensAchievementTabListsTheAchievements()
        {
            Player.Click(mGame, Player.Homeland.Mission_button);
            UI_Quest_Data screen = Player.Screen<UI_Quest_Data>(UI_Manager.UI_ObjectType.ResObject_Quest);
            Player.Click(mGame, screen.Update.Button_mQuest4);

            UI_Achieve_List_Sub row = FirstRow(screen.Update_Achieve.AchList_grid.transform);
            Assert.Equal("Castle builder", row.Label_name.text);
            Assert.True(row.Button.gameObject.activeSelf);
        }

        [Fact]
        public void ARewardTheServerRefusesGivesNothing()
        {
            P_ZC_TakeAchievementReward_Ack refused = new P_ZC_TakeAchievementReward_Ack();
            refused.code.SetValue(1);
            mGame.Server.Answers[P_CZ_TakeAchievementReward_Req.PROTO_ID] = refused;
            WarPath.Tap(mGame, GameObject.Find("PCM_AchievementStatue_a01").transform.position);
            UI_Achieve_Data screen = Player.Screen<UI_Achieve_Data>(UI_Manager.UI_ObjectType.ResObject_Achieve);
            Player.Click(mGame, FirstRow(screen.Update.AchList_grid.transform).Button);
            mGame.Server.Answers.Remove(P_CZ_TakeAchievementReward_Req.PROTO_ID);

            Assert.Equal(500u, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.True(FirstRow(screen.Update.AchList_grid.transform).Button.gameObject.activeSelf);
        }
    }
}
