using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Hiring a worker from the homeland's worker button: the worker's plan, the confirm window,
    /// the purchase and the buff the server gives.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class HomelandWorkerTests : System.IDisposable
    {
        private readonly LiveGame game;

        public HomelandWorkerTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.ResetHomeland();
        }

        [Fact]
        public void HiringTheBuilderForADaySpendsItsDiamondsAndStartsItsCountdown()
        {
            Assert.True(game.Click("ShowWorkerInfoUI"));
            game.RunFrames(2);
            CommodityInfoC builder = DataReaderClassEx<CommodityInfoC, CommodityInfoC_Reader>.getInstance().getInfo((int)CharacterBuffType.CBT_BUILDING);
            Assert.True(game.Click("OnWorkerButtonClick", builder));
            game.RunFrames(2);
            CharBuffInfo day = builder.infos[0];
            Assert.True(game.Click("OnPurchaseButtonClick", day));
            game.RunFrames(2);
            game.Received.Clear();

            Assert.True(game.Click("DoNerdPurchase", day.commodityId.GetValue()));
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.GetCharacterBuffByType(CharacterBuffType.CBT_BUILDING).GetValue() > 0, 100));
            game.RunFrames(2);

            Assert.Equal(day.commodityId.GetValue(), game.Request<P_CZ_BuyCommdity_Req>().commdityID.GetValue());
            Assert.Equal(GameServer.Replies.Diamond - day.sinAmount.GetValue(), GameManager.UserInfoMgr.MyResources.Diamond);
            // The builder works for a day from now.
            long end = GameManager.UserInfoMgr.GetCharacterBuffByType(CharacterBuffType.CBT_BUILDING).GetValue();
            Assert.InRange(end - System.DateTimeOffset.UtcNow.ToUnixTimeSeconds(), 86390, 86400);
            long left = end - GameManager.TimeMgr.GetNowTimeBaseOnServer();
            UI_WorkerInfo_Update_Sub row = System.Array.Find(Object.FindObjectsOfType<UI_WorkerInfo_Update_Sub>(), s => s.BuffType == CharacterBuffType.CBT_BUILDING && s.gameObject.activeInHierarchy);
            Assert.True(row.HiringStatus.activeSelf);
            // The label counts down once a second: it shows now's time left, or a second more.
            Assert.Contains(row.TimeLabel.text, new[] { BuildingInfoSpot.GetTimeStringForUiInfo((int)left), BuildingInfoSpot.GetTimeStringForUiInfo((int)left + 1) });
        }
    }
}
