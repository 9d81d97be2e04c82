/*
 * Buys in the arena shop through the running game: each test opens the arena, opens the store with
 * OpenStore, buys by clicking named button functions, and checks the buy request, the points label
 * and the gold. A buy is ShowBuyGoodsUI on the good's row, then HintResIsOverFlow to confirm it.
 * The first good costs 50 points for 1000 gold, and the label falls to 50 after one buy, so the
 * points start at 100 and two buys spend them all. Dispose drops canned server answers and resets
 * the homeland after each test.
 */
using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The arena shop as the player opens it from the arena: its goods (ArenaShopInfo) and the
    /// player's arena points, a good bought with them; a buy the points no longer pay for refused
    /// by the server.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class ArenaShopTests : IDisposable
    {
        private readonly LiveGame game;

        public ArenaShopTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.Server.Answers.Clear();
            game.ResetHomeland();
        }

        [Fact]
        public void AGoodBoughtWithArenaPointsIsCreditedAndThePointsGoDown()
        {
            WarPath.OpenArena(game);
            UI_ArenaMatch_Store_Data store = OpenStore();
            // The label shows the arena points the server holds for the player.
            Assert.Equal(GameServer.World.ArenaPoint.ToString(), store.Label_Resources.text);
            UI_ArenaMatch_Store_Sub good = store.ItemSubList[0];
            Assert.True(good.gameObject.activeSelf);
            Assert.Equal("50", good.Label_Price.text);
            Assert.Equal("x1000", good.Label_Count.text);

            // Gold before the buy, for the 1000 it should add.
            uint gold = GameManager.UserInfoMgr.MyResources.Res1;
            game.Received.Clear();
            Assert.True(game.Click("ShowBuyGoodsUI"));
            game.RunFrames(3);
            Assert.True(game.Click("HintResIsOverFlow"));
            // Waits up to 60 frames for the server's reply: 100 - 50 = 50.
            Assert.True(game.RunUntil(() => store.Label_Resources.text == "50", 60));

            P_CZ_BuyArenaGoods_Req buy = game.Request<P_CZ_BuyArenaGoods_Req>();
            Assert.Equal(1, buy.GoodsID.GetValue());
            Assert.Equal(1, buy.count.GetValue());
            // x1000 on the row: one good adds 1000 gold.
            Assert.Equal(gold + 1000, GameManager.UserInfoMgr.MyResources.Res1);
        }

        [Fact]
        public void TwoOfAGoodBoughtAtOnceAreBothCredited()
        {
            WarPath.OpenArena(game);
            UI_ArenaMatch_Store_Data store = OpenStore();
            uint gold = GameManager.UserInfoMgr.MyResources.Res1;
            game.Received.Clear();
            Assert.True(game.Click("ShowBuyGoodsUI"));
            game.RunFrames(3);
            // The confirm window's plus button raises the count from 1 to 2.
            Player.Click(game, Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate.SellWndAddBtnPlus);
            Assert.True(game.Click("HintResIsOverFlow"));
            // 100 - 2 × 50 = 0 points.
            Assert.True(game.RunUntil(() => store.Label_Resources.text == "0", 60));

            Assert.Equal(2, game.Request<P_CZ_BuyArenaGoods_Req>().count.GetValue());
            Assert.Equal(gold + 2000, GameManager.UserInfoMgr.MyResources.Res1);
        }

        /// <summary>
        /// Asks for the points, waits up to 60 frames for the store to exist, then three more
        /// frames so its rows are filled before they are read.
        /// </summary>
        private UI_ArenaMatch_Store_Data OpenStore()
        {
            Assert.True(game.Click("QueryArenaScorePoints"));
            Assert.True(game.RunUntil(() => UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Store_Data>() != null, 60));
            game.RunFrames(3);
            return UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Store_Data>();
        }

        /// <summary>
        /// One buy, with a fixed five frames for the reply instead of a wait on the label.
        /// </summary>
        private void Buy()
        {
            Assert.True(game.Click("ShowBuyGoodsUI"));
            game.RunFrames(3);
            Assert.True(game.Click("HintResIsOverFlow"));
            game.RunFrames(5);
        }

        [Fact]
        public void ABuyThePointsNoLongerPayForIsRefusedAndTheShopOpenedAgainSaysSo()
        {
            WarPath.OpenArena(game);
            UI_ArenaMatch_Store_Data store = OpenStore();
            Buy();
            Buy();
            // Two buys of 50 have spent the 100 points.
            Assert.Equal("0", store.Label_Resources.text);
            uint gold = GameManager.UserInfoMgr.MyResources.Res1;

            // The shop's rows still show the price as affordable: the third buy is sent, and refused.
            game.Received.Clear();
            Buy();
            Assert.NotNull(game.Request<P_CZ_BuyArenaGoods_Req>());
            // The refusal gives no gold and leaves the points at 0, both on the label and on the
            // server.
            Assert.Equal(gold, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal("0", store.Label_Resources.text);
            Assert.Equal(0u, GameServer.Replies.World.ArenaPoints);

            // Opened again, the good is priced out of reach and its buy says so.
            Player.Click(game, Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate.SellWndCancelBtn);
            Player.Click(game, store.Button_Close);
            // Closing and reopening prices the rows against the points now held.
            store = OpenStore();
            Assert.Equal(Color.red, store.ItemSubList[0].Label_Price.color);
            game.Received.Clear();
            Assert.True(game.Click("ShowBuyGoodsUI"));
            game.RunFrames(3);
            Assert.Equal("Not enough resources", game.ErrorMessage());
            // This time the client stops the buy itself: an error message, and no request sent.
            Assert.Null(game.Request<P_CZ_BuyArenaGoods_Req>());
        }
    }
}
