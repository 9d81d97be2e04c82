using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The raids as the player makes them from the homeland, the stand-in answering: the challenge
    /// screen's attack matches the stand-in's opponent, whose defence can be looked at and whose
    /// homeland is raided on map 208 and plundered; the revenge and the visit from his defence
    /// report; a replay of his raid; the player's own defence from the fort on map 208.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class RaidTests : IDisposable
    {
        private readonly LiveGame game;

        public RaidTests(LiveGame game)
        {
            this.game = game;
            game.ResetHomeland();
        }

        public void Dispose()
        {
            game.Server.Answers.Clear();
            GameHomeland.CurrentViewerType = HomelandViewerType.Owner;
            game.ResetHomeland();
        }

        /// <summary>
        /// The attack button, then the challenge's attack: the match screen asks for an opponent.
        /// </summary>
        private UI_PlayerMatch_Data OpenMatch()
        {
            Assert.True(game.Click("PrepareAttack"));
            game.RunFrames(2);
            game.Received.Clear();
            Assert.True(game.Click("ClickAttackButton"));
            Assert.True(game.RunUntil(() => game.Button("AttackEnemy") != null, 60));
            return UnityEngine.Object.FindObjectOfType<UI_PlayerMatch_Data>();
        }

        [Fact]
        public void TheMatchFindsTheOpponentAtTheCastlesCostAndHisDefenceCanBeLookedAt()
        {
            UI_PlayerMatch_Data match = OpenMatch();
            Assert.NotNull(game.Request<P_CZ_MatchDefendEnemy_Req>());
            Assert.Equal(GameServer.World.RivalName, match.Label_Name.text);
            Assert.Equal(GameServer.World.RivalGold.ToString(), match.Label_Res1.text);
            // Castle level 5 matches for 300 gold (MatchConsumeInfoC).
            Assert.Equal(GameServer.Replies.Gold - 300, GameManager.UserInfoMgr.MyResources.Res1);

            // His defence opens in the defence scene, its screen in the spy layout (which shows no
            // count of the player's own units: none is thrown at its empty lists).
            Assert.DoesNotContain("Exception", WarPath.Errors(() =>
            {
                Assert.True(game.Click("WatchEnemy"));
                Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameDefence && GameDefence.gCtl != null
                    && UnityEngine.Object.FindObjectOfType<UI_Defense_Data>() != null, 1200));
                game.RunFrames(5);
            }));
            Assert.Equal(GameServer.World.RivalID, game.Request<P_CZ_WatchDefenderInfo_Req>().defenderID.GetValue());
            Assert.Equal(2, GameDefence.gCtl.GetUnitMgr().GetAllUnitObject().FindAll(u => u.unitAttribute.UnitID == GameServer.World.RivalDefender).Count);

            // Back home, the match shows the same opponent again, without a new search.
            game.Received.Clear();
            Assert.True(game.Click("Try2GoMain"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && game.Button("AttackEnemy") != null, 1200));
            Assert.Null(game.Request<P_CZ_MatchDefendEnemy_Req>());
        }

        [Fact]
        public void TheMatchsNextWithTooLittleGoldIsRefusedAsTheAttackIs()
        {
            // 200 gold left, a search costs 300: Next asks for no opponent, charges nothing and
            // keeps the one shown.
            UI_PlayerMatch_Data match = OpenMatch();
            game.SetResources(200, GameServer.Replies.Crystal, GameServer.Replies.Diamond);
            game.Received.Clear();
            Assert.True(game.Click("MatchEnemy"));
            game.RunFrames(5);
            Assert.Null(game.Request<P_CZ_MatchDefendEnemy_Req>());
            Assert.Equal("Not enough resources", game.ErrorMessage());
            Assert.Equal(200u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(0, GameManager.UserInfoMgr.LastMatchCost);
            Assert.NotNull(game.Button("AttackEnemy"));
        }

        [Fact]
        public void BelowCastleLevelThreeTheAttackMatchesNoOne()
        {
            P_ZC_LoadBuildingInfo_Ack buildings = new P_ZC_LoadBuildingInfo_Ack();
            buildings.vecBuildingInfo.Add(LiveGame.Building(GameServer.Replies.CastleID, BuildingDetailType_Enum.BuildingDType_Castle, 2, 255));
            Assert.True(game.EnterHomeland(buildings));
            Assert.True(game.Click("PrepareAttack"));
            game.RunFrames(2);
            game.Received.Clear();
            Assert.True(game.Click("ClickAttackButton"));
            game.RunFrames(3);
            Assert.Null(game.Request<P_CZ_MatchDefendEnemy_Req>());
            Assert.Null(game.Button("AttackEnemy"));
            Assert.Equal("Unlocks at a higher castle level.", game.ErrorMessage());
        }

        [Fact]
        public void AWonRaidIsRewardedWithHisResourcesAndGoesOnToPlunderHisHomeland()
        {
            OpenMatch();
            Assert.True(game.Click("AttackEnemy"));
            WarPath.AwaitLineup(game);
            WarPath.TakeRoyAndAttack(game);
            Assert.Equal(GameServer.World.RivalID, game.Request<P_CZ_EnterVersus_Req>().defenderID.GetValue());
            // His two crusaders, four flags and the gate stand on map 208.
            Assert.Equal(7, WarPath.Units(SideTypeEnum.SideType_Defence).Count);
            Assert.Equal(GameServer.World.RivalID, game.Request<P_CZ_StartVersusBattle_Req>().defenderID.GetValue());
            WarPath.DeployRoy(game, new Vector3(8f, 0f, 6f));

            Assert.True(WarPath.Fight(game, () => game.Request<P_CZ_BattleEnd_Ntf>() != null, 3600));
            Assert.True(WarPath.Fight(game, () => UnityEngine.Object.FindObjectOfType<UI_Account_Data>() != null, 200));
            WarPath.Fight(game, () => false, 80);
            Assert.Equal(BattleResult.BR_WIN, GameAttack.gCtl.Combat_Result);
            Assert.Equal(GameServer.Replies.Gold - 300 + GameServer.World.RivalGold, GameManager.UserInfoMgr.MyResources.Res1);

            Assert.True(game.Click("CloseAccountScore"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && UnityEngine.Object.FindObjectOfType<UI_Plunder_Data>() != null, 1200));
            Assert.Equal(HomelandViewerType.Attacker, GameHomeland.CurrentViewerType);
            Assert.Equal(GameServer.World.RivalName, UnityEngine.Object.FindObjectOfType<UI_Plunder_Update_Main>().Player_Target_Name.text);
            // His casino's wheel, one play of his goods.
            Assert.True(game.Click("ClickCasinoButton"));
            game.RunFrames(2);
            Assert.True(UnityEngine.Object.FindObjectOfType<UI_Build_Casino_Data>().gameObject.activeSelf);
            Assert.NotEmpty(CacinoBuilding.OtherGamblingGoodList);
            Assert.True(game.Click("CloseSelf"));
            // Home once the robbery is counted up.
            Assert.True(WarPath.Fight(game, () => game.Button("ClickReturnButton").collider.enabled, 200));
            Assert.True(game.Click("ClickReturnButton"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && game.Button("PrepareAttack") != null, 1200));
            Assert.Equal(HomelandViewerType.Owner, GameHomeland.CurrentViewerType);
        }

        /// <summary>
        /// The fort from the building list, then its defence: the defence scene on map 208.
        /// </summary>
        private void OpenHomeDefence()
        {
            Assert.True(game.Click("OpenBuildingList"));
            game.RunFrames(2);
            Assert.True(game.Click("ClickBuilding", (int)BuildingDetailType_Enum.BuildingDType_Fort));
            game.RunFrames(2);
            Assert.True(game.Click("ShowBuildingFunction", (int)BuildingDetailType_Enum.BuildingDType_Fort));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameDefence && GameDefence.gCtl != null
                && UnityEngine.Object.FindObjectOfType<UI_Defense_Data>() != null, 1200));
            game.RunFrames(5);
            Assert.NotNull(GameDefence.gCtl.CameraMoveComponent);
        }

        [Fact]
        public void TheHomeDefenceIsSavedAndStandsWhereItWasSavedOnComingBack()
        {
            OpenHomeDefence();
            Assert.Empty(GameDefence.gCtl.GetUnitMgr().GetAllUnitObject().FindAll(u => u.IsHero));
            // The random layout puts Roy in the heroes' area of the fort's level (RadDefAreaInfoC).
            Assert.True(game.Click("TryCreateDefenceRandomly"));
            game.RunFrames(3);
            CanPlacedUnit roy = Assert.Single(GameDefence.gCtl.GetUnitMgr().GetAllUnitObject().FindAll(u => u.IsHero));
            Assert.Equal(SideTypeEnum.SideType_Defence, roy.sideType);
            Vector3 cell = CellHelp.Pos2DToVec3(roy.getPos());
            Assert.InRange(cell.x, 26f, 34f);
            Assert.InRange(cell.z, 1f, 11f);

            game.Received.Clear();
            Assert.True(game.Click("GameDefenceSave"));
            game.RunFrames(3);
            P_CZ_SaveDefendArmy_Req saved = game.Request<P_CZ_SaveDefendArmy_Req>();
            Assert.Equal(0, saved.landID.GetValue());
            UnitDefendInfo savedRoy = saved.vecUnitDefendInfo.Find(u => u.unitType.GetValue() == (byte)UnitsType_Enum.UnitsType_Hero);
            Assert.Equal((int)(cell.x * 1000), Assert.Single(savedRoy.vecPos).m_x);

            // Home, where the loading screen gets the saved defence, and to the fort again.
            Assert.True(game.Click("Try2GoMain"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && game.Button("OpenBuildingList") != null, 1200));
            OpenHomeDefence();
            roy = Assert.Single(GameDefence.gCtl.GetUnitMgr().GetAllUnitObject().FindAll(u => u.IsHero));
            Assert.Equal(cell, CellHelp.Pos2DToVec3(roy.getPos()));
        }

        [Fact]
        public void AReplaySharedInTheChatPlaysTheRaidOnMap208AndPlaysAgainFromItsResult()
        {
            // The defence report's replay is "coming soon": no battle loads. The report read, the
            // world's chat relays the rival's share of that raid.
            Player.Click(game, DefenceReport().Button);
            Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.OpenReplayMenu, 2)));
            game.RunFrames(3);
            Assert.Equal("Coming soon.", UnityEngine.Object.FindObjectOfType<UI_ScreenMessage_Update>().Label_Info.text);
            Assert.Equal(GameStateEnum.GameState_GameHomeLand, GameManager.GameState);
            HomelandUIMnger.ShowHomelandBaseUI();
            Assert.True(game.RunUntil(() => ChatCtrl.GetInstance().GetGlobalChatList().Exists(c => c.msg.briefData.charID.GetValue() == GameServer.World.RivalID
                && c.msg.content.dataItems.Count > 0 && c.msg.content.dataItems[0].body.replay.replayData.defenderCharID.GetValue() == GameServer.Replies.CharID)));
            Assert.True(game.Click("ShowChatUI"));
            game.RunFrames(2);

            for (int play = 0; play < 2; play++)
            {
                Assert.True(play == 0 ? game.Click("PlayReplay") : game.Click("PlayAgainFun"));
                Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.gCtl != null
                    && UnityEngine.Object.FindObjectOfType<UI_Mail_Replay_Data>() != null, 1200));
                Assert.True(GameAttack.isReplayMode);
                Assert.Null(game.Button("SelectButtonAttack"));
                // The recorded crusader is put on the field, and the replay ends after its time.
                Assert.True(WarPath.Fight(game, () => WarPath.Units(SideTypeEnum.SideType_Attack).Exists(u => u.unitAttribute.UnitID == GameServer.World.RivalDefender), 40));
                Assert.True(WarPath.Fight(game, () => game.Button("PlayAgainFun") != null, (int)GameServer.World.ReplaySeconds * 20 + 40));
                Assert.Equal(GameServer.World.RivalName, UnityEngine.Object.FindObjectOfType<UI_Mail_ReplayResult_Data>().Label_Att_PlayerName.text);
            }
            Assert.True(game.Click("ReturnFun"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && game.Button("PrepareAttack") != null, 1200));
        }

        /// <summary>
        /// The HUD's mail button: the report list opens on the defence reports; the rival's is the
        /// first.
        /// </summary>
        private UI_ReplayList_Update_Sub DefenceReport()
        {
            HomelandUIMnger.ShowHomelandBaseUI();
            game.RunFrames(1);
            Assert.True(game.Click("ShowMailTypeUI"));
            game.RunFrames(2);
            UI_MailList_Data list = Player.Screen<UI_MailList_Data>(UI_Manager.UI_ObjectType.ResObject_MailList);
            return list.UpdateDList.ReplayList_Table.transform.GetChild(0).GetComponent<UI_ReplayList_Update_Sub>();
        }

        [Fact]
        public void TheDefenceReportsAttackerCanBeVisitedAndLeftAgain()
        {
            Player.Click(game, DefenceReport().Button);
            game.Received.Clear();
            Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.MailViewUser_Defence, 0)));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && UnityEngine.Object.FindObjectOfType<UI_Plunder_Data>() != null, 1200));
            Assert.Equal(GameServer.World.RivalID, game.Request<P_CZ_WatchOtherLandInfo_Req>().roleID.GetValue());
            Assert.Equal(HomelandViewerType.Viewer, GameHomeland.CurrentViewerType);
            Assert.Equal(GameServer.World.RivalName, UnityEngine.Object.FindObjectOfType<UI_Plunder_Update_Main>().Player_Target_Name.text);
            // A visitor neither colonizes nor gambles, and may leave at once.
            Assert.Null(game.Button("ClickCasinoButton"));
            Assert.True(game.Click("ClickReturnButton"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && game.Button("PrepareAttack") != null, 1200));
            Assert.Equal(HomelandViewerType.Owner, GameHomeland.CurrentViewerType);
        }

        [Fact]
        public void ARevengeFromTheDefenceReportFightsItsAttackerAndMarksTheReportAvenged()
        {
            game.Received.Clear();
            Player.Click(game, DefenceReport().Button_Revenge);
            // Under a shield (bought earlier in the run) the player is asked first, and goes on.
            if (GameManager.UserInfoMgr.MyResources.shieldTime > 0)
            {
                game.RunFrames(1);
                Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ConfirmRevenWithoutShieldTime, 0)));
            }
            WarPath.AwaitLineup(game);
            WarPath.TakeRoyAndAttack(game);
            Assert.Equal(GameServer.World.DefenceReportID, game.Request<P_CZ_EnterVendetta_Req>().mailID.GetValue());
            Assert.Equal(GameServer.World.RivalID, game.Request<P_CZ_StartVendettaBattle_Req>().defenderID.GetValue());
            // The battle finishes the revenge of that report instead of starting a raid.
            Assert.Null(game.Request<P_CZ_StartVersusBattle_Req>());
            Assert.Equal(GameServer.World.DefenceReportID, game.Request<P_CZ_FinishVendetta_Req>().mailID.GetValue());
            MailInfo report = GameServer.Replies.World.Mails.Find(m => m.id.GetValue() == GameServer.World.DefenceReportID);
            Assert.Equal(1, report.data.GetValue()[report.data.GetValue().Count - 2]);
        }
    }
}
