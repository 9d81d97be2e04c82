using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// What the config server names for the start-up: the notices, the web pages.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class StartUpTests
    {
        private readonly LiveGame mGame;

        public StartUpTests(LiveGame game)
        {
            mGame = game;
        }

        [Fact]
        public void TheGameNoticeTheConfigNamesIsShownInTheHomelandAndClosed()
        {
            // Shown once a run: as a new run has it, then into the homeland.
            typeof(Announcement).GetField("innerHasShown", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Assert.True(mGame.EnterHomeland());
            UI_Notice_Data notice = Object.FindObjectOfType<UI_Notice_Data>();
            Assert.NotNull(notice);
            Assert.Equal("News", notice.Label_Title.text);
            Assert.Equal("A mail waits in each box.", notice.Label_Info.text);
            Assert.True(notice.TextNotice.activeSelf);

            Player.Click(mGame, notice.Button_Close);
            Assert.False(notice.gameObject.activeSelf);
        }
    }
}
