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
            game.RunFrames(4);

            Assert.Equal(day.commodityId.GetValue(), game.Request<P_CZ_BuyCommdity_Req>().commdityID.GetValue());
            Assert.Equal(GameServer.Replies.Diamond - day.sinAmount.GetValue(), GameManager.UserInfoMgr.MyResources.Diamond);
            long left = GameManager.UserInfoMgr.GetCharacterBuffByType(CharacterBuffType.CBT_BUILDING).GetValue() - GameManager.TimeMgr.GetNowTimeBaseOnServer();
            Assert.InRange(left, 86390, 86410);
            UI_WorkerInfo_Update_Sub row = System.Array.Find(Object.FindObjectsOfType<UI_WorkerInfo_Update_Sub>(), s => s.BuffType == CharacterBuffType.CBT_BUILDING && s.gameObject.activeInHierarchy);
            Assert.True(row.HiringStatus.activeSelf);
            Assert.Equal(BuildingInfoSpot.GetTimeStringForUiInfo((int)left), row.TimeLabel.text);
        }
    }
}
