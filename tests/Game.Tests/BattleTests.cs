/*
 * Plays instance battles through the shared LiveGame fixture, which every test in the collection
 * reuses. The fight tests start with EnterWithRoy, which ends by clearing the received messages,
 * so later Request calls see only what the fight itself sent. They then step frames with
 * WarPath.Fight until a condition holds, and check the outgoing battle notices, the account screen
 * and the credited gold. One test drives BattleLogic directly with a hand-built completion
 * condition. The stun test writes a temporary buff library table and deletes it in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// An instance battle as the player fights it: entered from the world map, Roy taken on the
    /// airship, put on the field with a tap, the fight simulated on the client, its end sent to the
    /// server and the server's result shown and credited. The fight runs on fixed 50 ms frames and
    /// is bounded by a frame count.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class BattleTests : IDisposable
    {
        // Where the player taps to put Roy down: inside instance 1's deploy zone (x 0-10, z 0-12).
        private static readonly Vector3 DeployAt = new Vector3(5f, 0f, 6f);
        /// <summary>
        /// Gold the won instance credits on top of the starting gold and the survive reward; only
        /// the win test's balance check uses it.
        /// </summary>
        private const uint RewardGold = 100;
        // The holy light's stun: its buff and its script's (HolyLightStunBuff) number.
        private const ushort HolyLightStunId = 2008;

        private readonly LiveGame game;

        public BattleTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.Server.Answers.Clear();
            game.ResetHomeland();
        }

        private void SetGold(uint gold)
        {
            // Sends the GM add-resource ack into the client as if it came from the server; the
            // three frames after it let the client apply the amount before the test goes on.
            P_ZC_GMAddRes_Ack ack = new P_ZC_GMAddRes_Ack();
            ack.resType.SetValue(1);
            ack.resNum.SetValue(gold);
            game.Send(ack);
            game.RunFrames(3);
        }

        /// <summary>
        /// From the homeland into instance 1 against the crusaders at xz, with Roy on the field.
        /// </summary>
        private void EnterWithRoy(params int[] xz)
        {
            // Top up the gold, then set the defenders, before walking from the world map to the
            // airship; the defenders must be set before Enter asks for the battle.
            SetGold(GameServer.Replies.Gold);
            // xz is flattened pairs: (25500, 6500, 27500, 4500) places two crusaders, one at x
            // 25500 z 6500 and one at x 27500 z 4500.
            WarPath.Defenders(1, xz);
            WarPath.OpenWorldMap(game);
            WarPath.TapStage(game, 1);
            WarPath.Enter(game);
            WarPath.TakeRoyAndAttack(game);
            // Cleared just before the tap, so the first P_CZ_BattleRecord_Ntf found afterwards is
            // the one the deployment sent.
            game.Received.Clear();
            WarPath.DeployRoy(game, DeployAt);
        }

        [Fact]
        public void RoyDeployedWithATapBeatsTheDefendersAndTheWonResultIsCredited()
        {
            EnterWithRoy(25500, 6500, 27500, 4500);
            // The entry took instance 1's stamina, as the server counts it.
            Assert.Equal(GameServer.Replies.PveStamina - 6, (uint)GameManager.UserInfoMgr.PveStamina.CurrentValue);

            // Find gives null when no attacker carries Roy's unit ID, and the NotNull below fails
            // on that.
            CanPlacedUnit roy = WarPath.Units(SideTypeEnum.SideType_Attack).Find(u => u.unitAttribute.UnitID == WarPath.Roy);
            Assert.NotNull(roy);
            P_CZ_BattleRecord_Ntf put = game.Request<P_CZ_BattleRecord_Ntf>();
            Assert.Equal(GameServer.Replies.World.BattleSerialNo, put.serialNo.GetValue());
            Assert.Equal(WarPath.Roy, put.record.body.putArmy.unitIndex.GetValue());
            // The recorded x must fall inside the deploy zone's x range, as the record stores it.
            Assert.InRange(put.record.body.putArmy.pos.m_x, 0, 10000);

            // Roy's first blow: (attack - defence) times his attack's cooldown (1.2).
            List<CanPlacedUnit> crusaders = WarPath.Units(SideTypeEnum.SideType_Defence);
            // Up to 1200 frames until any crusader has lost HP; the check below then needs one
            // crusader whose HP is exactly one blow down.
            Assert.True(WarPath.Fight(game, () => crusaders.Exists(c => c.unitAttribute.HP < WarPath.CrusaderHp), 1200));
            // Exact float equality, so the test computes the blow the same way: with an attack 10
            // above defence, the first blow takes 10 × 1.2 = 12 HP.
            Assert.Contains(crusaders, c => c.unitAttribute.HP == WarPath.CrusaderHp - (WarPath.RoyAttack - WarPath.CrusaderDefence) * 1.2f);

            Assert.True(WarPath.Fight(game, () => game.Request<P_CZ_BattleEnd_Ntf>() != null, 1200));
            P_CZ_BattleEnd_Ntf end = game.Request<P_CZ_BattleEnd_Ntf>();
            // No living defenders and no dead attackers make the clean win that this test expects.
            Assert.Empty(end.aliveDefenders);
            Assert.Empty(end.deadAttackers);

            Assert.True(WarPath.Fight(game, () => UnityEngine.Object.FindObjectOfType<UI_InstanceAccount_Data>() != null, 200));
            // The condition never holds, so this just runs 80 frames for the account screen to
            // fill in and the reward to be credited; the return value is ignored.
            WarPath.Fight(game, () => false, 80);

            UI_InstanceAccount_Update account = UnityEngine.Object.FindObjectOfType<UI_InstanceAccount_Update>();
            Assert.True(account.WinObj.activeSelf);
            // Starting gold, plus the instance's 100, plus the survive reward, because Roy lived.
            Assert.Equal(GameServer.Replies.Gold + RewardGold + GameServer.Replies.SurviveGold, GameManager.UserInfoMgr.MyResources.Res1);

            // On to the world map, which asks for the progress again, and home.
            Assert.True(game.Click("CloseAccountScore"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameWorldmap && GameWorldmap.gCtl != null
                && UnityEngine.Object.FindObjectOfType<UI_WorldMap_Data>() != null, 1200));
            // Winning instance 1 moves the level reached so far to 2.
            Assert.Equal(2, GameManager.UserInfoMgr.GetInstanceLevelSoFar());

            // Stage 1's hard page (instance 101, open once instance 1 is won) offers its attack.
            game.RunFrames(5);
            UI_InstanceEntry_Data entry = WarPath.TapStage(game, 1);
            Player.Click(game, entry.EntryUpdate.Button_Page2);
            Assert.False(entry.EntryUpdate.HardCard_Lock.activeSelf);
            Assert.Equal("OnClickAttackButton", entry.EntryUpdate.HardCard_Attack.functionName);
            game.Received.Clear();
            // Sends the button's OnClick message directly, as a tap would, after the assert above
            // confirms which handler it calls.
            entry.EntryUpdate.HardCard_Attack.gameObject.SendMessage("OnClick");
            WarPath.AwaitLineup(game);
            Assert.Equal(101u, game.Request<P_CZ_EnterInstance_Req>().instanceID.GetValue());
            // Roy is aboard from the last lineup; the hard instance's crusaders fall as well.
            WarPath.Attack(game);
            WarPath.DeployRoy(game, DeployAt);
            // The hard instance gets twice the earlier frame budget, 2400 frames.
            Assert.True(WarPath.Fight(game, () => UnityEngine.Object.FindObjectOfType<UI_InstanceAccount_Data>() != null, 2400));
            WarPath.Fight(game, () => false, 80);
            Assert.True(UnityEngine.Object.FindObjectOfType<UI_InstanceAccount_Update>().WinObj.activeSelf);
        }

        [Fact]
        public void RoyFallingToTooManyDefendersSendsTheLossAndTakesNoSurviveReward()
        {
            // Ten crusaders in two columns, x 20000 and 22000, each at z 2000 to 10000 in steps of
            // 2000.
            EnterWithRoy(20000, 2000, 20000, 4000, 20000, 6000, 20000, 8000, 20000, 10000,
                22000, 2000, 22000, 4000, 22000, 6000, 22000, 8000, 22000, 10000);

            Assert.True(WarPath.Fight(game, () => game.Request<P_CZ_BattleEnd_Ntf>() != null, 2400));
            P_CZ_BattleEnd_Ntf end = game.Request<P_CZ_BattleEnd_Ntf>();
            ArmyInfo dead = Assert.Single(end.deadAttackers);
            Assert.Equal(WarPath.Roy, dead.unitIndex.GetValue());
            Assert.Equal(1, dead.num.GetValue());
            ArmyInfo alive = Assert.Single(end.aliveDefenders);
            Assert.Equal(WarPath.Crusader, alive.unitIndex.GetValue());
            // Some of the ten are left alive when Roy falls; the exact count is left open.
            Assert.InRange(alive.num.GetValue(), 1, 10);

            Assert.True(WarPath.Fight(game, () => UnityEngine.Object.FindObjectOfType<UI_InstanceAccount_Data>() != null, 200));
            WarPath.Fight(game, () => false, 80);

            UI_InstanceAccount_Update account = UnityEngine.Object.FindObjectOfType<UI_InstanceAccount_Update>();
            Assert.True(account.FailObj.activeSelf);
            // The gold stays at the starting amount: a loss credits neither the instance's gold
            // nor the survive reward.
            Assert.Equal(GameServer.Replies.Gold, GameManager.UserInfoMgr.MyResources.Res1);

            // Back on the world map, the defeat screen tells how to get stronger.
            Assert.True(game.Click("CloseAccountScore"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameWorldmap
                && UnityEngine.Object.FindObjectOfType<UI_WorldMap_Lost_Update>() != null, 1200));
            UI_WorldMap_Lost_Update lost = UnityEngine.Object.FindObjectOfType<UI_WorldMap_Lost_Update>();
            Assert.Equal("Stronger heroes win harder stages.", lost.Label_Lost_Desc.text);
            Assert.True(lost.Intensify[0].activeSelf);
            Assert.True(game.Click("CloseInstanceLostGuideUI"));
            game.RunFrames(2);
            Assert.Null(UnityEngine.Object.FindObjectOfType<UI_WorldMap_Lost_Update>());
        }

        [Fact]
        public void TheBattleClockStopsWhenRoyWinsBeforeTheTimeIsUp()
        {
            EnterWithRoy(25500, 6500);
            Assert.True(WarPath.Fight(game, () => game.Request<P_CZ_BattleEnd_Ntf>() != null, 1200));
            // The clock label is read right after the end notice is sent; whatever it shows then
            // must not change.
            UILabel clock = GameAttack.gCtl.GameObject_Combat.GetComponent<UI_Combat_Lineup_Data>().Label_Time;
            string shown = clock.text;

            // 60 frames of 50 ms are 3 s, enough for a running clock to tick.
            WarPath.Fight(game, () => false, 60);
            Assert.Equal(shown, clock.text);
        }

        [Fact]
        public void NoEffectOfTheFightShowsAgainAfterRoyHasWon()
        {
            EnterWithRoy(25500, 6500, 27500, 4500);
            Assert.True(WarPath.Fight(game, () => game.Request<P_CZ_BattleEnd_Ntf>() != null, 1200));

            WarPath.Fight(game, () => false, 60);
            // After 3 s no object tagged EfxObject may still be active in the hierarchy.
            Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<Transform>(),
                t => t.gameObject.tag == "EfxObject" && t.gameObject.activeInHierarchy);
        }

        private static ArmyInfo Army(ushort unit, ushort num)
        {
            ArmyInfo army = new ArmyInfo();
            army.unitIndex.SetValue(unit);
            army.num.SetValue(num);
            return army;
        }

        [Fact]
        public void AnInstanceWonByKillsEndsWhenEachListedUnitHasAtLeastItsDeaths()
        {
            // Win by killing one crusader and one Roy of the defence, which has three crusaders.
            InstanceBaseInfoC instance = new InstanceBaseInfoC();
            // A Comp condition lists units with a count each; the test expects the battle to end
            // only once every listed unit has at least that many deaths.
            instance.CompleteCondition.cmpConType.SetValue((byte)CompConditionType.CompConditionType_Comp);
            foreach (ushort unit in new[] { WarPath.Crusader, WarPath.Roy })
            {
                CompConditionParam kill = new CompConditionParam();
                kill.conditonParamUnit.SetValue(unit);
                kill.conditonParamValue.SetValue(1);
                instance.CompleteCondition.conditonParams.Add(kill);
            }
            BattleLogic battle = new BattleLogic(BattleType.Instance);
            battle.SetInstanceInfo(instance);
            battle.SetAttackers(new List<ArmyInfo> { Army(WarPath.Roy, 1) });
            battle.SetDefenders(new List<ArmyInfo> { Army(WarPath.Crusader, 3), Army(WarPath.Roy, 1) });
            // Clears any end notice left from earlier tests, so the null check below reflects this
            // battle alone.
            game.Received.Clear();

            // All three crusaders fall before the defending Roy does.
            for (int i = 0; i < 3; i++)
            {
                battle.RemoveUnit(SideTypeEnum.SideType_Defence, WarPath.Crusader);
            }
            game.RunFrames(2);
            // Three crusader deaths pass the required one, but the defending Roy still has 0 of
            // his 1, so no end notice yet.
            Assert.Null(game.Request<P_CZ_BattleEnd_Ntf>());
            battle.RemoveUnit(SideTypeEnum.SideType_Defence, WarPath.Roy);
            game.RunFrames(2);

            P_CZ_BattleEnd_Ntf end = game.Request<P_CZ_BattleEnd_Ntf>();
            Assert.NotNull(end);
            // All four defenders have been removed, so none are reported alive.
            Assert.Empty(end.aliveDefenders);
            Assert.Empty(end.deadAttackers);
        }

        /// <summary>
        /// The holy light's stun (3 s, acting at once, HolyLightStunBuff's script), its effect row
        /// written beside the live game's tables for the test's length (the game's tables hold no
        /// buff yet).
        /// </summary>
        private static BuffInfoC HolyLightStun()
        {
            BuffLibInfoC lib = new BuffLibInfoC();
            lib.id.SetValue(HolyLightStunId);
            EffectItem stun = new EffectItem();
            stun.id.SetValue(1);
            stun.Type.SetValue((byte)EffectRule_Type_Enum.Stun);
            lib.EffectList.Add(stun);
            NetMsg msg = new NetMsg();
            lib.WriteToMsg(msg);
            byte[] data = msg.getData();
            using (FileStream fs = File.Create(BuffLibTable))
            {
                // Row count 1 in the host's byte order, then the row's bytes without the NetMsg
                // head, the same layout ConfigTableTests writes.
                fs.Write(BitConverter.GetBytes(1), 0, 4);
                fs.Write(data, NetMsg.HEAD_SIZE, data.Length - NetMsg.HEAD_SIZE);
            }
            // Reset makes the reader load the file again, so the new row is found.
            BuffLibInfoC_Reader.getInstance().Reset();

            BuffInfoC info = new BuffInfoC();
            info.id.SetValue(HolyLightStunId);
            info.MaxLv.SetValue(1);
            // 3 s of stun at 50 ms frames is 60 frames.
            info.LifeSpan.SetValue(3f);
            info.ActOnAwake.SetValue(1);
            info.ActTiming.SetValue((byte)Act_Timing_Enum.SelfAct);
            info.LibId.SetValue(HolyLightStunId);
            return info;
        }

        private static string BuffLibTable
        {
            // The table sits in the live streaming assets folder, which is why the test deletes it
            // when it ends.
            get { return Application.streamingAssetsPath + BuffLibInfoC_Reader.getInstance().getLoadFileName(); }
        }

        [Fact]
        public void AStunnedRoyStrikesNoBlowUntilTheStunWearsOffWhileTheCrusaderKeepsHittingHim()
        {
            // A single crusader at x 15500, nearer than the other tests' defenders, so the two
            // sides meet sooner.
            EnterWithRoy(15500, 6500);
            CanPlacedUnit roy = WarPath.Units(SideTypeEnum.SideType_Attack)[0];
            CanPlacedUnit crusader = Assert.Single(WarPath.Units(SideTypeEnum.SideType_Defence));
            // Wait until Roy has landed a blow, so both sides are already fighting when the stun
            // goes on.
            Assert.True(WarPath.Fight(game, () => crusader.unitAttribute.HP < WarPath.CrusaderHp, 600));
            float crusaderHp = crusader.unitAttribute.HP;
            float royHp = roy.unitAttribute.HP;

            try
            {
                // Level 1 of the stun, with the crusader as its source.
                roy.GetBuffController().TryAddBuff(crusader, HolyLightStun(), 1);
                Assert.True(roy.getUnitStateCtrl().hasState(UNIT_STATE.US_STUN));

                // 50 frames are 2.5 s, still inside the 3 s stun: the crusader's HP must hold
                // while Roy keeps losing HP.
                WarPath.Fight(game, () => false, 50);
                Assert.True(roy.getUnitStateCtrl().hasState(UNIT_STATE.US_STUN));
                Assert.Equal(crusaderHp, crusader.unitAttribute.HP);
                Assert.True(roy.unitAttribute.HP < royHp);

                // At most 20 more frames: 70 frames are 3.5 s, past the stun's 3 s.
                Assert.True(WarPath.Fight(game, () => !roy.getUnitStateCtrl().hasState(UNIT_STATE.US_STUN), 20));
                Assert.True(WarPath.Fight(game, () => crusader.unitAttribute.HP < crusaderHp, 60));
            }
            finally
            {
                // Runs even when an assert fails, so later tests never load the stun row.
                File.Delete(BuffLibTable);
                BuffLibInfoC_Reader.getInstance().Reset();
            }
        }
    }
}
