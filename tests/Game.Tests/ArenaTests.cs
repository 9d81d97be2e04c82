using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The arena as the player takes it: opened from the homeland's attack button (the castle at
    /// level 5), an opponent matched (the rivals nearest above and below) and challenged, a
    /// challenge spent, the fight run by the player's defence lineup on its own against the
    /// opponent's, the server's result shown, back to the arena and its record; the day's three
    /// challenges spent (the cool-down cleared for diamonds), then the tries bought. The fight runs
    /// on fixed 50 ms frames and is bounded by a frame count.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class ArenaTests : IDisposable
    {
        private const uint Rival = 30001;

        private readonly LiveGame game;

        public ArenaTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.Server.Answers.Clear();
            game.ResetHomeland();
        }

        private int ChallengeButtons()
        {
            int count = 0;
            foreach (UIButtonMessage_Plus button in UnityEngine.Object.FindObjectsOfType<UIButtonMessage_Plus>())
            {
                if (button.functionName == "ChallengePlayer" && button.gameObject.activeInHierarchy)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The arena's challenge of the rival ranked above, won by the lineup, and back to the arena.
        /// </summary>
        private void ChallengeAndWin()
        {
            Assert.True(game.Click("ChallengePlayer"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.gCtl != null
                && UnityEngine.Object.FindObjectOfType<UI_ArenaBattleUI_Data>() != null, 1200));
            UI_ArenaBattleUI_Data screen = null;
            Assert.True(WarPath.Fight(game, () => (screen = UnityEngine.Object.FindObjectOfType<UI_ArenaBattleUI_Data>()) != null
                && screen.GameObject_Result.activeInHierarchy, 3000));
            Assert.True(screen.GameObject_Win.activeSelf);
            Assert.True(game.Click("ArenaComeBack"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Data>() != null && game.Button("OpenDefenceUI") != null, 1200));
            game.RunFrames(5);
        }

        [Fact]
        public void TheLineupBeatsTheMatchedOpponentAndTheRecordShowsTheWin()
        {
            WarPath.ArenaHomeland(game, 15000, 6000);
            WarPath.OpenArena(game);
            // Only the opponent ranked above the player (900 against 1000) may be challenged.
            Assert.Equal(1, ChallengeButtons());
            Assert.Equal("3/5", UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Data>().Label_ChallengeTimes.text);

            game.Received.Clear();
            Assert.True(game.Click("ChallengePlayer"));
            Assert.True(game.RunUntil(() => game.Request<P_CZ_StartArenaBattle_Req>() != null, 60));
            Assert.Equal(Rival, game.Request<P_CZ_EnterArenaBattle_Req>().opponentCharID.GetValue());
            Assert.Equal(Rival, game.Request<P_CZ_StartArenaBattle_Req>().defenderID.GetValue());
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.gCtl != null
                && UnityEngine.Object.FindObjectOfType<UI_ArenaBattleUI_Data>() != null, 1200));
            Assert.Equal(BattleType.Arena, GameAttack.battleType);

            // Roy stands where the lineup put him (x 15, and half a cell on to his middle); the
            // opponent's crusaders across the middle line: x 15.5 mirrored about 45 and 10 further
            // on is 39.5 (40), x 20 is 35 (35.5).
            Assert.True(game.RunUntil(() => WarPath.Units(SideTypeEnum.SideType_Defence).Count == 2, 60));
            List<CanPlacedUnit> attackers = WarPath.Units(SideTypeEnum.SideType_Attack);
            List<CanPlacedUnit> defenders = WarPath.Units(SideTypeEnum.SideType_Defence);
            Assert.Single(attackers);
            Assert.Equal(15.5f, attackers[0].getPerformer().getPosition().x, 2);
            Assert.Equal(2, defenders.Count);
            Assert.Contains(defenders, d => Mathf.Abs(d.getPerformer().getPosition().x - 40f) < 0.01f);
            Assert.Contains(defenders, d => Mathf.Abs(d.getPerformer().getPosition().x - 35.5f) < 0.01f);

            Assert.True(WarPath.Fight(game, () => game.Request<P_CZ_BattleEnd_Ntf>() != null, 3000));
            P_CZ_BattleEnd_Ntf end = game.Request<P_CZ_BattleEnd_Ntf>();
            Assert.Empty(end.aliveDefenders);
            Assert.Empty(end.deadAttackers);
            UI_ArenaBattleUI_Data screen = UnityEngine.Object.FindObjectOfType<UI_ArenaBattleUI_Data>();
            Assert.True(game.RunUntil(() => screen.GameObject_Result.activeInHierarchy, 60));
            Assert.True(screen.GameObject_Win.activeSelf);
            Assert.False(screen.GameObject_Lost.activeSelf);

            // Back to the homeland, where the arena opens again with a new match; then its record.
            game.Received.Clear();
            Assert.True(game.Click("ArenaComeBack"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Data>() != null, 1200));
            game.RunFrames(5);
            Assert.NotNull(game.Request<P_CM_MatchArenaOpponents_Req>());
            // The challenge was spent and the win took the rival's rank; the match offers the rival
            // now ranked above (800), whose attack waits for the cool-down.
            Assert.Equal("2/5", UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Data>().Label_ChallengeTimes.text);
            Assert.Equal(900u, GameManager.UserInfoMgr.SelfArenaRank.rank.GetValue());
            Assert.Contains(GameManager.UserInfoMgr.ArenaOpponents, o => o.rank.GetValue() == 800);
            Assert.NotNull(game.Button("ShowScreenError", 7007));
            Assert.Equal(0, ChallengeButtons());
            Assert.True(game.Click("QueryArenaRecord"));
            Assert.True(game.RunUntil(() => GameObject.Find("Record_00") != null, 60));
            UI_ArenaMatch_Record_Sub row = GameObject.Find("Record_00").GetComponent<UI_ArenaMatch_Record_Sub>();
            Assert.Equal("You beat Rival 30001: now rank 900.", row.Label_AttackInfo.text);
            Assert.True(row.GameObject_Vic.activeSelf);
        }

        [Fact]
        public void WithTheDaysChallengesSpentTheAttackSaysSoAndTheTriesAreBoughtForDiamonds()
        {
            WarPath.ArenaHomeland(game, 15000, 6000);
            WarPath.OpenArena(game);
            // Three challenges won, the cool-down after each cleared for its diamonds.
            for (int left = 2; left >= 0; left--)
            {
                ChallengeAndWin();
                Assert.Equal(left + "/5", UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Data>().Label_ChallengeTimes.text);
                if (left > 0)
                {
                    uint diamonds = GameManager.UserInfoMgr.MyResources.Diamond;
                    Assert.True(game.Click("OpenClearChallengeCDUI"));
                    game.RunFrames(2);
                    Player.Click(game, Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate.CDWndYesBtn);
                    Assert.True(game.RunUntil(() => ChallengeButtons() == 1, 120));
                    Assert.True(GameManager.UserInfoMgr.MyResources.Diamond < diamonds);
                }
            }
            // The purchase of the tries is offered only now.
            UI_ArenaMatch_Data arena = UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Data>();
            Assert.True(arena.Button_ChallengeTimes_ADD.gameObject.activeSelf);

            game.Received.Clear();
            Assert.True(game.Click("ShowScreenError", 7008));
            game.RunFrames(5);
            Assert.Equal("No challenges left today.", UnityEngine.Object.FindObjectOfType<UI_ScreenMessage_Update>().Label_Error.text);
            Assert.Null(game.Request<P_CZ_EnterArenaBattle_Req>());
            Assert.Equal(GameStateEnum.GameState_GameHomeLand, GameManager.GameState);

            // The day's tries bought again (DailyInfo 4: 20 diamonds, once a day at VIP 0).
            uint before = GameManager.UserInfoMgr.MyResources.Diamond;
            Assert.True(game.Click("OpenPurchaseArenaTimeUI"));
            UI_ConfirmWnd_Update window = Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate;
            Assert.Equal("x20", window.CDWndCostLabel.text);
            Player.Click(game, window.CDWndYesBtn);
            Assert.Equal(4, game.Request<P_CZ_BuyDailyItem_Req>().type.GetValue());
            game.RunFrames(3);
            Assert.Equal("5/5", arena.Label_ChallengeTimes.text);
            Assert.Equal(before - 20, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Equal(5, GameServer.Replies.World.ArenaChallengesLeft);
            Assert.False(arena.Button_ChallengeTimes_ADD.gameObject.activeSelf);
        }

        [Fact]
        public void AnOpponentWhoseRankChangedMeanwhileIsNotFought()
        {
            WarPath.ArenaHomeland(game, 15000, 6000);
            WarPath.OpenArena(game);

            P_ZC_EnterArenaBattle_Ack refused = new P_ZC_EnterArenaBattle_Ack();
            refused.code.SetValue(111);
            game.Server.Answers[P_CZ_EnterArenaBattle_Req.PROTO_ID] = refused;
            game.Received.Clear();
            Assert.True(game.Click("ChallengePlayer"));
            Assert.True(game.RunUntil(() => game.Request<P_CZ_EnterArenaBattle_Req>() != null, 60));
            game.RunFrames(10);
            Assert.Null(game.Request<P_CZ_StartArenaBattle_Req>());
            Assert.Equal(GameStateEnum.GameState_GameHomeLand, GameManager.GameState);
            Assert.Equal("The rival's rank has changed.", UnityEngine.Object.FindObjectOfType<UI_ScreenMessage_Update>().Label_Error.text);
        }
    }
}
