using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A stage swept from its entry card on the world map: every normal instance of the stage (1, 3, 4)
    /// won, the card showing the third one's cost and fixed reward, a sweep ticket (7005) spent for
    /// the run, the instance's fixed reward credited.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class SweepTests : IDisposable
    {
        // The instance's fixed reward (RewardDetailInfo 1801).
        private const uint RewardGold = 100;

        private readonly LiveGame game;

        public SweepTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.Server.Answers.Clear();
            game.ResetHomeland();
        }

        [Fact]
        public void ASweepOfAWonStageSpendsATicketAndCreditsTheReward()
        {
            WarPath.Won(1, 3, 4);
            WarPath.OpenWorldMap(game);
            UI_InstanceEntry_Data entry = WarPath.TapStage(game, 1);
            Assert.Equal(GameServer.World.SweepTickets.ToString(), entry.EntryUpdate.Label_ReapTicket.text);
            Assert.Equal("6", entry.EntryUpdate.Label_StaminaCost.text);
            Assert.True(entry.EntryUpdate.NormalFixReward[0].Self.activeSelf);
            Assert.Equal(RewardGold.ToString(), entry.EntryUpdate.NormalFixReward[0].Label.text);
            Assert.False(entry.EntryUpdate.NormalFixReward[1].Self.activeSelf);
            uint gold = GameManager.UserInfoMgr.MyResources.Res1;

            game.Received.Clear();
            Player.Click(game, entry.EntryUpdate.Button_Page1ReapOnce);
            Assert.True(game.RunUntil(() => UnityEngine.Object.FindObjectOfType<UI_SweepResult_Data>() != null
                && UnityEngine.Object.FindObjectOfType<UI_SweepResult_Data>().gameObject.activeInHierarchy, 60));

            // The run's row: its number and its reward.
            Transform row = UnityEngine.Object.FindObjectOfType<UI_SweepResult_Data>().Grid_Result.transform.Find("Result_00");
            Assert.True(WarPath.Fight(game, () => row.gameObject.activeInHierarchy, 20));
            Assert.Equal("1", row.GetComponentInChildren<UILabel>().text);
            Assert.Equal("x" + RewardGold, row.GetComponentInChildren<UI_ItemListN_sub>().Number_Label.text);
            P_CZ_SweepInstance_Req sweep = game.Request<P_CZ_SweepInstance_Req>();
            Assert.Equal(1, sweep.instanceID.GetValue());
            Assert.Equal(1, sweep.count.GetValue());
            Assert.Equal(gold + RewardGold, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(GameServer.World.SweepTickets - 1, (int)GameManager.UserInfoMgr.getUserItemCount(GameServer.World.SweepTicket));
            Assert.Equal((GameServer.World.SweepTickets - 1).ToString(), entry.EntryUpdate.Label_ReapTicket.text);
        }

        [Fact]
        public void TenRunsWantVipFourAndAskTheServerNothing()
        {
            WarPath.Won(1, 3, 4);
            WarPath.OpenWorldMap(game);
            UI_InstanceEntry_Data entry = WarPath.TapStage(game, 1);

            game.Received.Clear();
            Player.Click(game, entry.EntryUpdate.Button_Page1ReapTen);
            game.RunFrames(3);
            Assert.Null(game.Request<P_CZ_SweepInstance_Req>());
        }
    }
}
