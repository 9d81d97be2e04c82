using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The developers' scene (GameMain): its GUI buttons clicked with the mouse, the GM requests
    /// answered.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class GmSceneTests
    {
        private readonly LiveGame mGame;

        public GmSceneTests(LiveGame game)
        {
            mGame = game;
        }

        /// <summary>
        /// The mouse on a point of the screen's GUI space (y down from the top), typing text, then
        /// a click there: pressed in one frame, released in the next.
        /// </summary>
        private void ClickAt(float x, float y, string typed = null)
        {
            Vector3 mouse = new Vector3(x, Screen.height - y, 0);
            EngineHost.SetInput(mouse, null, null, typed);
            mGame.RunFrames(1);
            EngineHost.SetInput(mouse, new[] { KeyCode.Mouse0 }, null, null);
            mGame.RunFrames(1);
            EngineHost.SetInput(mouse, null, null, null);
            mGame.RunFrames(3);
        }

        [Fact]
        public void TheGetHeroAndGetItemButtonsAskForWhatTheFieldNames()
        {
            try
            {
                Application.LoadLevel("GameMain");
                Assert.True(mGame.RunUntil(() => Object.FindObjectOfType<GameMain>() != null, 100));
                mGame.Received.Clear();

                // The id field (x from the screen's width less 70, y 50) takes hero 2041.
                ClickAt(Screen.width - 40, 60, "\b2041");
                ClickAt(Screen.width - 50, 115);
                Assert.Equal(2041, mGame.Request<P_CZ_CreateHero_Req>().heroTypeIndex.GetValue());
                Assert.Equal(2041, GameManager.UserInfoMgr.newHeroIndex);

                ClickAt(Screen.width - 50, 150);
                Assert.Equal(2041, mGame.Request<P_CZ_GMCreateItem_Req>().itemIndex.GetValue());
                Assert.Equal(1, mGame.Request<P_CZ_GMCreateItem_Req>().itemNum.GetValue());

                // Off the buttons, a click asks for nothing.
                mGame.Received.Clear();
                ClickAt(100, 100);
                Assert.Empty(mGame.Received);
            }
            finally
            {
                EngineHost.SetInput(Vector3.zero, null, null, null);
                Assert.True(mGame.EnterHomeland());
            }
        }
    }
}
