/*
 * Drives the gift inbox through its screen. The constructor resets the player's resources and the
 * server's replies, asks for the presents again and clears Received, so each test opens the inbox
 * on the same three presents and finds only the requests its own clicks send. Opening the inbox
 * sends the removal of the oldest present, a row's button or Take All sends P_CZ_TakePresent_Req,
 * and the tests then read the gold, the diamonds, the row buttons and the count label.
 */
using System;
using System.Linq;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The gift inbox over the stand-in's presents: main quest 1's reward (500 gold), a present of
    /// the game (100 diamonds), and the same present sent 40 days ago.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class GiftTests : IDisposable
    {
        private readonly LiveGame mGame;

        public GiftTests(LiveGame game)
        {
            mGame = game;
            // The tests' sums start from these figures: gold in Res1 is 5000, so the 500-gold
            // quest reward reads 5500, and the diamonds reach 600 only with one 100-diamond
            // present added to 500.
            Player.SetResources(game, 500, 5000, 3000);
            // A new player's inbox, asked for again as the loading screen asks.
            GameServer.Replies.Reset();
            UserInfoManager.LoadPresentRequest();
            game.RunFrames(3);
            // Three frames let the present list arrive before Received is cleared, so the
            // constructor's own request never counts in a test.
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        private UI_Gift_Data Open()
        {
            Player.Click(mGame, Player.Homeland.Gift_button);
            return Player.Screen<UI_Gift_Data>(UI_Manager.UI_ObjectType.ResObject_Gift);
        }

        private static UI_Gift_List_Sub Row(UI_Gift_Data screen, int index)
        {
            // Rows are the grid's children in order, so index 0 is the first row laid out, which
            // the tests find to be the quest reward.
            return screen.Update.Grid_Gift.transform.GetChild(index).GetComponent<UI_Gift_List_Sub>();
        }

        [Fact]
        public void AGiftIsTakenIntoTheResourcesAndAnExpiredOneRemoved()
        {
            // The id is read before Open, which removes that present from the holder.
            uint expired = UserInfoManager.PresentDataHolder.OrderBy(p => p.sendTime).First().presentId;
            UI_Gift_Data screen = Open();
            // The present past its 30 days is removed as the inbox opens.
            Assert.Equal(expired, mGame.Request<P_CZ_RemovePresent_Req>().id.GetValue());
            Assert.Equal(2, UserInfoManager.PresentDataHolder.Count);
            Assert.Equal("2/100", screen.Update.Label_Title.text);
            UI_Gift_List_Sub quest = Row(screen, 0);
            Assert.Equal("The reward of A stronger castle", quest.Label_info.text);

            Player.Click(mGame, quest.botton);
            // One id only: a row's button takes just its own present.
            Assert.Single(mGame.Request<P_CZ_TakePresent_Req>().vecPresentID);
            Assert.Equal(5500u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.False(quest.botton.gameObject.activeSelf);
            Assert.Equal("1/100", screen.Update.Label_Title.text);
        }

        [Fact]
        public void TakeAllTakesEveryGiftLeft()
        {
            UI_Gift_Data screen = Open();
            Player.Click(mGame, screen.Update.Button_TakeAll);

            // The two presents left after the expired one's removal go out in one request.
            Assert.Equal(2, mGame.Request<P_CZ_TakePresent_Req>().vecPresentID.Count);
            Assert.Equal(5500u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(600u, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Equal("0/100", screen.Update.Label_Title.text);

            // Nothing left: refused with a warning, and nothing is asked for.
            mGame.Received.Clear();
            Player.Click(mGame, screen.Update.Button_TakeAll);
            Assert.Null(mGame.Request<P_CZ_TakePresent_Req>());
            Assert.Equal(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo((int)HomelandMsgEnum.AllGiftHaveBeenToken).content.GetValue(), mGame.ErrorMessage());
        }

        [Fact]
        public void AGiftTheServerRefusesStaysInTheInbox()
        {
            UI_Gift_Data screen = Open();
            P_ZC_TakePresent_Ack refused = new P_ZC_TakePresent_Ack();
            refused.code.SetValue(1);
            // An ack in Answers under the request's proto id is sent in place of the server's
            // usual reply. It is removed right after the click, so later requests get the normal
            // answer.
            mGame.Server.Answers[P_CZ_TakePresent_Req.PROTO_ID] = refused;
            Player.Click(mGame, Row(screen, 0).botton);
            mGame.Server.Answers.Remove(P_CZ_TakePresent_Req.PROTO_ID);

            // Res1 stays at 5000 and the row keeps its button: the client gives nothing before an
            // accepting reply.
            Assert.Equal(5000u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.True(Row(screen, 0).botton.gameObject.activeSelf);
            Assert.Equal("2/100", screen.Update.Label_Title.text);
        }
    }
}
