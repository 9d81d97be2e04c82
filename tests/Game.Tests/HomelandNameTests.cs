using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The player's name and icon, from the homeland's player-name button: a random name chosen
    /// and saved (with the quest that lets the player name the lord), a forbidden one refused, and
    /// the icon of a finished achievement shown.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class HomelandNameTests : System.IDisposable
    {
        // The stand-in's player has the main quest "a name for the lord" (its goal: choose a name),
        // which lets the name be changed, and a finished achievement of three stars whose icon the
        // player may show.
        private const ushort IconAchievement = GameServer.World.IconAchievement;

        private readonly LiveGame game;

        public HomelandNameTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.ResetHomeland();
        }

        private UI_InputPlayerName_Update OpenNameScreen()
        {
            Assert.True(game.Click("ShowAchieveTypeUI"));
            game.RunFrames(2);
            return Object.FindObjectOfType<UI_InputPlayerName_Update>();
        }

        [Fact]
        public void ARandomNameChosenWithTheDiceBecomesThePlayersName()
        {
            UI_InputPlayerName_Update screen = OpenNameScreen();
            Assert.True(screen.InputBox.activeSelf);

            Assert.True(game.Click("SelectDice"));
            game.RunFrames(2);
            string name = screen.Input_Name.value;
            Assert.False(string.IsNullOrEmpty(name));
            game.Received.Clear();
            Assert.True(game.Click("ChangeName"));
            game.RunFrames(4);

            Assert.Equal(name, game.Request<P_CZ_ModifyCharNickName_Req>().nickName.GetValue());
            Assert.Equal(name, GameManager.UserInfoMgr.MyNickName);
            Assert.Equal(name, Player.Homeland.PlayerName_label.text);
        }

        [Fact]
        public void AForbiddenNameIsRefusedBeforeAnyRequest()
        {
            UI_InputPlayerName_Update screen = OpenNameScreen();
            screen.Input_Name.value = "badword";
            game.RunFrames(1);
            game.Received.Clear();

            Assert.True(game.Click("ChangeName"));
            game.RunFrames(2);

            Assert.Null(game.Request<P_CZ_ModifyCharNickName_Req>());
            Assert.Equal(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(233).content.GetValue(), game.ErrorMessage());
        }

        [Fact]
        public void TheIconOfAFinishedAchievementBecomesThePlayersIcon()
        {
            OpenNameScreen();
            Assert.True(game.Click("ChangeIcon"));
            game.RunFrames(2);
            game.Received.Clear();

            AchievementController.FinAchievement icon = System.Linq.Enumerable.First(AchievementController.GetInstance().GetFinishedAchievements(false), a => a.id == IconAchievement);
            Assert.True(game.Click("OnClickAchieveBar", icon));
            game.RunFrames(3);

            Assert.Equal((uint)IconAchievement, game.Request<P_CZ_SetCharAchievementIcon_Req>().achievementID.GetValue());
            Assert.Equal(3001, GameManager.UserInfoMgr.AchievementIconId);
        }
    }
}
