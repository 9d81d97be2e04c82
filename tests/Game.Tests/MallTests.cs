using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The mall: the shield bought with diamonds (mall good 4001: 100 diamonds the first time, 150
    /// after, one day of shield), and the diamonds sold for real money, which stay unpaid.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class MallTests : IDisposable
    {
        private const uint Shield = 4001;
        private readonly LiveGame mGame;

        public MallTests(LiveGame game)
        {
            mGame = game;
            Player.SetResources(game, 500, 5000, 3000);
            // The server's purchase record: the shield never bought.
            P_ZC_LoadBuyCommodityRecordInfo_Ack record = new P_ZC_LoadBuyCommodityRecordInfo_Ack();
            CommodityRecordInfo shield = new CommodityRecordInfo();
            shield.commodityItemID.SetValue(Shield);
            record.vecCommodityRecordInfos.Add(shield);
            game.Send(record);
            game.RunFrames(3);
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        private UI_Mall_Data OpenShieldPage()
        {
            Player.Click(mGame, Player.Homeland.Shield_button);
            return Player.Screen<UI_Mall_Data>(UI_Manager.UI_ObjectType.ResObject_Mall);
        }

        private static UI_ConfirmWnd_Update ConfirmWindow
        {
            get { return Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate; }
        }

        [Fact]
        public void TheShieldBoughtWithDiamondsCostsItsPriceAndGivesItsTime()
        {
            UI_Mall_Data mall = OpenShieldPage();
            Assert.Equal("100", mall.Update_List.Shield_Cost.text);
            Player.Click(mGame, mall.Update_List.Shield_Button);
            Assert.Equal("Buy Shield, 1 day?", ConfirmWindow.CDWndContent.text);
            long shieldTime = GameManager.UserInfoMgr.MyResources.shieldTime;
            Player.Click(mGame, ConfirmWindow.CDWndYesBtn);
            // The stand-in answers with the good's contents from MallGoodInfoC: a day of shield.
            mGame.RunFrames(5);

            Assert.Equal(Shield, mGame.Request<P_CZ_BuyCommodityItem_Req>().commodityItemID.GetValue());

            Assert.Equal(400u, GameManager.UserInfoMgr.MyResources.Diamond);
            // The homeland counts the shield down once a second, so seconds may pass during the frames.
            Assert.InRange(GameManager.UserInfoMgr.MyResources.shieldTime, shieldTime + 86398, shieldTime + 86400);
            Assert.Equal("400", mall.Update_Resources.Label_Diamond.text);
            Assert.Equal("You bought Shield, 1 day.", ConfirmWindow.OKWndContent.text);
            // Bought once, the shield now sells at its normal price.
            Assert.Equal("150", mall.Update_List.Shield_Cost.text);
        }

        [Fact]
        public void WithTooFewDiamondsTheShieldIsNotAskedFor()
        {
            Player.SetResources(mGame, 99, 5000, 3000);
            UI_Mall_Data mall = OpenShieldPage();
            UILabel warning = Player.Warning;
            Player.Click(mGame, mall.Update_List.Shield_Button);

            UI_Base_Data window = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
            Assert.True(window == null || !window.gameObject.activeSelf);
            Assert.Null(mGame.Request<P_CZ_BuyCommodityItem_Req>());
            Assert.True(warning.gameObject.activeSelf);
            Assert.Equal("Not enough resources", warning.text);
            Assert.Equal(99u, GameManager.UserInfoMgr.MyResources.Diamond);
        }

        [Fact]
        public void APurchaseTheServerRefusesCostsNothing()
        {
            UI_Mall_Data mall = OpenShieldPage();
            long shieldTime = GameManager.UserInfoMgr.MyResources.shieldTime;
            P_ZC_BuyCommodityItem_Ack refused = new P_ZC_BuyCommodityItem_Ack();
            refused.code.SetValue(1);
            mGame.Server.Answers[P_CZ_BuyCommodityItem_Req.PROTO_ID] = refused;
            Player.Click(mGame, mall.Update_List.Shield_Button);
            Player.Click(mGame, ConfirmWindow.CDWndYesBtn);
            mGame.RunFrames(5);
            mGame.Server.Answers.Remove(P_CZ_BuyCommodityItem_Req.PROTO_ID);

            Assert.Equal(500u, GameManager.UserInfoMgr.MyResources.Diamond);
            // No time added (a shield bought earlier counts down during the frames).
            Assert.True(GameManager.UserInfoMgr.MyResources.shieldTime <= shieldTime);
            Assert.Equal("100", mall.Update_List.Shield_Cost.text);
        }

        [Fact]
        public void DiamondsSoldForRealMoneyAreNotGivenUnpaid()
        {
            Player.Click(mGame, Player.Homeland.Shop_button);
            UI_Mall_Data mall = Player.Screen<UI_Mall_Data>(UI_Manager.UI_ObjectType.ResObject_Mall);
            UI_Mall_Update_List_Main diamonds = mall.Update_List.Grid_Main.transform.GetChild(2).GetComponent<UI_Mall_Update_List_Main>();
            Assert.Equal("Diamonds", diamonds.Label_Name.text);

            // The card goes to the sign-in SDK's payment, which answers unpaid.
            Player.Click(mGame, diamonds.ButtonMessage);
            mGame.RunFrames(10);

            Assert.Equal(500u, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Empty(mGame.Received.FindAll(m => m.ID != P_CG_Ping_Req.PROTO_ID));
        }
    }
}
