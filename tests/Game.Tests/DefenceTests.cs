using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The arena's defence lineup as the player sets it: from the arena's defence button into the
    /// defence scene, a hero put on the field, the lineup saved to the server, and back to the
    /// arena.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class DefenceTests : IDisposable
    {
        private readonly LiveGame game;

        public DefenceTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.Server.Answers.Clear();
            GameServer.Replies.Reset();
            GameManager.UserInfoMgr.SetArenaDefense(new List<UnitDefendInfo>());
            game.EnterHomeland();
        }

        /// <summary>
        /// The castle-5 homeland with the lineup the server keeps (Roy at royAt, or none), the arena
        /// open, then its defence button: the defence scene loads with that lineup.
        /// </summary>
        private void OpenDefence(params int[] royAt)
        {
            WarPath.ArenaHomeland(game, royAt);
            WarPath.OpenArena(game);
            Assert.True(game.Click("OpenDefenceUI"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameDefence && GameDefence.gCtl != null
                && UnityEngine.Object.FindObjectOfType<UI_Defense_Data>() != null, 1200));
            game.RunFrames(5);
        }

        /// <summary>
        /// The units on the defence scene's field (the arena lineup stands on the attacking side).
        /// </summary>
        private static List<CanPlacedUnit> Lineup()
        {
            List<CanPlacedUnit> units = GameDefence.gCtl.GetUnitMgr().GetAllUnitObject();
            Assert.All(units, u => Assert.Equal(SideTypeEnum.SideType_Attack, u.sideType));
            return units;
        }

        [Fact]
        public void RoyPutOnTheFieldIsSavedAsTheArenaLineupAndTheArenaOpensAgain()
        {
            OpenDefence();
            Assert.Empty(Lineup());
            // With nothing saved yet there is no leaving.
            Assert.Null(game.Button("Try2GoMain"));

            Assert.True(game.Click("ChangeToHero", (int)WarPath.Roy));
            game.RunFrames(3);
            List<CanPlacedUnit> lineup = Lineup();
            Assert.Single(lineup);
            Assert.Equal(WarPath.Roy, lineup[0].unitAttribute.UnitID);

            game.Received.Clear();
            Assert.True(game.Click("GameDefenceSave"));
            game.RunFrames(3);
            // Roy saved by his own id among the player's heroes, at his cell in thousandths.
            P_CZ_SaveArenaArmy_Req saved = game.Request<P_CZ_SaveArenaArmy_Req>();
            Assert.NotNull(saved);
            UnitDefendInfo roy = Assert.Single(saved.units);
            Assert.Equal((byte)UnitsType_Enum.UnitsType_Hero, roy.unitType.GetValue());
            Assert.Equal(WarPath.RoyInstance, roy.unitIndex.GetValue());
            Position at = Assert.Single(roy.vecPos);
            Vector3 cell = CellHelp.Pos2DToVec3(lineup[0].getPos());
            Assert.Equal((int)(cell.x * 1000), at.m_x);
            Assert.Equal((int)(cell.z * 1000), at.m_y);
            Assert.Single(GameManager.UserInfoMgr.ArenaDefense);

            // Saved, the player may leave: back to the homeland, where the arena opens again.
            game.Received.Clear();
            Assert.True(game.Click("Try2GoMain"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Data>() != null, 1200));
            Assert.NotNull(game.Request<P_CM_MatchArenaOpponents_Req>());
        }

        [Fact]
        public void AnEmptyLineupIsNotSavedAndTheExitStaysShut()
        {
            OpenDefence();
            game.Received.Clear();
            Assert.True(game.Click("GameDefenceSave"));
            game.RunFrames(3);
            Assert.Null(game.Request<P_CZ_SaveArenaArmy_Req>());
            Assert.Equal("The defence can't be left empty.", UnityEngine.Object.FindObjectOfType<UI_ScreenMessage_Update>().Label_Hint.text);
            Assert.Null(game.Button("Try2GoMain"));
            Assert.Equal(GameStateEnum.GameState_GameDefence, GameManager.GameState);
        }

        [Fact]
        public void TheSavedLineupStandsWhereItWasSaved()
        {
            OpenDefence(15000, 6000);
            CanPlacedUnit roy = Assert.Single(Lineup());
            Assert.Equal(WarPath.Roy, roy.unitAttribute.UnitID);
            Vector3 cell = CellHelp.Pos2DToVec3(roy.getPos());
            Assert.Equal(15f, cell.x, 2);
            Assert.Equal(6f, cell.z, 2);
            // A lineup there already may be left as it is.
            Assert.NotNull(game.Button("Try2GoMain"));
        }
    }
}
