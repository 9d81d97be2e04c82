/*
 * Drives the activity screens of the running game: each test clicks a homeland button, reads the
 * screen it opens, claims, and then checks the join request the client sent, the player's
 * resources and the activity object's state. The constructor runs before every test and sets the
 * start that every assert counts from: fixed resources, reset server replies and activity records,
 * a version check given three frames, then an empty received log. Dispose makes the player leave
 * after each test.
 */
using System;
using System.IO;
using inch.dramevo;
using JokerConfig;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The activities of the shipped table over the stand-in's records: the daily check-in 1601
    /// (day 1: 200 gold), the season's present 1602 (500 gold, which the server credits) and the
    /// first recharge 224 (200 diamonds once 100 are recharged).
    /// </summary>
    [Collection(LiveGame.Name)]
    public class ActivityTests : IDisposable
    {
        /// <summary>
        /// Activity ids as the table has them; each test compares one with the aitivityID of the
        /// join request it triggers.
        /// </summary>
        private const ushort CheckIn = 1601;
        private const ushort FreeGold = 1602;
        private const ushort FirstRecharge = 224;
        private readonly LiveGame mGame;

        public ActivityTests(LiveGame game)
        {
            mGame = game;
            // Gives 500 diamonds, 5000 of Res1 and 3000 of Res2, the sums the asserts add to: 5000
            // + 200 = 5200 gold, 500 + 200 = 700 diamonds.
            Player.SetResources(game, 500, 5000, 3000);
            // A new player's records, as the activity version check on the way in brings them.
            GameServer.Replies.Reset();
            // The control's data is reset before the check, so the records come from the check's
            // reply.
            ActivityControl.GetInstance().ResetData();
            ActivityDataControl.CheckVersion();
            // Three frames let the version check's reply be handled before the test starts.
            game.RunFrames(3);
            // Emptied so that Request finds only the messages the test itself causes.
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        [Fact]
        public void TheDaysCheckInIsClaimedIntoTheResources()
        {
            Player.Click(mGame, Player.Homeland.CheckIn_button);
            UI_CheckIn_Data screen = Player.Screen<UI_CheckIn_Data>(UI_Manager.UI_ObjectType.ResObject_CheckIn);
            // Day 1 is unclaimed, so the claim button still takes taps.
            Assert.True(screen.Button_Claim.collider.enabled);
            // Day 1's reward names what it gives.
            Assert.Equal("Gold", screen.GetComponentInChildren<UI_ItemListN_sub>().Name_Label.text);

            Player.Click(mGame, screen.Button_Claim);
            Assert.Equal(CheckIn, mGame.Request<P_CZ_JoinActivity_Req>().aitivityID.GetValue());
            // The 5000 start plus day 1's 200 gold.
            Assert.Equal(5200u, GameManager.UserInfoMgr.MyResources.Res1);
            ActivityLoginObject login = (ActivityLoginObject)ActivityControl.GetInstance().GetActivityObject(CheckIn);
            Assert.Equal(1, login.ClaimProgress);
            // The day is claimed: the progress has moved to 1, it is no longer a new day and the
            // button no longer takes taps.
            Assert.False(login.IsNewDay);
            Assert.False(screen.Button_Claim.collider.enabled);
        }

        [Fact]
        public void ACheckInTheServerRefusesGivesNothing()
        {
            P_ZC_JoinActivity_Ack refused = new P_ZC_JoinActivity_Ack();
            // A reply with a non-zero code, answered in place of the server's own to every join
            // request until it is removed below.
            refused.aitivityID.SetValue(CheckIn);
            refused.code.SetValue(1);
            mGame.Server.Answers[P_CZ_JoinActivity_Req.PROTO_ID] = refused;
            Player.Click(mGame, Player.Homeland.CheckIn_button);
            Player.Click(mGame, Player.Screen<UI_CheckIn_Data>(UI_Manager.UI_ObjectType.ResObject_CheckIn).Button_Claim);
            mGame.Server.Answers.Remove(P_CZ_JoinActivity_Req.PROTO_ID);

            // Refused, the claim leaves the gold at its 5000 start and the progress at 0.
            Assert.Equal(5000u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(0, ((ActivityLoginObject)ActivityControl.GetInstance().GetActivityObject(CheckIn)).ClaimProgress);
        }

        [Fact]
        public void TheSeasonsPresentIsTakenOnceAndTheServerCreditsItsGold()
        {
            Player.Click(mGame, Player.Homeland.EVENT_button);
            UI_Event_Data screen = Player.Screen<UI_Event_Data>(UI_Manager.UI_ObjectType.ResObject_Event);
            Assert.Equal("Presents of the season", screen.Update.Label_EventName.text);
            UI_Event_List_Sub row = screen.Update.Grid_EventList.transform.GetChild(0).GetComponent<UI_Event_List_Sub>();
            Assert.Equal("Take 500 gold once", row.Label_info.text);
            Assert.Equal("Gold", row.GetComponentInChildren<UI_ItemListN_sub>().Name_Label.text);
            Assert.True(row.Button.collider.enabled);

            Player.Click(mGame, row.Button);
            Assert.Equal(FreeGold, mGame.Request<P_CZ_JoinActivity_Req>().aitivityID.GetValue());
            // The client leaves a present of the season's gain to the server, whose notice brings it.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == 5500, 30));
            // Res2 stays at its 3000 start: only gold is given.
            Assert.Equal(3000u, GameManager.UserInfoMgr.MyResources.Res2);
            // The row shows the present taken, and the activity counts one join.
            Assert.True(row.Clear.activeSelf);
            Assert.Equal(1u, ((ActivityGetStaminaObject)ActivityControl.GetInstance().GetActivityObject(FreeGold)).GetJoinCoount());
        }

        [Fact]
        public void TheFirstRechargesRewardIsTakenOnceRecharged()
        {
            Player.Click(mGame, Player.Homeland.Button_First_Recharge);
            UI_FirstCharge_Data screen = Player.Screen<UI_FirstCharge_Data>(UI_Manager.UI_ObjectType.ResObject_FirstCharge);
            // Not yet recharged, the button leads to the mall.
            Assert.Equal("ShowMallUI", screen.ChargeUpdate.Button_Charge.functionName);
            Player.Click(mGame, screen.ChargeUpdate.Button_Close);

            // The server's notice of a recharge of 100 diamonds.
            P_ZC_CharacterActivityChange_Ntf recharged = new P_ZC_CharacterActivityChange_Ntf();
            recharged.record.id.SetValue(FirstRecharge);
            // A record of 100 for activity 224, the amount its reward waits for.
            recharged.record.record.SetValue(100);
            mGame.Send(recharged);
            mGame.RunFrames(3);
            Player.Click(mGame, Player.Homeland.Button_First_Recharge);
            // With the record in, the same button now takes the reward.
            Assert.Equal("SendTakeRechargeReward", screen.ChargeUpdate.Button_Charge.functionName);
            Player.Click(mGame, screen.ChargeUpdate.Button_Charge);

            Assert.Equal(FirstRecharge, mGame.Request<P_CZ_JoinActivity_Req>().aitivityID.GetValue());
            // The 500 start plus the reward's 200 diamonds.
            Assert.Equal(700u, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.True(ActivityControl.GetInstance().CheckHasFirstChargeTaken());
        }

        [Fact]
        public void AStaleActivityTableIsReplacedByTheServers()
        {
            // Overwrites the saved table with four bytes, unlike the shipped table, so the version
            // check treats it as stale.
            File.WriteAllBytes(ActivityDataControl.datFilePath, new byte[4]);
            ActivityDataControl.CheckVersion();
            mGame.RunFrames(3);

            Assert.NotNull(mGame.Request<P_CG_CheckActivityVersion_Req>());
            // The saved table is now byte for byte the shipped one.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Application.streamingAssetsPath, "Config/ActivityInfo.dat")),
                File.ReadAllBytes(ActivityDataControl.datFilePath));
        }
    }
}
