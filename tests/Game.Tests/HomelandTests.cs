using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The homeland as the player touches it: a tap on a building selects it and opens its menu
    /// (or, idle, its screen), a drag moves the camera; the building menu's cancel and demolish,
    /// with the stand-in's player keeping what they change; the castle's lands; the rival's raid
    /// told after the login.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class HomelandTests : System.IDisposable
    {
        private const BuildingDetailType_Enum House = BuildingDetailType_Enum.BuildingDType_House;
        private const BuildingDetailType_Enum GoldMine = BuildingDetailType_Enum.BuildingDType_MineRes1;
        // The house's and the gold mine's own slots (BuildingInfoC).
        private const ushort HouseSlot = 6;
        private const ushort MineSlot = 5;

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
        /// The stand-in's player has the building of that type on its slot (at level; level 0 with
        /// work in progress: being built), and the homeland is entered again.
        /// </summary>
        private IGameBuilding HomelandWith(BuildingDetailType_Enum type, ushort slot, byte level, bool working)
        {
            GameServer.World world = GameServer.Replies.World;
            // The player's own one of the type (the army's house) makes way: this is the homeland's one.
            world.Buildings.RemoveAll(b => b.type.GetValue() == (ushort)type);
            BuildingInfo built = LiveGame.Building(world.NewId(), type, level, slot);
            world.Buildings.Add(built);
            if (working)
            {
                world.StartWork(built, 600);
            }
            Assert.True(game.EnterHomeland());
            return GameHomeland.gCtl.GetBuildingSlot(slot).BuildingPt;
        }

        private IGameBuilding HomelandWithTheHouse(byte level, bool working)
        {
            return HomelandWith(House, HouseSlot, level, working);
        }

        private void Tap(IGameBuilding building)
        {
            Player.Tap(game, building);
        }

        private static UI_HomeLand_Update_FunctionButton Menu()
        {
            return Object.FindObjectOfType<UI_HomeLand_Update_FunctionButton>();
        }

        /// <summary>
        /// A tap on the building, and the second that its menu takes to slide in.
        /// </summary>
        private void TapAndWaitForTheMenu(IGameBuilding building)
        {
            Tap(building);
            EngineHost.RunFrame(0.5f);
            EngineHost.RunFrame(0.5f);
            game.RunFrames(2);
        }

        [Fact]
        public void ATapOnABuildingBeingBuiltSelectsItAndOpensItsMenuHoweverOftenItClosed()
        {
            IGameBuilding mine = HomelandWith(GoldMine, MineSlot, 0, true);

            TapAndWaitForTheMenu(mine);

            Assert.Same(mine.Slot, GameHomeland.gCtl.nowSelectedSlot);
            Assert.NotNull(game.Button("ShowBuildingInfo", (int)GoldMine));
            Assert.NotNull(game.Button("SpeedUpConstruct", (int)GoldMine));
            Assert.NotNull(game.Button("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowCancelBuildWnd, (int)mine.ID)));

            // Its info button opens the building's card, whole (its figures' icons, then its
            // description).
            Assert.True(game.Click("ShowBuildingInfo", (int)GoldMine));
            game.RunFrames(2);
            UI_Build_Info_Update card = Object.FindObjectOfType<UI_Build_Info_Update>();
            Assert.True(card.gameObject.activeInHierarchy);
            Assert.Equal(UI_Manager.getInstance().Get_BuildingInfo_BuildingName((int)GoldMine), card.Label_f.text);
            Assert.Equal(BuildingInfoSpot.GetBuildingInfoStr(GoldMine, 0), card.Text_label.text);

            // The card closed the menu; the mine tapped again: its menu, slid in, has its buttons.
            Assert.True(game.Click("CloseSelf"));
            game.RunFrames(2);
            TapAndWaitForTheMenu(mine);
            Assert.Same(mine.Slot, GameHomeland.gCtl.nowSelectedSlot);
            Assert.NotNull(game.Button("ShowBuildingInfo", (int)GoldMine));
            Assert.NotNull(game.Button("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowCancelBuildWnd, (int)mine.ID)));
        }

        [Fact]
        public void ATapOnAnIdleBuildingOpensItsScreen()
        {
            // The stand-in's player is past the tutorial (achievement 503): its idle house opens.
            Tap(GameHomeland.gCtl.GetFirstBuildingByType(House));
            game.RunFrames(2);

            UI_Base_Data screen = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_House);
            Assert.True(screen != null && screen.gameObject.activeSelf);
            Assert.Null(GameHomeland.gCtl.nowSelectedSlot);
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
    
        /// <summary>
        /// The robbery notice shown, or null.
        /// </summary>
        private static UI_Root_AttackMessage_Update Notice()
        {
            UI_Root_AttackMessage_Update notice = Object.FindObjectOfType<UI_Root_AttackMessage_Update>();
            return notice != null && notice.gameObject.activeInHierarchy ? notice : null;
        }

        [Fact]
        public void TheRivalsRaidIsToldAfterTheLoginWithWhatItTookAndOnlyOnce()
        {
            // A new run's player, whom the rival raided (the defence report in the mail), logs in.
            GameServer.Replies.Reset();
            Player.LogInAgain(game);
            Assert.True(game.RunUntil(() => Notice() != null, 100));

            // The server told that the attack had ended; the client asked what it took.
            Assert.NotNull(game.Request<P_CM_BeAttackedStatisticsInfo_Req>());
            UI_Root_AttackMessage_Update notice = Notice();
            Assert.Equal("-100", notice.Label_Res1.text);
            Assert.Equal("-50", notice.Label_Res2.text);
            Assert.Equal("-20", notice.Label_Star.text);
            // Its button leads to the defence mails.
            Assert.True(game.Click("ShowDefMail"));
            game.RunFrames(2);

            // The homeland entered again: told once.
            Assert.True(game.EnterHomeland());
            game.RunFrames(10);
            Assert.Null(Notice());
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

        /// <summary>
        /// A tap on the castle opens its menu, whose upgrade opens the evolution window of the next
        /// land; the window's button asks for that land.
        /// </summary>
        private void AskForTheNextLand()
        {
            Tap(GameHomeland.gCtl.GetBuildingSlot(255).BuildingPt);
            game.RunFrames(2);
            Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ShowEvoConfirmWnd, GameManager.UserInfoMgr.MyLandInfo.Count)));
            game.RunFrames(2);
            Assert.True(Object.FindObjectOfType<UI_Build_Evolution_Castle_Data>().gameObject.activeInHierarchy);
            game.Received.Clear();
            Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.ReqOpenGround, 0)));
        }

        [Fact]
        public void TheCastlesEvolutionOpensTheNextLandUpToTheHomelandsFour()
        {
            Assert.Null(GameHomeland.gCtl.GetBuildingSlot(LandBSlot));
            AskForTheNextLand();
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

            // Lands C and D; the homeland holds no fifth: the server refuses it and nothing opens.
            for (int lands = 3; lands <= 4; lands++)
            {
                AskForTheNextLand();
                Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.MyLandInfo.Count == lands, 100));
            }
            AskForTheNextLand();
            game.RunFrames(5);
            Assert.Equal(4, game.Request<P_CZ_OpenNewLand_Req>().landID.GetValue());
            Assert.Equal(4, GameManager.UserInfoMgr.MyLandInfo.Count);
            Assert.Equal(4, GameServer.Replies.World.Lands.Count);
        }
    }
}
