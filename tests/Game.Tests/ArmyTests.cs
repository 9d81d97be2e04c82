using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The army's lineup: from the world map into an instance, the lineup's Back saves the lineup
    /// and the stand-in server keeps it.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class ArmyTests : IDisposable
    {
        private readonly LiveGame game;

        public ArmyTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.Server.Answers.Clear();
            game.ResetHomeland();
        }

        [Fact]
        public void LineupBack_SavesTheLineupAndGoesBackToTheWorldMap()
        {
            WarPath.OpenWorldMap(game, WarPath.Progress());
            UI_InstanceEntry_Data entry = WarPath.TapStage(game, 1);
            Assert.NotNull(entry);
            WarPath.Enter(game, WarPath.Defenders(25500, 6500));
            Assert.True(game.Click("SelectHeroFromHome"));
            game.RunFrames(2);

            Assert.True(game.Click("GoBack", 0));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameWorldmap && GameWorldmap.gCtl != null, 1200));
            P_CZ_SaveCombatArmyTemplate_Req saved = game.Request<P_CZ_SaveCombatArmyTemplate_Req>();
            ushort hero = Assert.Single(saved.vecArmyInfo).unitIndex.GetValue();
            Assert.NotNull(game.Request<P_CZ_UseCombatArmyTemplate_Req>());
            Assert.Equal(hero, Assert.Single(GameServer.Replies.World.CombatTemplate).unitIndex.GetValue());
            Assert.Equal(hero, Assert.Single(GameManager.UserInfoMgr.LastUseCombatArmyTemplate).unitIndex.GetValue());
        }
    }
}
