using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The casino of the stand-in's homeland (slot 14), opened by a tap on it: its wheel of
    /// ten goods (the diamonds 50 the top prize), one free play a wheel, the wheel then refreshed for
    /// the diamonds of GamblingBuildInfoC (10, then 20); the stand-in's prize is the first good
    /// still face down.
    /// And the defeated opponent's casino, one play from the plunder screen.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class CasinoTests : IDisposable
    {
        private readonly LiveGame mGame;

        public CasinoTests(LiveGame game)
        {
            mGame = game;
            game.ResetHomeland();
            game.Received.Clear();
        }

        public void Dispose()
        {
            if (GameHomeland.CurrentViewerType != HomelandViewerType.Owner)
            {
                GameHomeland.CurrentViewerType = HomelandViewerType.Owner;
                mGame.ResetHomeland();
            }
            Player.Leave(mGame);
        }

        private UI_Build_Casino_Update OpenCasino()
        {
            Player.Tap(mGame, GameHomeland.gCtl.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_GamblingHouse));
            return Player.Screen<UI_Build_Casino_Data>(UI_Manager.UI_ObjectType.ResObject_Build_Casino).Update;
        }

        [Fact]
        public void TheFirstPlayIsFreeAndGivesThePrizeTheWheelStopsOn()
        {
            UI_Build_Casino_Update casino = OpenCasino();
            Assert.Equal("500", casino.Casino_block[0].Prize.Label.text);
            Assert.True(casino.Casino_block[9].Bigest);
            Assert.True(casino.Free_Play.activeSelf);
            Player.Click(mGame, casino.Play_Casino);

            Assert.Equal(GameServer.World.CasinoID, mGame.Request<P_CZ_StartGamble_Req>().instID.GetValue());
            Assert.True(mGame.RunUntil(() => casino.Casino_block[0].TakenObj.activeSelf && !casino.Free_Play.activeSelf, 3000));
            Assert.Equal(GameServer.Replies.Gold + 500, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal("x10", casino.Cost_Number.text);
        }
        [Fact]
        public void AfterThePlayTheWheelIsRefreshedForDiamonds()
        {
            UI_Build_Casino_Update casino = OpenCasino();
            Player.Click(mGame, casino.Play_Casino);
            Assert.True(mGame.RunUntil(() => casino.Casino_block[0].TakenObj.activeSelf && casino.Play_Casino.enabled, 3000));
            uint diamonds = GameManager.UserInfoMgr.MyResources.Diamond;
            Player.Click(mGame, casino.Play_Casino);
            Player.Click(mGame, Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate.CDWndYesBtn);

            P_CZ_RefreshGamblingItemsAction_Ntf refresh = mGame.Request<P_CZ_RefreshGamblingItemsAction_Ntf>();
            Assert.Equal(GameServer.World.CasinoID, refresh.instID.GetValue());
            Assert.Equal(diamonds - 10, GameManager.UserInfoMgr.MyResources.Diamond);
            // The new wheel: its goods face down, a free play, the next refresh for 20.
            Assert.True(mGame.RunUntil(() => !casino.Casino_block[0].TakenObj.activeSelf && casino.Free_Play.activeSelf, 60));
            mGame.Received.Clear();
            Player.Click(mGame, casino.Play_Casino);
            Assert.NotNull(mGame.Request<P_CZ_StartGamble_Req>());
            Assert.True(mGame.RunUntil(() => casino.Casino_block[0].TakenObj.activeSelf && casino.Play_Casino.enabled, 3000));
            Assert.Equal("x20", casino.Cost_Number.text);
        }
        [Fact]
        public void TheDefeatedOpponentsCasinoGivesOnePlay()
        {
            WarPath.Plunder(mGame);
            // The plunder asks for his casino's goods as it opens.
            Assert.True(mGame.RunUntil(() => CacinoBuilding.OtherGamblingGoodList.Count == 10, 60));
            long gold = GameManager.UserInfoMgr.MyResources.Res1;
            Assert.True(mGame.Click("ClickCasinoButton"));
            UI_Build_Casino_Update casino = Player.Screen<UI_Build_Casino_Data>(UI_Manager.UI_ObjectType.ResObject_Build_Casino).Update;
            Assert.Equal("400", casino.Casino_block[0].Prize.Label.text);
            Player.Click(mGame, casino.Play_Casino);

            Assert.NotNull(mGame.Request<P_CZ_StartOpponentGamble_Req>());
            Assert.True(mGame.RunUntil(() => casino.Casino_block[0].TakenObj.activeSelf, 3000));
            Assert.Equal(gold + 400, GameManager.UserInfoMgr.MyResources.Res1);
            // One play only: the wheel's button is off.
            mGame.Received.Clear();
            Player.Click(mGame, casino.Play_Casino);
            Assert.Null(mGame.Request<P_CZ_StartOpponentGamble_Req>());
        }
    }
}
