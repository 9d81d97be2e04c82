using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The army's jobs from the stand-in server's homeland: its house (slot 9) trains soldiers from
    /// the barracks' stock; the lineup's Back from an instance saves the lineup, which the server
    /// keeps.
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

        /// <summary>
        /// The homeland's building list, and in it the building of that type.
        /// </summary>
        private void OpenBuilding(BuildingDetailType_Enum type)
        {
            Assert.True(game.Click("OpenBuildingList"));
            game.RunFrames(2);
            Assert.True(game.Click("ClickBuilding", (int)type));
            game.RunFrames(3);
        }

        [Fact]
        public void House_TrainsASoldierFromTheBarracksStock()
        {
            game.SetResources(5000, 3000, 500);
            OpenBuilding(BuildingDetailType_Enum.BuildingDType_House);
            UI_Build_Barracks_Data house = (UI_Build_Barracks_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_House);
            Assert.True(house.gameObject.activeSelf);
            game.Received.Clear();

            Assert.True(game.Click("RecruitSoldier", (int)GameServer.World.Soldier));
            game.RunFrames(3);
            Assert.Equal(GameServer.World.Soldier, game.Request<P_CZ_EmployUnit_Req>().unitIndex.GetValue());
            Assert.Equal(4950u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(2, GameManager.UserInfoMgr.GetAtkUnitPool(GameServer.World.Soldier).UnitNum);
        }
    }
}
