/*
 * Drives the black market through its screens against the live game. The constructor sets
 * diamonds, gold and crystal to 500, 5000 and 3000, pushes the two goods as a server refresh and
 * clears the record of sent requests, so each test sees only the requests its own clicks send.
 * Each test opens the market through the building list, clicks a slot's button and answers the
 * confirm window. It then checks the request sent, the resources, the slot's sold-out mark and the
 * status kept for each good.
 */
using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The black market of the server's homeland, opened from the homeland's building list, with
    /// the goods the server puts on sale: 1000 gold for 500 crystal, 200 crystal for 50 diamonds.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class BlackMarketTests : IDisposable
    {
        private readonly LiveGame mGame;

        public BlackMarketTests(LiveGame game)
        {
            mGame = game;
            // The three amounts land as diamonds, gold and crystal: the asserts below read 49 back
            // as Diamond, 5000 + 1000 as Res1 and 3000 - 500 as Res2.
            Player.SetResources(game, 500, 5000, 3000);
            P_ZC_RefreshBlackMarketItemsAction_Ntf goods = new P_ZC_RefreshBlackMarketItemsAction_Ntf();
            goods.vecBlackMarketInfos.Add(Good(1, RewardContentType.RCT_GOLD, 1000, UI_Type_Resources.Crystal, 500));
            goods.vecBlackMarketInfos.Add(Good(2, RewardContentType.RCT_CRYSTAL, 200, UI_Type_Resources.Diamond, 50));
            game.Send(goods);
            // Three frames let the client take in the pushed goods before Received is cleared.
            game.RunFrames(3);
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        /// <summary>
        /// Fills one sale record: the good's id, what is sold and how many, and the money it costs
        /// and how much; both enums are stored as bytes.
        /// </summary>
        private static BlackMarketItem Good(uint id, RewardContentType type, uint count, UI_Type_Resources money, uint price)
        {
            BlackMarketItem good = new BlackMarketItem();
            good.id.SetValue(id);
            good.sellGoodsType.SetValue((byte)type);
            good.sellGoodsNum.SetValue(count);
            good.buyMoneyType.SetValue((byte)money);
            good.buyNeedMoneyNum.SetValue(price);
            return good;
        }

        private UI_Build_BlackMarket_Data OpenBlackMarket()
        {
            Player.Click(mGame, Player.Homeland.Button_Open_BuildingList);
            foreach (UI_HomeLand_BuildingList_Sub entry in Player.Homeland.BuildingSubList)
            {
                // Only an entry that is shown and whose button carries the black market's building
                // type as an int is clicked; hidden entries are skipped.
                if (entry.gameObject.activeSelf && entry.Button.Par.Obj is int type && type == (int)BuildingDetailType_Enum.BuildingDType_BlackMarket)
                {
                    Player.Click(mGame, entry.Button);
                }
            }
            return Player.Screen<UI_Build_BlackMarket_Data>(UI_Manager.UI_ObjectType.ResObject_Build_BlackMarket);
        }

        private static UI_Build_BlackMarket_Update_ItemListSub Slot(UI_Build_BlackMarket_Data market, int index)
        {
            // Slots are the item table's children in order, so index 0 is the gold good and 1 the
            // crystal one.
            return market.Update.ItemList_Table.transform.GetChild(index).GetComponent<UI_Build_BlackMarket_Update_ItemListSub>();
        }

        private static UI_ConfirmWnd_Update ConfirmWindow
        {
            get { return Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate; }
        }

        [Fact]
        public void BuyingGoldForCrystalTradesThePricesAndSellsTheSlot()
        {
            UI_Build_BlackMarket_Data market = OpenBlackMarket();
            UI_Build_BlackMarket_Update_ItemListSub gold = Slot(market, 0);
            Assert.Equal("1000 x", gold.Label_Count_Get.text);
            Player.Click(mGame, gold.Button_Unit);
            Player.Click(mGame, ConfirmWindow.COWndYesBtn);

            // The request is checked for id 0 on the first slot; paying 500 crystal for 1000 gold
            // takes Res1 from 5000 to 6000 and Res2 from 3000 to 2500.
            Assert.Equal(0u, mGame.Request<P_CZ_BuyBlackMarketItem_Req>().id.GetValue());
            Assert.Equal(6000u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(2500u, GameManager.UserInfoMgr.MyResources.Res2);
            Assert.True(gold.SoldOut.gameObject.activeSelf);
            // Status 1 marks a sold good and 0 one still on sale, as the second good's 0 after
            // re-entry shows.
            Assert.Equal(1, (int)GameManager.UserInfoMgr.BlackMarketItemFromSrv[0].status.GetValue());
            // The server keeps the deal: the homeland entered again shows the slot sold.
            Assert.True(mGame.EnterHomeland());
            Assert.Equal(1, (int)GameManager.UserInfoMgr.BlackMarketItemFromSrv[0].status.GetValue());
            Assert.Equal(0, (int)GameManager.UserInfoMgr.BlackMarketItemFromSrv[1].status.GetValue());
        }

        [Fact]
        public void WithTooFewDiamondsTheGoodIsNotAskedFor()
        {
            Player.SetResources(mGame, 49, 5000, 3000);
            UI_Build_BlackMarket_Data market = OpenBlackMarket();
            Player.Click(mGame, Slot(market, 1).Button_Unit);
            // The warning label is taken before the Yes click and its text read after it.
            UILabel warning = Player.Warning;
            Player.Click(mGame, ConfirmWindow.COWndYesBtn);

            // 49 diamonds are one short of the 50 the crystal good costs, so no request goes out
            // and neither diamonds nor crystal change.
            Assert.Null(mGame.Request<P_CZ_BuyBlackMarketItem_Req>());
            Assert.Equal("Not enough resources", warning.text);
            Assert.Equal(49u, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Equal(3000u, GameManager.UserInfoMgr.MyResources.Res2);
        }
        [Fact]
        public void ARestockForDiamondsPutsTheSoldGoodsOnSaleAgain()
        {
            UI_Build_BlackMarket_Data market = OpenBlackMarket();
            Player.Click(mGame, Slot(market, 0).Button_Unit);
            Player.Click(mGame, ConfirmWindow.COWndYesBtn);
            Assert.True(Slot(market, 0).SoldOut.gameObject.activeSelf);
            market = OpenBlackMarket();

            Player.Click(mGame, market.Update.Button_Refresh);
            Assert.Equal("Restock the black market for diamonds?", ConfirmWindow.CDWndContent.text);
            Player.Click(mGame, ConfirmWindow.CDWndYesBtn);

            Assert.Equal((byte)BlackMarketRefreshEnum.BMRE_COST_RES, mGame.Request<P_CZ_RefreshBlackMarketItemsAction_Ntf>().refreshType.GetValue());
            mGame.RunFrames(3);
            // Only checks that some of the 500 diamonds were spent, not the restock's price.
            Assert.True(GameManager.UserInfoMgr.MyResources.Diamond < 500u);
            Assert.Equal(0, (int)GameManager.UserInfoMgr.BlackMarketItemFromSrv[0].status.GetValue());
            Assert.False(Slot(market, 0).SoldOut.gameObject.activeSelf);
        }
    }
}
