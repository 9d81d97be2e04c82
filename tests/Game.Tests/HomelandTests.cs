using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The homeland as the player touches it: a tap on a building selects it and opens its menu,
    /// a drag moves the camera; the building menu's cancel and demolish, with the stand-in's
    /// player keeping what they change.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class HomelandTests : System.IDisposable
    {
        private const BuildingDetailType_Enum House = BuildingDetailType_Enum.BuildingDType_House;
        // The house's own slot (BuildingInfoC).
        private const ushort HouseSlot = 6;

        private readonly LiveGame game;

        public HomelandTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.ResetHomeland();
        }

        /// <summary>
        /// The stand-in's player has the house on its slot (at level; level 0 with work in
        /// progress: being built), and the homeland is entered again.
        /// </summary>
        private IGameBuilding HomelandWithTheHouse(byte level, bool working)
        {
            GameServer.World world = GameServer.Replies.World;
            // The player's own house (the army's) makes way: this is the homeland's one house.
            world.Buildings.RemoveAll(b => b.type.GetValue() == (ushort)House);
            BuildingInfo built = LiveGame.Building(world.NewId(), House, level, HouseSlot);
            world.Buildings.Add(built);
            if (working)
            {
                world.StartWork(built, 600);
            }
            Assert.True(game.EnterHomeland());
            return GameHomeland.gCtl.GetBuildingSlot(HouseSlot).BuildingPt;
        }

        /// <summary>
        /// A tap on the building, where the main camera shows it.
        /// </summary>
        private void Tap(IGameBuilding building)
        {
            // The camera's opening zoom (0.3 s) is over.
            EngineHost.RunFrame(0.5f);
            WarPath.Tap(game, building.Slot.transform.Find("C/Collider").position);
        }

        private static UI_HomeLand_Update_FunctionButton Menu()
        {
            return Object.FindObjectOfType<UI_HomeLand_Update_FunctionButton>();
        }

        [Fact]
        public void ATapOnABuildingBeingBuiltSelectsItAndOpensItsMenu()
        {
            IGameBuilding house = HomelandWithTheHouse(0, true);

            Tap(house);

            Assert.Same(house.Slot, GameHomeland.gCtl.nowSelectedSlot);
            Assert.NotNull(game.Button("ShowBuildingInfo", (int)House));
            Assert.NotNull(game.Button("SpeedUpConstruct", (int)House));
            Assert.NotNull(game.Button("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowCancelBuildWnd, (int)house.ID)));

            // Its info button opens the building's card.
            Assert.True(game.Click("ShowBuildingInfo", (int)House));
            game.RunFrames(2);
            UI_Build_Info_Update card = Object.FindObjectOfType<UI_Build_Info_Update>();
            Assert.True(card.gameObject.activeInHierarchy);
            Assert.Equal(UI_Manager.getInstance().Get_BuildingInfo_BuildingName((int)House), card.Label_f.text);
        }
    
        [Fact]
        public void ADragAcrossTheHomelandTurnsTheCameraAndSelectsNothing()
        {
            // The camera's opening zoom (0.3 s) is over.
            EngineHost.RunFrame(0.5f);
            Transform camera = Camera.main.transform;
            Vector3 before = camera.eulerAngles;
            Vector3 at = new Vector3(640f, 360f, 0f);
            for (int i = 0; i <= 10; i++)
            {
                EngineHost.SetInput(at + new Vector3(20f * i, 0f, 0f), new[] { KeyCode.Mouse0 }, new Touch[0], string.Empty);
                game.RunFrames(1);
            }
            EngineHost.SetInput(at + new Vector3(200f, 0f, 0f), new KeyCode[0], new Touch[0], string.Empty);
            game.RunFrames(3);

            Assert.NotEqual(before.y, camera.eulerAngles.y);
            Assert.Null(GameHomeland.gCtl.nowSelectedSlot);
        }
    
        private static string Hint(int id)
        {
            return DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(id).content.GetValue();
        }

        [Fact]
        public void CancellingAConstructionFromItsMenuTakesTheBuildingOffItsSlot()
        {
            IGameBuilding house = HomelandWithTheHouse(0, true);
            Tap(house);
            game.Received.Clear();

            Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowCancelBuildWnd, (int)house.ID)));
            game.RunFrames(2);
            Assert.Equal(Hint(2007), Object.FindObjectOfType<UI_InformationBox_Data>().Component_Update.YN.Label.text);
            Assert.True(game.Click("CancelNowBuildOp"));
            game.RunFrames(2);

            Assert.Equal((uint)House, game.Request<P_CZ_CancelConstructBuilding_Req>().instID.GetValue());
            Assert.Null(GameHomeland.gCtl.GetBuildingSlot(HouseSlot).BuildingPt);
            Assert.Null(GameHomeland.gCtl.GetFirstBuildingByType(House));
            // The server has dropped it too: the homeland entered again has no house.
            Assert.True(game.EnterHomeland());
            Assert.Null(GameHomeland.gCtl.GetBuildingSlot(HouseSlot).BuildingPt);
        }

        [Fact]
        public void CancellingAnUpgradeLeavesTheBuildingIdleAtItsLevel()
        {
            IGameBuilding house = HomelandWithTheHouse(1, true);
            Assert.Equal(BuildingStateType_Enum.BuildingStateType_Upgrade, house.NowStatus);
            Tap(house);
            game.Received.Clear();

            Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowCancelUpgradeWnd, (int)house.ID)));
            game.RunFrames(2);
            Assert.Equal(Hint(2011), Object.FindObjectOfType<UI_InformationBox_Data>().Component_Update.YN.Label.text);
            Assert.True(game.Click("CancelNowBuildOp"));
            game.RunFrames(2);

            Assert.Equal((uint)House, game.Request<P_CZ_CancelUpgradeBuilding_Req>().instID.GetValue());
            IGameBuilding idle = GameHomeland.gCtl.GetBuildingSlot(HouseSlot).BuildingPt;
            Assert.Equal(BuildingStateType_Enum.BuildingStateType_Normal, idle.NowStatus);
            Assert.Equal(1, idle.Level);
            Assert.True(game.EnterHomeland());
            Assert.Equal(BuildingStateType_Enum.BuildingStateType_Normal, GameHomeland.gCtl.GetBuildingSlot(HouseSlot).BuildingPt.NowStatus);
        }
    
        [Fact]
        public void DemolishingAnIdleBuildingFromItsMenuRemovesItOnTheServersAnswer()
        {
            IGameBuilding house = HomelandWithTheHouse(1, false);
            // The selected slot's menu (the building's own, as after its work is done).
            GameHomeland.gCtl.nowSelectedSlot = house.Slot;
            HomelandUIMnger.ChangeToUiState(HomeLandUiState.SlotSelected, 0);
            game.Received.Clear();

            Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowDestroyConfirmWnd, (int)house.ID)));
            game.RunFrames(2);
            Assert.Equal(Hint(2009), Object.FindObjectOfType<UI_InformationBox_Data>().Component_Update.YN.Label.text);
            Assert.True(game.Click("ReqNowSlotDestroy"));
            Assert.True(game.RunUntil(() => GameHomeland.gCtl.GetBuildingSlot(HouseSlot).BuildingPt == null, 100));

            Assert.Equal(house.ID, game.Request<P_CZ_DestroyBuilding_Req>().instID.GetValue());
            Assert.True(game.EnterHomeland());
            Assert.Null(GameHomeland.gCtl.GetBuildingSlot(HouseSlot).BuildingPt);
        }

        [Fact]
        public void ARefusedDemolitionLeavesTheBuilding()
        {
            IGameBuilding house = HomelandWithTheHouse(1, false);
            P_ZC_DestroyBuilding_Ack refusal = new P_ZC_DestroyBuilding_Ack();
            refusal.code.SetValue(1);
            game.Server.Answers[P_CZ_DestroyBuilding_Req.PROTO_ID] = refusal;

            GameHomeland.gCtl.SendHomelandAct(HomelandUIMnger.PeekCmd(HomelandActCode.ShowDestroyConfirmWnd, (int)house.ID));
            game.RunFrames(2);
            Assert.True(game.Click("ReqNowSlotDestroy"));
            game.RunFrames(3);
            game.Server.Answers.Remove(P_CZ_DestroyBuilding_Req.PROTO_ID);

            Assert.Same(house, GameHomeland.gCtl.GetBuildingSlot(HouseSlot).BuildingPt);
        }
    
        [Fact]
        public void WhenAnAttackOnTheHomelandEndsThePlayerIsShownWhatItTook()
        {
            // Another player's raid, lost by the defence: 300 gold and 100 crystal taken, 10 points.
            DefendCampaignMailData raid = new DefendCampaignMailData();
            raid.campaignResult.SetValue(2);
            raid.snatchRes1Num.SetValue(300);
            raid.snatchRes2Num.SetValue(100);
            raid.scoreAlterType.SetValue(1);
            raid.scoreAlterNum.SetValue(10);
            GameServer.Replies.World.DefendCampaigns.Add(raid);
            game.Received.Clear();

            game.Send(new P_MC_CampaignEnd_Ntf());
            Assert.True(game.RunUntil(() => Object.FindObjectOfType<UI_Root_AttackMessage_Update>() != null, 100));

            Assert.NotNull(game.Request<P_CM_BeAttackedStatisticsInfo_Req>());
            UI_Root_AttackMessage_Update notice = Object.FindObjectOfType<UI_Root_AttackMessage_Update>();
            Assert.True(notice.gameObject.activeInHierarchy);
            Assert.Equal("-300", notice.Label_Res1.text);
            Assert.Equal("-100", notice.Label_Res2.text);
            Assert.Equal("-10", notice.Label_Star.text);
            // Its button leads to the defence mails.
            Assert.NotNull(game.Button("ShowDefMail"));
        }
    
        [Fact]
        public void TheCastlesSlotMenuOpensTheBuildingScreen()
        {
            Tap(GameHomeland.gCtl.GetBuildingSlot(255).BuildingPt);
            game.RunFrames(2);

            Assert.True(game.Click("ChangeUiState", 10004));
            game.RunFrames(2);

            Assert.True(Object.FindObjectOfType<UI_Building_Update_Main>().gameObject.activeInHierarchy);
        }

        // The first slot of land B, after the main land's 20.
        private const int LandBSlot = 20;

        [Fact]
        public void TheCastlesEvolutionOpensTheNextLand()
        {
            Assert.Null(GameHomeland.gCtl.GetBuildingSlot(LandBSlot));
            // A tap on the castle opens its menu, whose upgrade opens the evolution window of land 1.
            Tap(GameHomeland.gCtl.GetBuildingSlot(255).BuildingPt);
            game.RunFrames(2);
            Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowEvoConfirmWnd, 1)));
            game.RunFrames(2);
            Assert.True(Object.FindObjectOfType<UI_Build_Evolution_Castle_Data>().gameObject.activeInHierarchy);
            game.Received.Clear();

            Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ReqOpenGround, 0)));
            Assert.True(game.RunUntil(() => GameHomeland.gCtl.GetBuildingSlot(LandBSlot) != null, 100));

            Assert.Equal(1, game.Request<P_CZ_OpenNewLand_Req>().landID.GetValue());
            Assert.Null(Object.FindObjectOfType<UI_Build_Evolution_Castle_Data>());
            // The land follows the main one, its slots open, and shows once its unlock effect is over.
            Assert.Equal(2, GameManager.UserInfoMgr.MyLandInfo.Count);
            Assert.Equal(uint.MaxValue, GameManager.UserInfoMgr.MyLandInfo[1].slotInfoMask.GetValue());
            GameBuildingSlot slot = GameHomeland.gCtl.GetBuildingSlot(LandBSlot);
            Assert.Equal("B_001", slot.name);
            for (int i = 0; i < 60 && !slot.gameObject.activeInHierarchy; i++)
            {
                EngineHost.RunFrame(0.5f);
            }
            Assert.True(slot.gameObject.activeInHierarchy);
            // The homeland entered again has the land too.
            Assert.True(game.EnterHomeland());
            Assert.True(GameHomeland.gCtl.GetBuildingSlot(LandBSlot).gameObject.activeInHierarchy);
        }
    }
}
