using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A stage swept from its entry card on the world map: every normal instance of the stage (1, 3, 4)
    /// won by play, the card showing the third one's cost and fixed reward, a sweep ticket (7005)
    /// and the run's stamina spent, the instance's fixed reward credited; ten runs refused for the
    /// stamina first, then below VIP 4.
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
        public void ASweepOfAStageWonByPlaySpendsATicketAndStaminaAndCreditsTheReward()
        {
            WarPath.OpenWorldMap(game);
            // No sweep before every normal instance of the stage is won.
            UI_InstanceEntry_Data entry = WarPath.TapStage(game, 1);
            game.Received.Clear();
            Player.Click(game, entry.EntryUpdate.Button_Page1ReapOnce);
            Assert.Null(game.Request<P_CZ_SweepInstance_Req>());
            for (int card = 0; card < 3; card++)
            {
                WarPath.WinInstance(game, 1, card);
            }
            // The three battles took 6 stamina each.
            Assert.Equal(12, GameManager.UserInfoMgr.PveStamina.CurrentValue);
            entry = WarPath.TapStage(game, 1);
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
            Assert.Equal(6, GameManager.UserInfoMgr.PveStamina.CurrentValue);
            Player.Click(game, UnityEngine.Object.FindObjectOfType<UI_SweepResult_Data>().Button_OK);

            // Ten runs want 60 stamina (the player has 6), then VIP 4: refused, the server asked
            // nothing.
            game.Received.Clear();
            Player.Click(game, entry.EntryUpdate.Button_Page1ReapTen);
            Assert.Equal("Not enough stamina.", game.ErrorMessage());
            for (int bought = 0; bought < 2; bought++)
            {
                Assert.True(game.Click("AddPveStamina"));
                Player.Click(game, Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate.SpWnd_OK.transform);
            }
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.PveStamina.CurrentValue == 66, 30));
            Player.Click(game, entry.EntryUpdate.Button_Page1ReapTen);
            Assert.Equal("Your VIP level is too low.", game.ErrorMessage());
            Assert.Null(game.Request<P_CZ_SweepInstance_Req>());
            Assert.Equal(GameServer.World.SweepTickets - 1, (int)GameManager.UserInfoMgr.getUserItemCount(GameServer.World.SweepTicket));
        }
    }
}
