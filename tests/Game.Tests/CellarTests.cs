using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The winery of the stand-in's homeland (slot 15, 300 wine to collect) and its cellar, where
    /// wine buys hero stones (WineSellInfo 1: five stones of hero 2041 for 100 wine) and
    /// experience items (2: one for 50).
    /// </summary>
    [Collection(LiveGame.Name)]
    public class CellarTests : IDisposable
    {
        private readonly LiveGame mGame;

        public CellarTests(LiveGame game)
        {
            mGame = game;
            game.ResetHomeland();
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        private static IGameBuilding Winery
        {
            get { return GameHomeland.gCtl.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_Winery); }
        }

        [Fact]
        public void WineCollectedAtTheWineryBuysHeroStonesInTheCellar()
        {
            uint stonesHeld = GameManager.UserInfoMgr.getUserItemCount(6041);
            // A tap on the winery collects its wine.
            Player.Tap(mGame, Winery);
            Assert.Equal(300, GameManager.UserInfoMgr.GetCastleData(CastleData.nowWine));

            // The winery opens the cellar on the stones' page.
            UI_Build_Cellar_Data cellar = ShopPath.OpenBuilding<UI_Build_Cellar_Data>(mGame, BuildingDetailType_Enum.BuildingDType_Winery, UI_Manager.UI_ObjectType.ResObject_Cellar);
            Assert.Equal("300", cellar.Label_Wine_Count.text);
            Assert.Equal("1/1", cellar.Label_Page.text);
            UI_Build_Cellar_Sub stones = cellar.Grid_Hero.transform.Find("Cellar_00").GetComponent<UI_Build_Cellar_Sub>();
            Assert.Equal("Stone of hero 2041", stones.Label_Name.text);
            Player.Click(mGame, stones.Button_Self);
            UI_ConfirmWnd_Update window = Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate;
            Player.Click(mGame, window.SellWndSellBtn);

            P_CZ_BuyWineGoods_Req req = mGame.Request<P_CZ_BuyWineGoods_Req>();
            Assert.Equal(1u, req.id.GetValue());
            Assert.Equal(1, req.count.GetValue());
            mGame.RunFrames(3);
            Assert.Equal(200, GameManager.UserInfoMgr.GetCastleData(CastleData.nowWine));
            // The stand-in puts the five stones into the bag.
            Assert.Equal(stonesHeld + 5, GameManager.UserInfoMgr.getUserItemCount(6041));
            Assert.Equal("200", cellar.Label_Wine_Count.text);
        }
    }
}
