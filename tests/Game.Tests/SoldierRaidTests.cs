/*
 * Drives two raids from the homeland through WarPath's lineup and attack steps, then places units
 * with Deploy and runs the fight with Fight until a condition holds or its frame budget runs out.
 * Both tests share their collection's LiveGame fixture, so each finally block clears the test's
 * answers, resets the server's replies and returns to the homeland. That cleanup runs even when an
 * assert fails.
 */
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The soldier (unit 101) the player holds from the barracks, and his hero 2041, taken into a raid
    /// on the stand-in's rival: the lineup's lists, the combat bar's unit, a tap in the deploy zone.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class SoldierRaidTests
    {
        private const ushort Soldier = 101;

        private readonly LiveGame mGame;

        public SoldierRaidTests(LiveGame game)
        {
            mGame = game;
        }

        [Fact]
        public void ATrainedSoldierGoesIntoARaidAndWoundsADefender()
        {
            try
            {
                Assert.True(mGame.EnterHomeland());
                // Precondition: if the player held no soldier, TakeSoldiers would load none, and
                // Deploy could not find unit 101 on the combat bar.
                Assert.True(GameManager.UserInfoMgr.GetUnitCount(Soldier) > 0);
                WarPath.OpenRaidLineup(mGame);
                WarPath.TakeSoldiers(mGame);
                WarPath.Attack(mGame);

                // With a budget of one frame, this passes only if the soldier is standing on the
                // field right after the tap.
                Assert.True(WarPath.Deploy(mGame, Soldier, new Vector3(8f, 0f, 6f), 1));
                // 300 fight frames of 50 ms each give up to 15 seconds of fight time for any
                // defender to drop below its full HP.
                Assert.True(WarPath.Fight(mGame, () => WarPath.Units(SideTypeEnum.SideType_Defence).Exists(u => u.unitAttribute.HP < u.unitAttribute.fullHP), 300));
            }
            finally
            {
                mGame.Server.Answers.Clear();
                GameServer.Replies.Reset();
                mGame.EnterHomeland();
            }
        }

        [Fact]
        public void TheOtherHeroGoesIntoARaidAndHisLeadershipRaisesHisSoldiersHP()
        {
            const ushort Hero = 2041;
            try
            {
                Assert.True(mGame.EnterHomeland());
                WarPath.OpenRaidLineup(mGame);
                WarPath.TakeHero(mGame, Hero);
                WarPath.TakeSoldiers(mGame);
                WarPath.Attack(mGame);

                // The hero gets 40 frames to appear and the soldier 20, each placed at its own
                // point in the deploy zone.
                Assert.True(WarPath.Deploy(mGame, Hero, new Vector3(8f, 0f, 6f), 40));
                Assert.True(WarPath.Deploy(mGame, Soldier, new Vector3(8f, 0f, 10f), 20));
                // His first leadership skill (level 1: +5% HP) raises the soldier's 120 HP.
                CanPlacedUnit soldier = WarPath.Units(SideTypeEnum.SideType_Attack).Find(u => u.unitAttribute.UnitID == Soldier);
                // fullHP stays the base figure, while FullHp carries the leadership bonus: 120 ×
                // 1.05 = 126.
                Assert.Equal(120f, soldier.unitAttribute.fullHP);
                Assert.Equal(126f, soldier.FullHp);
            }
            finally
            {
                mGame.Server.Answers.Clear();
                GameServer.Replies.Reset();
                mGame.EnterHomeland();
            }
        }
    }
}
