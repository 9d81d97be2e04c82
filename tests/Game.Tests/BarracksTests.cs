using System;
using System.Collections.Generic;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Troops trained in the infantry barracks, opened from the homeland's building list: the
    /// soldier (unit 101) costs 50 gold and one head of the population the house gives, comes out
    /// of the barracks' stock and joins the army; the stand-in server answers. The refusals enter
    /// the homeland with the buildings they need: the castle, the barracks with its stock and the
    /// house.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class BarracksTests : IDisposable
    {
        private const ushort Soldier = 101;

        private readonly LiveGame game;

        public BarracksTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.ResetHomeland();
        }

        /// <summary>
        /// The homeland with the barracks holding stock soldiers in stock (the server's record of
        /// its stock: a count byte, then the unit, the time of its last refill and the number),
        /// and with the house when house is set.
        /// </summary>
        private void Homeland(ushort stock, bool house)
        {
            BuildingInfo barracks = LiveGame.Building(4, BuildingDetailType_Enum.BuildingDType_InfantryBar, 1, 2);
            List<byte> record = new List<byte> { 1 };
            record.AddRange(BitConverter.GetBytes(Soldier));
            record.AddRange(BitConverter.GetBytes((uint)GameManager.TimeMgr.GetNowTimeBaseOnServer()));
            record.AddRange(BitConverter.GetBytes(stock));
            barracks.data_bin.SetValue(record);
            P_ZC_LoadBuildingInfo_Ack ack = new P_ZC_LoadBuildingInfo_Ack();
            ack.vecBuildingInfo.Add(LiveGame.Building(1, BuildingDetailType_Enum.BuildingDType_Castle, 1, 255));
            ack.vecBuildingInfo.Add(barracks);
            if (house)
            {
                ack.vecBuildingInfo.Add(LiveGame.Building(5, BuildingDetailType_Enum.BuildingDType_House, 1, 6));
            }
            Assert.True(game.EnterHomeland(ack));
        }

        /// <summary>
        /// The homeland's building list, and in it the barracks.
        /// </summary>
        private void OpenBarracks()
        {
            Assert.True(game.Click("OpenBuildingList"));
            game.RunFrames(2);
            Assert.True(game.Click("ClickBuilding", (int)BuildingDetailType_Enum.BuildingDType_InfantryBar));
            game.RunFrames(2);
        }

        /// <summary>
        /// Opens the barracks and recruits a soldier, which the client refuses without asking the server.
        /// </summary>
        private void RecruitingAsksTheServerNothing()
        {
            OpenBarracks();
            game.Received.Clear();
            Assert.True(game.Click("RecruitSoldier", (int)Soldier));
            game.RunFrames(2);
            Assert.Null(game.Request<P_CZ_EmployUnit_Req>());
        }

        private static UI_Build_Barracks_Update_UnitListSub SoldierRow()
        {
            foreach (UI_Build_Barracks_Update_UnitListSub row in UnityEngine.Object.FindObjectsOfType<UI_Build_Barracks_Update_UnitListSub>())
            {
                if (row.ID == Soldier)
                {
                    return row;
                }
            }
            return null;
        }

        private static string Hint(HomelandMsgEnum id)
        {
            return DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo((int)id).content.GetValue();
        }

        [Fact]
        public void TrainingASoldierPaysItsGoldAndPutsItInTheArmy()
        {
            // The stand-in's homeland: its barracks with 3 soldiers in stock, and its house.
            Assert.True(game.EnterHomeland());
            game.SetResources(5000, 3000, 500);
            OpenBarracks();
            int army = GameManager.UserInfoMgr.GetUnitCount(Soldier);
            game.Received.Clear();

            Assert.True(game.Click("RecruitSoldier", (int)Soldier));
            game.RunFrames(2);

            P_CZ_EmployUnit_Req req = game.Request<P_CZ_EmployUnit_Req>();
            Assert.NotNull(req);
            Assert.Equal(Soldier, req.unitIndex.GetValue());
            Assert.Equal((uint)BuildingDetailType_Enum.BuildingDType_InfantryBar, req.instID.GetValue());
            Assert.Equal(50u, req.costResouce.GetValue());
            game.RunFrames(2);

            Assert.Equal(4950u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(army + 1, GameManager.UserInfoMgr.GetUnitCount(Soldier));
            Assert.Equal(1, GameManager.UserInfoMgr.CurrentPopulation);
            Assert.Equal(2, GameManager.UserInfoMgr.GetAtkUnitPool(Soldier).UnitNum);
            UI_Build_Barracks_Update_UnitListSub row = SoldierRow();
            Assert.Equal("x " + (army + 1), row.Label_Count.text);
            Assert.Equal("2/3", row.Additional_Count.text);

            // The homeland entered again: the stock as the server keeps it (2), the army with the
            // soldier trained.
            Assert.True(game.Click("CloseSelf"));
            Assert.True(game.EnterHomeland());
            Assert.Equal(2, GameManager.UserInfoMgr.GetAtkUnitPool(Soldier).UnitNum);
            Assert.Equal(army + 1, GameManager.UserInfoMgr.GetUnitCount(Soldier));
        }

        [Fact]
        public void NoSoldierIsTrainedWithoutGoldRoomOrStock()
        {
            // 40 gold of the 50 a soldier costs.
            Homeland(3, true);
            game.SetResources(40, 3000, 500);
            RecruitingAsksTheServerNothing();
            Assert.Equal(Hint(HomelandMsgEnum.BarrackErrorMsg), game.ErrorMessage());
            Assert.Equal(40u, GameManager.UserInfoMgr.MyResources.Res1);

            // No house: no room in the population.
            Assert.True(game.Click("CloseSelf"));
            Homeland(3, false);
            game.SetResources(5000, 3000, 500);
            RecruitingAsksTheServerNothing();
            Assert.Equal(Hint(HomelandMsgEnum.BarrackPopLimitReach), game.ErrorMessage());
            Assert.Equal(5000u, GameManager.UserInfoMgr.MyResources.Res1);

            // An empty stock.
            Assert.True(game.Click("CloseSelf"));
            Homeland(0, true);
            RecruitingAsksTheServerNothing();
            Assert.Equal(0, GameManager.UserInfoMgr.GetAtkUnitPool(Soldier).UnitNum);
            Assert.Equal(5000u, GameManager.UserInfoMgr.MyResources.Res1);
        }
    }
}
