using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The arena shop as the player opens it from the arena: its goods (ArenaShopInfo) and the
    /// player's arena points, a good bought with them.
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
            Assert.True(game.Click("QueryArenaScorePoints"));
            Assert.True(game.RunUntil(() => UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Store_Data>() != null, 60));
            game.RunFrames(3);
            UI_ArenaMatch_Store_Data store = UnityEngine.Object.FindObjectOfType<UI_ArenaMatch_Store_Data>();
            Assert.Equal(GameServer.World.ArenaPoint.ToString(), store.Label_Resources.text);
            UI_ArenaMatch_Store_Sub good = store.ItemSubList[0];
            Assert.True(good.gameObject.activeSelf);
            Assert.Equal("50", good.Label_Price.text);
            Assert.Equal("x1000", good.Label_Count.text);

            uint gold = GameManager.UserInfoMgr.MyResources.Res1;
            game.Received.Clear();
            Assert.True(game.Click("ShowBuyGoodsUI"));
            game.RunFrames(3);
            Assert.True(game.Click("HintResIsOverFlow"));
            Assert.True(game.RunUntil(() => store.Label_Resources.text == "50", 60));

            P_CZ_BuyArenaGoods_Req buy = game.Request<P_CZ_BuyArenaGoods_Req>();
            Assert.Equal(1, buy.GoodsID.GetValue());
            Assert.Equal(1, buy.count.GetValue());
            Assert.Equal(gold + 1000, GameManager.UserInfoMgr.MyResources.Res1);
        }
    }
}
