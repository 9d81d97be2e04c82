using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The world map as the player opens it from the homeland's attack screen: the chapter's
    /// stages, open or locked by the player's progress, a stage's instances and the way into one.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class WorldMapTests : IDisposable
    {
        private readonly LiveGame game;

        public WorldMapTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.Server.Answers.Clear();
            game.ResetHomeland();
        }

        private static InstanceCtl Stage(int stage)
        {
            return GameObject.Find("Instance").transform.Find(string.Format("Inst_{0:00}/Loc", stage)).GetComponent<InstanceCtl>();
        }

        [Fact]
        public void OpeningTheWorldMapShowsTheChapterAndEnteringAStageLoadsItsBattle()
        {
            // The player has won instance 1, so stage 2 is open too.
            WarPath.Won(1);
            WarPath.OpenWorldMap(game);

            Assert.NotNull(game.Request<P_CZ_LoadRoleInstanceInfo_Req>());
            Assert.Equal(2, GameManager.UserInfoMgr.GetInstanceLevelSoFar());
            UI_WorldMap_Update map = UnityEngine.Object.FindObjectOfType<UI_WorldMap_Update>();
            Assert.Equal("Chapter 1", map.Label_Name.text);
            // The chess piece walks from stage 1 to the newly opened stage 2, which unlocks as it
            // arrives.
            Assert.False(Stage(1).transform.Find("Locked_A").gameObject.activeSelf);
            Assert.True(WarPath.Fight(game, () => !Stage(2).transform.Find("Locked_A").gameObject.activeSelf, 600));

            UI_InstanceEntry_Data entry = WarPath.TapStage(game, 2);
            Assert.NotNull(entry);
            Assert.True(entry.gameObject.activeSelf);
            Assert.Equal("Stage 2", entry.EntryUpdate.Label_Title.text);
            Assert.False(entry.EntryUpdate.NormalCard_Lock[0].activeSelf);

            WarPath.Enter(game);
            Assert.Equal(2u, game.Request<P_CZ_EnterInstance_Req>().instanceID.GetValue());
            Assert.Equal(BattleType.Instance, GameAttack.battleType);
            Assert.Equal(2, WarPath.Units(SideTypeEnum.SideType_Defence).Count);
        }

        [Fact]
        public void AStageBeyondTheProgressIsLockedAndATapOnItOpensNothing()
        {
            WarPath.OpenWorldMap(game);

            Assert.Equal(1, GameManager.UserInfoMgr.GetInstanceLevelSoFar());
            Assert.True(Stage(2).transform.Find("Locked_A").gameObject.activeSelf);
            Assert.Null(WarPath.TapStage(game, 2));
        }

        [Fact]
        public void EachEntrySpendsStaminaAndWithTooLittleLeftTheServerIsAskedNothing()
        {
            WarPath.OpenWorldMap(game);
            // Instance 1 costs 6 of the player's 30 at each entry, as the server counts it: five
            // battles won leave none.
            for (int entries = 1; entries <= 5; entries++)
            {
                WarPath.WinInstance(game, 1, 0);
                Assert.Equal(GameServer.Replies.PveStamina - 6 * entries, (uint)GameManager.UserInfoMgr.PveStamina.CurrentValue);
            }
            WarPath.TapStage(game, 1);
            game.Received.Clear();

            Assert.True(game.Click("OnClickAttackButton"));
            game.RunFrames(3);

            Assert.Null(game.Request<P_CZ_EnterInstance_Req>());
            Assert.Equal("Not enough stamina.", game.ErrorMessage());
            Assert.Equal(GameStateEnum.GameState_GameWorldmap, GameManager.GameState);
        }
    }
}
