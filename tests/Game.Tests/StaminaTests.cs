/*
 * Each test starts from a reset homeland with an empty record of received messages, then opens the
 * purchase window through OpenPurchase. It checks the window's labels, the request the client sent
 * and the resources that follow. Dispose clears the test's answers and resets the homeland again.
 */
using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The day's stamina purchases from the world map's stamina button (DailyInfo 1: 30 stamina,
    /// 10 diamonds the first time, 20 the second, two a day at VIP 0), answered by the stand-in
    /// with the new stamina and the day's purchase record (the arena's challenges, DailyInfo 4, are
    /// bought in ArenaTests, once the day's are spent).
    /// </summary>
    [Collection(LiveGame.Name)]
    public class StaminaTests : IDisposable
    {
        private readonly LiveGame mGame;

        public StaminaTests(LiveGame game)
        {
            mGame = game;
            game.ResetHomeland();
            // Cleared after the reset, so Request only sees messages sent by the test's own
            // clicks.
            game.Received.Clear();
        }

        public void Dispose()
        {
            mGame.Server.Answers.Clear();
            mGame.ResetHomeland();
        }

        private UI_ConfirmWnd_Update OpenPurchase()
        {
            // OpenWorldMap starts from the homeland's attack button, so it is skipped when the
            // world map is already open, as on the first test's second purchase.
            if (GameManager.GameState != GameStateEnum.GameState_GameWorldmap)
            {
                WarPath.OpenWorldMap(mGame);
            }
            Assert.True(mGame.Click("AddPveStamina"));
            return Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate;
        }

        [Fact]
        public void StaminaBoughtOnTheWorldMapCostsItsDiamondsAndCountsAgainstTheDay()
        {
            UI_ConfirmWnd_Update window = OpenPurchase();
            Assert.True(window.SpWnd.activeSelf);
            Assert.Equal("Buy 30 stamina", window.StaminaPurchaseTips.text);
            Assert.Equal("2/2", window.StaminaPurchaseLimit.text);
            Assert.Equal("10", window.StaminaCost.text);
            Player.Click(mGame, window.SpWnd_OK.transform);

            // The request names DailyInfo row 1, the stamina purchase.
            Assert.Equal(1, mGame.Request<P_CZ_BuyDailyItem_Req>().type.GetValue());
            // 60 is the reset stamina of 30 plus the 30 bought; the answer gets up to 30 frames to
            // arrive.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.PveStamina.CurrentValue == 60, 30));
            // The server's starting diamonds less the first purchase's cost of 10.
            Assert.Equal(GameServer.Replies.Diamond - 10, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Equal(1, DailyController.GetInstance().GetStaminaBuyCount());

            // The second purchase of the day shows one left and the higher price of 20.
            window = OpenPurchase();
            Assert.Equal("1/2", window.StaminaPurchaseLimit.text);
            Assert.Equal("20", window.StaminaCost.text);
        }

        [Fact]
        public void WithTheDaysPurchasesUsedUpNoneIsAskedFor()
        {
            // The count is set directly rather than by buying twice, so no diamonds are spent and
            // the limit reads 0/2.
            DailyController.GetInstance().SetStaminaBuyCount(2);
            UI_ConfirmWnd_Update window = OpenPurchase();
            Assert.Equal("0/2", window.StaminaPurchaseLimit.text);
            Player.Click(mGame, window.SpWnd_OK.transform);

            // No request means the client refused on its own, before asking the server.
            Assert.Null(mGame.Request<P_CZ_BuyDailyItem_Req>());
            Assert.Equal("No more stamina to buy today", mGame.ErrorMessage());
            Assert.Equal(GameServer.Replies.Diamond, GameManager.UserInfoMgr.MyResources.Diamond);
        }
    }
}
