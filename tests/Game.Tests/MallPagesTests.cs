/*
 * Buys on the mall's sales and lottery pages and checks the diamonds, items, labels and requests
 * that follow. OpenPage opens the mall from the HUD and picks a main card by its position: 1 is
 * the sales page and 0 is the lottery. Each test first sets the resources to a known amount, so
 * diamond totals are worked from 500. Item counts are read before the test runs, because earlier
 * tests may already have added some. The last test rebuilds the mall under a changed environment
 * variable and then removes that screen so the other tests get a fresh one.
 */
using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The mall's sales page: the shipped sale (activity 1411: 300 crystal for 50 diamonds, twice at
    /// most), bought through the activity the stand-in joins; the lottery page: a ticket (3006, 30
    /// diamonds) and its draw (activity 1421: five hero stones), ten tickets (3007) and the ten draw
    /// (1422) shown in the reward window, answered by the stand-in.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class MallPagesTests : IDisposable
    {
        /// <summary>
        /// Activity id the sale's join request must carry.
        /// </summary>
        private const ushort CrystalPack = 1411;
        private readonly LiveGame mGame;

        public MallPagesTests(LiveGame game)
        {
            mGame = game;
            // Diamonds start at 500 and Res2 at 3000. For example, the sale takes 500 − 50 = 450
            // diamonds and adds 3000 + 300 = 3300 Res2.
            Player.SetResources(game, 500, 5000, 3000);
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        /// <summary>
        /// The card is chosen by its child index in Grid_Main. An index past the last child throws.
        /// </summary>
        private UI_Mall_Data OpenPage(int card)
        {
            Player.Click(mGame, Player.Homeland.Shop_button);
            UI_Mall_Data mall = Player.Screen<UI_Mall_Data>(UI_Manager.UI_ObjectType.ResObject_Mall);
            Player.Click(mGame, mall.Update_List.Grid_Main.transform.GetChild(card).GetComponent<UI_Mall_Update_List_Main>().ButtonMessage);
            return mall;
        }

        [Fact]
        public void ASaleIsBoughtForItsDiamondsAndCountsAgainstItsLimit()
        {
            UI_Mall_Data mall = OpenPage(1);
            // Find returns null if no child has that name, and the next line then fails with a
            // NullReferenceException.
            UI_Mall_Update_List_SpringSale sale = mall.Update_List.SpringSale_Grid.transform.Find("SpringSale_00").GetComponent<UI_Mall_Update_List_SpringSale>();
            Assert.Equal("Crystal pack", sale.Name.text);
            Assert.Equal("50", sale.Cost.text);
            // The limit label reads "left/2". The part before the slash is kept so that one
            // purchase can be checked as left − 1, for example "2/2" becoming "1/2".
            int left = int.Parse(sale.TimeLimit_count.text.Split('/')[0]);
            Player.Click(mGame, sale.Button);
            UI_ConfirmWnd_Update window = Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate;
            Assert.Equal("Buy Crystal pack?", window.CDWndContent.text);
            Player.Click(mGame, window.CDWndYesBtn);

            Assert.Equal(CrystalPack, mGame.Request<P_CZ_JoinActivity_Req>().aitivityID.GetValue());
            mGame.RunFrames(3);
            // 500 − 50 = 450 diamonds.
            Assert.Equal(450u, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Equal(3300u, GameManager.UserInfoMgr.MyResources.Res2);
            // The limit label is expected to update on its own once the purchase has been
            // answered.
            Assert.Equal((left - 1) + "/2", sale.TimeLimit_count.text);
        }
        [Fact]
        public void TicketsBoughtForDiamondsDrawTheLotterysPrizes()
        {
            // The count is taken before buying, so the check adds to whatever earlier tests left.
            uint stones = GameManager.UserInfoMgr.getUserItemCount(6041);
            UI_Mall_Data mall = OpenPage(0);
            UI_Mall_Update_List page = mall.Update_List;
            // The ticket count shown starts at zero.
            Assert.Equal("0", page.RandomPack_TicketNumber.text);
            // With no ticket, the draw offers tickets.
            Player.Click(mGame, page.RandomPack_Drew);
            Assert.True(page.RandomPack_BuyTicket.activeSelf);
            Assert.Equal("x30", page.RandomPack_BuyTicket1Cost.text);
            Player.Click(mGame, page.RandomPack_BuyTicket1);
            Player.Click(mGame, Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate.CDWndYesBtn);

            Assert.Equal(3006u, mGame.Request<P_CZ_BuyCommodityItem_Req>().commodityItemID.GetValue());
            mGame.RunFrames(3);
            // One ticket costs 30 diamonds, so 500 − 30 = 470.
            Assert.Equal(470u, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Equal("1", page.RandomPack_TicketNumber.text);

            Player.Click(mGame, page.RandomPack_Drew);
            Assert.Equal(1421, mGame.Request<P_CZ_JoinActivity_Req>().aitivityID.GetValue());
            mGame.RunFrames(3);
            // The draw uses up the single ticket.
            Assert.Equal(0u, GameManager.UserInfoMgr.getUserItemCount((uint)ItemID.Ticket));
            Assert.Equal(stones + 5, GameManager.UserInfoMgr.getUserItemCount(6041));
            // The chest opens on the prize.
            Assert.True(mGame.RunUntil(() => HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd) is UI_ConfirmWnd_Data w
                && w.WndUpdate.GetOneItemWnd.activeSelf, 1500));
        }

        [Fact]
        public void TenTicketsDrawTenPrizesShownInTheRewardWindow()
        {
            uint stones = GameManager.UserInfoMgr.getUserItemCount(6041);
            UI_Mall_Update_List page = OpenPage(0).Update_List;
            Player.Click(mGame, page.RandomPack_DrewTen);
            // With no tickets, the ten-draw button opens the purchase panel, and this button buys
            // ten at once.
            Player.Click(mGame, page.RandomPack_BuyTicket10);
            Player.Click(mGame, Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate.CDWndYesBtn);
            Assert.Equal(3007u, mGame.Request<P_CZ_BuyCommodityItem_Req>().commodityItemID.GetValue());
            mGame.RunFrames(3);
            Assert.Equal("10", page.RandomPack_TicketNumber.text);

            Player.Click(mGame, page.RandomPack_DrewTen);
            Assert.Equal(1422, mGame.Request<P_CZ_JoinActivity_Req>().aitivityID.GetValue());
            Assert.True(mGame.RunUntil(() => HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_GetItem) is UI_GetItem_Data w
                && w.gameObject.activeSelf && w.Update.TenList.activeSelf, 1500));
            // Ten prizes, in turn five hero stones and an experience item.
            Assert.Equal(stones + 25, GameManager.UserInfoMgr.getUserItemCount(6041));
        }

        [Fact]
        public void ThePackageWithNoRegionShowsTheAdOfferOnTheMainPage()
        {
            // The mall reads the region once, when its screen is made.
            UI_Base_Data made = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Mall);
            // A mall screen built by an earlier test would keep its old region, so it is destroyed
            // before the region is set.
            if (made != null) UnityEngine.Object.DestroyImmediate(made.gameObject);
            Environment.SetEnvironmentVariable("GAME_PKG_REGION", "NONE");
            try
            {
                Player.Click(mGame, Player.Homeland.Shop_button);
                UI_Mall_Update_List page = Player.Screen<UI_Mall_Data>(UI_Manager.UI_ObjectType.ResObject_Mall).Update_List;
                Assert.True(page.GameObject_Advertising.activeSelf);
                Assert.EndsWith("Diamonds", page.Label_Advertising_Btn_Text.text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("GAME_PKG_REGION", null);
                Player.Leave(mGame);
                // The screen built under "NONE" is destroyed too, so a later test builds a new one
                // with the region unset.
                UnityEngine.Object.DestroyImmediate(HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Mall).gameObject);
            }
        }
    }
}
