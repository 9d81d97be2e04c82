using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The hero duel that frees a colonized homeland: from the colony screen's resist page, the
    /// lineup of one hero, the duel against the colonizer's governor on map 206, its result, and the
    /// overthrow the won duel asks for.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class DuelTests : IDisposable
    {
        private readonly LiveGame game;

        public DuelTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            // A new world, whose colony data the client is told again, as at login: Boss holds the
            // homeland once more.
            game.Server.Answers.Clear();
            game.ResetHomeland();
            game.Send(GameServer.Replies.ColonyData());
            game.RunFrames(2);
        }

        [Fact]
        public void RoyBeatsTheGovernorInTheDuelAndTheHomelandIsFreed()
        {
            // Boss holds the homeland (the world's set-up, told with the login's colony data).
            Assert.True(GameManager.UserInfoMgr.IsColonized);
            Assert.NotNull(GameServer.Replies.World.ColonizedBy);

            Assert.True(game.Click("ShowColonyUI", (int)UI_Type_Colony.PageResist));
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.ColonizerInfo.Governor != null, 60));
            Assert.True(game.Click("ClickResistButton"));
            game.RunFrames(3);
            Assert.True(game.Click("TrySendHeroToTemplate", (int)WarPath.Roy));
            game.RunFrames(2);
            game.Received.Clear();
            Assert.True(game.Click("CombatArmyTemplateFightButton"));
            game.RunFrames(2);
            game.Click("CombatArmyTemplateUI_BattleBtn");
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.gCtl != null, 1200));
            Assert.NotNull(game.Request<P_CZ_HeroDuel_Req>());
            Assert.Equal(BattleType.Duel, GameAttack.battleType);
            Assert.NotNull(GameObject.Find("Battlefield(Clone)"));
            game.RunFrames(5);
            CanPlacedUnit governor = Assert.Single(WarPath.Units(SideTypeEnum.SideType_Defence));
            Assert.Equal(GameServer.World.GovernorType, governor.unitAttribute.UnitID);

            // The lineup on the field holds Roy, taken on the colony's lineup: attack.
            Assert.True(game.Click("SelectButtonAttack"));
            game.RunFrames(2);
            game.Click("OnClickYesBtn");
            Assert.True(game.RunUntil(() => GameAttack.gCtl.GetBeInBattle(), 60));
            game.RunFrames(3);
            WarPath.DeployRoy(game, new Vector3(5f, 0f, 6f));
            Assert.True(WarPath.Fight(game, () => game.Request<P_CZ_BattleEnd_Ntf>() != null, 3000));
            Assert.Empty(game.Request<P_CZ_BattleEnd_Ntf>().aliveDefenders);
            Assert.True(WarPath.Fight(game, () => game.Request<P_CM_OverthrowColonize_Req>() != null, 200));
            Assert.Equal(BattleResult.BR_WIN, GameAttack.gCtl.Combat_Result);
            Assert.True(game.RunUntil(() => !GameManager.UserInfoMgr.IsColonized, 60));
            Assert.Null(GameServer.Replies.World.ColonizedBy);
        }
    }
}
