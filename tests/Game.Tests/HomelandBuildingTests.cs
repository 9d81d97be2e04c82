using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The homeland's buildings as the player works them from the building screen (the homeland's
    /// Build button): the gold mine built on its slot, the castle upgraded, work sped up with
    /// diamonds, and gold collected from the mine. Each test enters the homeland with the
    /// buildings and resources it needs, as the server sends them.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class HomelandBuildingTests : IDisposable
    {
        private const BuildingDetailType_Enum Castle = BuildingDetailType_Enum.BuildingDType_Castle;
        private const BuildingDetailType_Enum GoldMine = BuildingDetailType_Enum.BuildingDType_MineRes1;
        // The gold mine's own slot (BuildingInfoC).
        private const ushort MineSlot = 5;

        private readonly LiveGame game;

        public HomelandBuildingTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.ResetHomeland();
        }

        /// <summary>
        /// Enters the homeland with these buildings (and the work in progress on them) held by the
        /// stand-in's player.
        /// </summary>
        private void Homeland(List<BuildingUpgradeInfo> work, params BuildingInfo[] buildings)
        {
            GameServer.World world = GameServer.Replies.World;
            world.Buildings.Clear();
            world.Buildings.AddRange(buildings);
            world.BuildingWork.Clear();
            world.BuildingWork.AddRange(work);
            Assert.True(game.EnterHomeland());
        }

        /// <summary>
        /// The castle, and the mine (level 0) whose construction ends in five minutes.
        /// </summary>
        private void HomelandWithTheMineFiveMinutesFromDone()
        {
            int now = GameManager.TimeMgr.GetNowTimeBaseOnServer();
            BuildingUpgradeInfo work = new BuildingUpgradeInfo();
            work.id.SetValue(2);
            work.upgradeStartTime.SetValue(now);
            work.upgradeEndTime.SetValue(now + 300);
            Homeland(new List<BuildingUpgradeInfo> { work }, LiveGame.Building(1, Castle, 1, 255), LiveGame.Building(2, GoldMine, 0, MineSlot));
        }

        /// <summary>
        /// The server sets the player's gold, crystal and diamonds.
        /// </summary>
        private void Resources(uint gold, uint crystal, uint diamond)
        {
            game.SetResources(gold, crystal, diamond);
            Assert.Equal(diamond, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Equal(gold, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(crystal, GameManager.UserInfoMgr.MyResources.Res2);
        }

        private static IGameBuilding First(BuildingDetailType_Enum type)
        {
            return GameHomeland.gCtl.GetFirstBuildingByType(type);
        }

        private static UI_Building_Update_Main BuildingScreen()
        {
            return UnityEngine.Object.FindObjectOfType<UI_Building_Update_Main>();
        }

        /// <summary>
        /// The homeland's Build button opens the building screen on the castle's next level: its
        /// requirement rows (row 0, the gold mine) and the castle's own board.
        /// </summary>
        private void OpenBuildingScreen()
        {
            Assert.True(game.Click("ShowBuildingTypeUI"));
            game.RunFrames(2);
        }

        /// <summary>
        /// The building screen's entry of a building type (its buttons' parameter): the shown row
        /// that names the building, or for the castle its board, which comes after the rows.
        /// </summary>
        private static int Entry(BuildingDetailType_Enum type)
        {
            string name = UI_Manager.getInstance().Get_BuildingInfo_BuildingName((int)type);
            Transform grid = UnityEngine.Object.FindObjectOfType<UI_Building_Update_List>().Grid_UpgradeBuilding.transform;
            int rows = 0;
            for (int i = 0; i < grid.childCount; i++)
            {
                UI_Building_Update_UpgradeList_Button row = grid.GetChild(i).GetComponent<UI_Building_Update_UpgradeList_Button>();
                if (row.gameObject.activeInHierarchy)
                {
                    rows++;
                    if (row.Name.text == name)
                    {
                        return row.InfoMessage.Par.Int;
                    }
                }
            }
            return type == Castle ? rows : -3;
        }

        [Fact]
        public void BuildingTheGoldMinePlacesItOnItsFreeSlotAndPaysItsCrystal()
        {
            Homeland(new List<BuildingUpgradeInfo>(), LiveGame.Building(1, Castle, 1, 255));
            Resources(5000, 3000, 500);
            Assert.Null(GameHomeland.gCtl.GetBuildingSlot(MineSlot).BuildingPt);
            OpenBuildingScreen();
            game.Received.Clear();

            Assert.True(game.Click("DoConstruct", Entry(GoldMine)));
            game.RunFrames(2);

            P_CZ_ConstructBuilding_Req req = game.Request<P_CZ_ConstructBuilding_Req>();
            Assert.NotNull(req);
            Assert.Equal((ushort)GoldMine, req.buildingType.GetValue());
            Assert.Equal(MineSlot, req.slotIndex.GetValue());

            IGameBuilding mine = GameHomeland.gCtl.GetBuildingSlot(MineSlot).BuildingPt;
            Assert.NotNull(mine);
            Assert.Equal(BuildingDetailType_Enum.BuildingDType_MineRes1, mine.BuildingTypeCode);
            Assert.Equal(BuildingStateType_Enum.BuildingStateType_Build, mine.NowStatus);
            Assert.Equal(2500u, GameManager.UserInfoMgr.MyResources.Res2);
            Assert.Equal("2500", BuildingScreen().Res_Stone.text);
            // The row now offers to finish the work with diamonds.
            Assert.NotNull(game.Button("SpeedUpConstruct", Entry(GoldMine)));

            // The server keeps the mine and its work: the homeland entered again shows it being
            // built, with nothing to collect yet.
            Assert.True(game.Click("CloseSelf"));
            Assert.True(game.EnterHomeland());
            Assert.Equal(BuildingStateType_Enum.BuildingStateType_Build, GameHomeland.gCtl.GetBuildingSlot(MineSlot).BuildingPt.NowStatus);
            Assert.False(GameHomeland.gCtl.GetBuildingSlot(MineSlot).FlagIconShowed);
        }

        [Fact]
        public void SpeedingUpTheMinesConstructionWithDiamondsFinishesIt()
        {
            // The server has the mine (level 0) five minutes from done: 5 diamonds at 60 s each.
            HomelandWithTheMineFiveMinutesFromDone();
            Resources(5000, 3000, 500);
            Assert.Equal(BuildingStateType_Enum.BuildingStateType_Build, First(GoldMine).NowStatus);
            OpenBuildingScreen();
            int diamonds = First(GoldMine).DiaCost;
            Assert.InRange(diamonds, 4, 5);
            game.Received.Clear();

            Assert.True(game.Click("SpeedUpConstruct", Entry(GoldMine)));
            game.RunFrames(2);
            Assert.True(game.Click("DoSpeedUp"));
            game.RunFrames(2);

            P_CZ_SpeedupConstructBuilding_Req req = game.Request<P_CZ_SpeedupConstructBuilding_Req>();
            Assert.NotNull(req);
            Assert.Equal((uint)GoldMine, req.instID.GetValue());

            IGameBuilding mine = First(GoldMine);
            Assert.Equal(1, mine.Level);
            Assert.Equal(BuildingStateType_Enum.BuildingStateType_Working, mine.NowStatus);
            Assert.Equal(500u - (uint)diamonds, GameManager.UserInfoMgr.MyResources.Diamond);
            // The mine's requirement row is met, so the castle's board offers the upgrade (row 1).
            Assert.Null(game.Button("SpeedUpConstruct", Entry(GoldMine)));
            Assert.NotNull(game.Button("DoConstruct", Entry(Castle)));
        }

        [Fact]
        public void UpgradingTheCastleStartsItsWorkAndPaysItsCrystal()
        {
            Homeland(new List<BuildingUpgradeInfo>(), LiveGame.Building(1, Castle, 1, 255), LiveGame.Building(2, GoldMine, 1, MineSlot));
            Resources(5000, 3000, 500);
            OpenBuildingScreen();
            game.Received.Clear();

            Assert.True(game.Click("DoConstruct", Entry(Castle)));
            game.RunFrames(2);

            P_CZ_UpgradeBuilding_Req req = game.Request<P_CZ_UpgradeBuilding_Req>();
            Assert.NotNull(req);
            Assert.Equal((uint)Castle, req.instID.GetValue());
            game.RunFrames(2);

            IGameBuilding castle = First(Castle);
            Assert.Equal(BuildingStateType_Enum.BuildingStateType_Upgrade, castle.NowStatus);
            Assert.Equal(1, castle.Level);
            Assert.Equal(2000u, GameManager.UserInfoMgr.MyResources.Res2);
            Assert.Equal("2000", BuildingScreen().Res_Stone.text);
            // The castle's board now shows the work and its speed-up.
            Assert.True(game.Click("SpeedUpConstruct", Entry(Castle)));
            game.RunFrames(2);
            Assert.True(game.Click("DoSpeedUp"));
            game.RunFrames(2);
            Assert.NotNull(game.Request<P_CZ_SpeedupUpgradeBuilding_Req>());
            Assert.Equal(2, castle.Level);
            Assert.Equal(2, GameManager.UserInfoMgr.CastleLv);
        }

        [Fact]
        public void TappingTheGoldMineCollectsItsGold()
        {
            BuildingInfo mine = LiveGame.Building(2, GoldMine, 1, MineSlot);
            mine.data_bin.SetValue(new List<byte>(BitConverter.GetBytes(500u)));
            Homeland(new List<BuildingUpgradeInfo>(), LiveGame.Building(1, Castle, 1, 255), mine);
            Resources(5000, 3000, 500);
            // The slot shows the gold to collect.
            Assert.True(GameHomeland.gCtl.GetBuildingSlot(MineSlot).FlagIconShowed);
            game.Received.Clear();

            // The tap on the mine, as the homeland's touch handling passes it on.
            Assert.False(First(GoldMine).ClickMe());
            game.RunFrames(2);

            P_CZ_CollectResources_Req req = game.Request<P_CZ_CollectResources_Req>();
            Assert.NotNull(req);
            Assert.Equal((uint)GoldMine, req.buildingType.GetValue());
            Assert.Equal(500u, req.collectResNum.GetValue());
            Assert.Equal(0u, req.retainNum.GetValue());
            game.RunFrames(2);

            Assert.Equal(5500u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.False(GameHomeland.gCtl.GetBuildingSlot(MineSlot).FlagIconShowed);
        }

        private static string Hint(HomelandMsgEnum id)
        {
            return DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo((int)id).content.GetValue();
        }

        [Fact]
        public void TheCastleUpgradeWaitsForTheMineAndIsRefusedWithoutEnoughCrystal()
        {
            // Without the gold mine the castle's requirement is not met: its button does nothing.
            Homeland(new List<BuildingUpgradeInfo>(), LiveGame.Building(1, Castle, 1, 255));
            Resources(5000, 3000, 500);
            OpenBuildingScreen();
            game.Received.Clear();
            Assert.True(game.Click("DoConstruct", -2));
            game.RunFrames(2);
            Assert.Null(game.Request<P_CZ_UpgradeBuilding_Req>());

            // With the mine but 500 crystal of the 1000 the upgrade costs, the player is warned.
            Assert.True(game.Click("CloseSelf"));
            Homeland(new List<BuildingUpgradeInfo>(), LiveGame.Building(1, Castle, 1, 255), LiveGame.Building(2, GoldMine, 1, MineSlot));
            Resources(5000, 500, 500);
            OpenBuildingScreen();
            game.Received.Clear();
            Assert.True(game.Click("DoConstruct", -1));
            game.RunFrames(2);

            Assert.Null(game.Request<P_CZ_UpgradeBuilding_Req>());
            Assert.Equal(Hint(HomelandMsgEnum.NotEnoughRes), game.ErrorMessage());
            Assert.Equal(500u, GameManager.UserInfoMgr.MyResources.Res2);
            Assert.Equal(BuildingStateType_Enum.BuildingStateType_Normal, First(Castle).NowStatus);
        }

        [Fact]
        public void ASpeedUpWithTooFewDiamondsLeavesTheWorkRunning()
        {
            HomelandWithTheMineFiveMinutesFromDone();
            Resources(5000, 3000, 2);
            OpenBuildingScreen();
            game.Received.Clear();

            Assert.True(game.Click("SpeedUpConstruct", Entry(GoldMine)));
            game.RunFrames(2);
            Assert.True(game.Click("DoSpeedUp"));
            game.RunFrames(2);

            Assert.Null(game.Request<P_CZ_SpeedupConstructBuilding_Req>());
            Assert.Equal(2u, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Equal(BuildingStateType_Enum.BuildingStateType_Build, First(GoldMine).NowStatus);
        }

        [Fact]
        public void GoldIsNotCollectedIntoAFullStorage()
        {
            BuildingInfo mine = LiveGame.Building(2, GoldMine, 1, MineSlot);
            mine.data_bin.SetValue(new List<byte>(BitConverter.GetBytes(500u)));
            Homeland(new List<BuildingUpgradeInfo>(), LiveGame.Building(1, Castle, 1, 255), mine);
            // The castle at level 1 stores 10000 gold.
            Resources(10000, 3000, 500);
            game.Received.Clear();

            First(GoldMine).ClickMe();
            game.RunFrames(2);

            Assert.Null(game.Request<P_CZ_CollectResources_Req>());
            Assert.Equal(Hint(HomelandMsgEnum.Res1FullReapError), game.ErrorMessage());
            Assert.Equal(10000u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.True(GameHomeland.gCtl.GetBuildingSlot(MineSlot).FlagIconShowed);
        }
    }
}
