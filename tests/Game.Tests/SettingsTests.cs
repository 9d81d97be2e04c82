/*
 * Opens the settings screen from the HUD's settings button and checks that its controls change the
 * game's music volume, camera follow flag and diamonds. The constructor brings back the base
 * homeland UI and empties the received requests; Dispose returns with the server's starting
 * resources. The first test restores the volume and camera flag in finally, so later tests see the
 * values they started with.
 */
using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The settings screen of the HUD's settings button: the volumes, the camera options, the gift
    /// code.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class SettingsTests : IDisposable
    {
        private readonly LiveGame mGame;

        public SettingsTests(LiveGame game)
        {
            mGame = game;
            HomelandUIMnger.ShowHomelandBaseUI();
            game.RunFrames(1);
            game.Received.Clear();
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        private UI_Settings_Update_Setting OpenSettings()
        {
            Assert.True(mGame.Click("ShowSettingTypeUI"));
            mGame.RunFrames(2);
            UI_Settings_Data settings = Player.Screen<UI_Settings_Data>(UI_Manager.UI_ObjectType.ResObject_Settings);
            Assert.True(settings.gameObject.activeSelf);
            return settings.Update_Setting;
        }

        private UILabel Hint
        {
            // Unlike Player.Warning, this hint label is read as it stands and not emptied first.
            get { return GameManager._GMgr.UI_ScreenMessage.GetComponent<UI_ScreenMessage_Data>().Component_Update.Label_Hint; }
        }

        [Fact]
        public void TheVolumesAndTheCameraFollowAreSetAndKeptOnClosing()
        {
            float music = AudioManager.GetBGMVolume();
            UI_Settings_Update_Setting settings = OpenSettings();
            Assert.Equal(music, settings.Music_Bar.value);
            Assert.Equal(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 4157), settings.CameraPosition_Label.text);
            Assert.EndsWith(GameManager.UserInfoMgr.usernameStr + "[-]", settings.PlayName_Label.text);

            try
            {
                settings.Music_Bar.value = 0f;
                Assert.Equal(0f, AudioManager.GetBGMVolume());
                // A volume of zero also shows the muted icon.
                Assert.True(settings.Music_icon_ban.activeSelf);

                // The camera follow button sets the flag it shows, then is bound to the other value.
                bool follow = settings.CameraFollow_Bak_On.activeSelf;
                Player.Click(mGame, settings.CameraFollow_Button);
                Assert.Equal(!follow, settings.CameraFollow_Bak_On.activeSelf);
                Assert.Equal("SetFlagFocusSlot", settings.CameraFollow_Button.functionName);

                Player.Click(mGame, settings.Button_Close);
                // The choice is stored when the screen closes: starting with follow on, the click
                // turns it off and 0 is stored; starting off gives 1.
                Assert.Equal(follow ? 0 : 1, PlayerPrefs.GetInt("FocusSlot"));
            }
            finally
            {
                AudioManager.SetBGMVolume(music);
                // Passes the opposite of the stored flag, so with follow on at the start the
                // stored 0 leads to 1 here.
                GameHomeland.gCtl.SetFlagFocusSlot(PlayerPrefs.GetInt("FocusSlot") == 1 ? 0 : 1);
            }
        }

        [Fact]
        public void AGiftCodeIsRedeemedOnceWithItsReward()
        {
            uint diamonds = GameManager.UserInfoMgr.MyResources.Diamond;
            UI_Settings_Update_Setting settings = OpenSettings();
            Player.Click(mGame, settings.GiftCodeButton);
            Assert.True(settings.GiftCodeUI.activeSelf);
            settings.CodeInput.value = "SETTINGS1";
            Player.Click(mGame, settings.ButtonReceive);
            Assert.Equal("SETTINGS1", mGame.Request<P_CM_ExchangeRewardCoding_Req>().rewardCode.GetValue());
            Assert.Equal("Gift code redeemed", Hint.text);
            // The reward is checked as a difference from the diamonds read before opening, so the
            // test holds whatever the balance was.
            Assert.Equal(diamonds + GameServer.World.GiftCodeDiamonds, GameManager.UserInfoMgr.MyResources.Diamond);

            // The same code again: the server refuses it as claimed, and gives nothing.
            Player.Click(mGame, settings.GiftCodeButton);
            Player.Click(mGame, settings.ButtonReceive);
            // The second redeem is refused by the server and shown on the error line, and the
            // balance stays at the amount after the one reward.
            Assert.Equal("This gift was already claimed", mGame.ErrorMessage());
            Assert.Equal(diamonds + GameServer.World.GiftCodeDiamonds, GameManager.UserInfoMgr.MyResources.Diamond);
        }
    }
}
