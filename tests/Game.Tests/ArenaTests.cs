using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The arena as the player takes it: opened from the homeland's attack button (the castle at
    /// level 5), an opponent matched and challenged, the fight run by the player's defence lineup on
    /// its own against the opponent's, the server's result shown, back to the arena and its record.
    /// The fight runs on fixed 50 ms frames and is bounded by a frame count.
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
            GameServer.Replies.Reset();
            game.EnterHomeland();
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

        [Fact]
        public void TheLineupBeatsTheMatchedOpponentAndTheRecordShowsTheWin()
        {
            WarPath.ArenaHomeland(game, 15000, 6000);
            WarPath.OpenArena(game);
            // Only the opponent ranked above the player (900 against 1000) may be challenged.
            Assert.Equal(1, ChallengeButtons());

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
            Assert.True(game.Click("QueryArenaRecord"));
            Assert.True(game.RunUntil(() => GameObject.Find("Record_00") != null, 60));
            UI_ArenaMatch_Record_Sub row = GameObject.Find("Record_00").GetComponent<UI_ArenaMatch_Record_Sub>();
            Assert.Equal("You beat Rival 30001: now rank 900.", row.Label_AttackInfo.text);
            Assert.True(row.GameObject_Vic.activeSelf);
        }

        [Fact]
        public void WithNoChallengesLeftTheAttackSaysSoAndAsksTheServerNothing()
        {
            GameServer.Replies.World.ArenaChallengesLeft = 0;
            WarPath.ArenaHomeland(game, 15000, 6000);
            WarPath.OpenArena(game);
            Assert.Equal(0, ChallengeButtons());

            game.Received.Clear();
            Assert.True(game.Click("ShowScreenError"));
            game.RunFrames(5);
            Assert.Equal("No challenges left today.", UnityEngine.Object.FindObjectOfType<UI_ScreenMessage_Update>().Label_Error.text);
            Assert.Null(game.Request<P_CZ_EnterArenaBattle_Req>());
            Assert.Equal(GameStateEnum.GameState_GameHomeLand, GameManager.GameState);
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
