/*
 * Gives the player known resources, opens the VIP screen from the HUD button and checks its labels
 * against the player's level. SetVipLevel pushes a level-up notice to the client, then runs a few
 * frames so the client can handle it. The second test's sums start from the resources set in the
 * constructor. Dispose sets the level back to 0 and leaves the screen, so later tests start at VIP
 * 0.
 */
using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The VIP screen from the HUD's VIP button: the player's level and the cash still needed for
    /// the next (VipLevelInfo: 100 for VIP 1), the next level's privilege and gift (VipRewardInfo
    /// 1411: 1000 gold and 500 crystal for 50 diamonds), bought once the player's level reaches it.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class VipTests : IDisposable
    {
        private readonly LiveGame mGame;

        public VipTests(LiveGame game)
        {
            mGame = game;
            // These amounts are the baselines the gift test counts from: 500 diamonds, 5000 gold
            // and 3000 crystal.
            Player.SetResources(game, 500, 5000, 3000);
            game.Received.Clear();
        }

        public void Dispose()
        {
            SetVipLevel(0);
            Player.Leave(mGame);
        }

        private void SetVipLevel(byte level)
        {
            P_ZC_VIPLevelUp_Ntf up = new P_ZC_VIPLevelUp_Ntf();
            up.vipLevel.SetValue(level);
            mGame.Send(up);
            // Three frames let the client read the notice before a screen is opened.
            mGame.RunFrames(3);
        }

        private UI_VIP_Update OpenVip()
        {
            Player.Click(mGame, Player.Homeland.ButtonVIP);
            return Player.Screen<UI_VIP_Data>(UI_Manager.UI_ObjectType.ResObject_VIP).VipUpdate;
        }

        [Fact]
        public void ANewPlayerSeesTheNextLevelAndItsGiftButCannotBuyIt()
        {
            UI_VIP_Update vip = OpenVip();

            Assert.Equal("0", vip.CurVipLevel.text);
            // At VIP 0 with no cash paid, progress is 0 of the 100 needed for VIP 1.
            Assert.Equal("0/100", vip.ProgressbarLabel.text);
            Assert.Equal("100", vip.LabelNeedDiamond.text);
            Assert.Equal("1", vip.LabelNextVipLv.text);
            Assert.Equal("VIP 1: sweep the stages", vip.PrivilegeDesc.text);
            Assert.Equal("1000", vip.VipGiftSubArray[0].Label.text);
            Assert.Equal("500", vip.VipGiftSubArray[1].Label.text);
            // Only two rewards are shown, so the third gift slot stays hidden.
            Assert.False(vip.VipGiftSubArray[2].Self.activeSelf);
            Assert.Equal("50", vip.BuyCost.text);
            // Below the gift's level the buy button's collider is off, so a tap does nothing.
            Assert.False(vip.BuyButtonCollider.enabled);

            // The next page shows VIP 2's privilege and price, and no further page is offered
            // after it.
            Player.Click(mGame, vip.ButtonNext);
            Assert.Equal("VIP 2: sweep the stages, a bigger gift", vip.PrivilegeDesc.text);
            Assert.Equal("100", vip.BuyCost.text);
            Assert.False(vip.ButtonNext.gameObject.activeSelf);
        }

        [Fact]
        public void AtVip1TheGiftIsBoughtForItsDiamondsAndGivesItsRewards()
        {
            // The level is set before the screen opens, so the screen is built at VIP 1.
            SetVipLevel(1);
            UI_VIP_Update vip = OpenVip();
            Assert.True(vip.BuyButtonCollider.enabled);
            Player.Click(mGame, vip.ButtonBuy);

            // Waits for the rewards to be given: gold reaches 5000 + 1000 = 6000.
            Assert.Equal(1411u, mGame.Request<P_CZ_BuyVipPresent_Req>().presentID.GetValue());
            // The stand-in answers; the rewards show one by one, then are given.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == 6000, 1500));
            // Crystal: 3000 + 500 = 3500.
            Assert.Equal(3500u, GameManager.UserInfoMgr.MyResources.Res2);
            // Diamonds: 500 − 50 = 450.
            Assert.Equal(450u, GameManager.UserInfoMgr.MyResources.Diamond);
            // Once the gift is bought, the button is disabled again.
            Assert.False(vip.BuyButtonCollider.enabled);
        }
    }
}
