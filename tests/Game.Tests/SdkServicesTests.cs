/*
 * Checks the services the sign-in SDK adds to the chat and settings screens. The first test opens
 * the chat from the HUD and reads the address each link button asks the game to open. The second
 * turns on the member centre and logout options through environment variables, switches account
 * and follows the new login until it selects the existing character and is back in the homeland.
 * Both tests return to the base homeland UI in finally, and the second also clears the variables.
 */
using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The sign-in SDK's services as the screens offer them: the chat's forum and fan page, the
    /// settings' member centre and switch of account (the next login finds the character).
    /// </summary>
    [Collection(LiveGame.Name)]
    public class SdkServicesTests
    {
        private readonly LiveGame mGame;

        public SdkServicesTests(LiveGame game)
        {
            mGame = game;
        }

        [Fact]
        public void TheChatsForumAndFanPageOpenTheAddressesTheConfigNames()
        {
            try
            {
                HomelandUIMnger.ShowHomelandBaseUI();
                mGame.RunFrames(1);
                Assert.True(mGame.Click("ShowChatUI"));
                mGame.RunFrames(2);
                UI_Chat_Update chat = Player.Screen<UI_Chat_Data>(UI_Manager.UI_ObjectType.ResObject_Chat).chatUpdate;

                Player.Click(mGame, chat.ForumButton);
                // openedURL holds the last address the game asked to open, so each button is
                // checked right after its click; both paths hang off the config server's address.
                Assert.Equal(mGame.Server.ConfigAddress + "/forum", Application.openedURL);
                Player.Click(mGame, chat.FangpageButton);
                Assert.Equal(mGame.Server.ConfigAddress + "/fanpage", Application.openedURL);
            }
            finally
            {
                HomelandUIMnger.ShowHomelandBaseUI();
            }
        }

        [Fact]
        public void AnAccountWithTheseServicesSwitchesAndTheNextLoginSelectsItsCharacter()
        {
            // Both variables are set before the settings open, since the screen is asserted to
            // show both buttons with them on.
            Environment.SetEnvironmentVariable("GAME_SDK_MEMBER_CENTER", "1");
            Environment.SetEnvironmentVariable("GAME_SDK_LOGOUT", "1");
            try
            {
                HomelandUIMnger.ShowHomelandBaseUI();
                mGame.RunFrames(1);
                Assert.True(mGame.Click("ShowSettingTypeUI"));
                mGame.RunFrames(2);
                UI_Settings_Update_Setting settings = Player.Screen<UI_Settings_Data>(UI_Manager.UI_ObjectType.ResObject_Settings).Update_Setting;
                Assert.True(settings.Button_UserCenter.gameObject.activeSelf);
                Assert.True(settings.SwitchAccount_Button.gameObject.activeSelf);

                Player.Click(mGame, settings.SwitchAccount_Button);
                UI_ConfirmWnd_Update confirm = Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd).WndUpdate;
                // Cleared before confirming, so the create and select requests checked below can
                // only come from the new login.
                mGame.Received.Clear();
                Player.Click(mGame, confirm.YNWndYesBtn);

                // The SDK logs out, the game starts over at the login, the zone is picked again,
                // and the game comes back in with the character the first login created.
                Assert.True(mGame.RunUntil(() => mGame.Request<P_CM_SelectChar_Req>() != null, 3000));
                // No character is created again; the select request carries the character ID the
                // server's replies hold.
                Assert.Null(mGame.Request<P_CM_CreateChar_Req>());
                Assert.Equal(GameServer.Replies.CharID, mGame.Request<P_CM_SelectChar_Req>().charID.GetValue());
                Assert.True(mGame.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                    && GameHomeland.gCtl != null && GameHomeland.gCtl.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_Castle) != null, 3000));
            }
            finally
            {
                // Cleared so that later tests open the settings without these options.
                Environment.SetEnvironmentVariable("GAME_SDK_MEMBER_CENTER", null);
                Environment.SetEnvironmentVariable("GAME_SDK_LOGOUT", null);
                Player.Leave(mGame);
            }
        }
    }
}
