using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A new account registered from the login screen's register button (a mistake refused first),
    /// then the login again.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class RegistrationTests
    {
        private readonly LiveGame mGame;

        public RegistrationTests(LiveGame game)
        {
            mGame = game;
        }

        [Fact]
        public void TheRegisterPageSendsTheNewAccountAndGoesBackToTheLogin()
        {
            try
            {
                // The game starts again at the login.
                Application.LoadLevel(0);
                UIButtonMessage_Plus register = null;
                Assert.True(mGame.RunUntil(() => (register = mGame.Button("ChangePage_Register")) != null, 600));
                // The player is quicker than the sign-in SDK, which logs in on its own: within the
                // frame the register page opens, is filled and sent.
                register.gameObject.SendMessage("OnClick");
                UI_LoginSDK_Data login = UnityEngine.Object.FindObjectOfType<UI_LoginSDK_Data>();
                Assert.True(login.Update_RegisterPage.page.activeSelf);

                login.Update_RegisterPage.Input_Name.value = "newplayer";
                login.Update_RegisterPage.Input_ReputPassword.value = "secret123";
                mGame.Received.Clear();
                // The password left empty: refused on the client, with its hint on the screen.
                login.Update_RegisterPage.Button_Register.gameObject.SendMessage("OnClick");
                mGame.RunFrames(1);
                Assert.Equal("The two passwords are not the same.", mGame.ErrorMessage());
                Assert.Null(mGame.Request<P_CL_RegistMember_Req>());

                login.Update_RegisterPage.Input_Password.value = "secret123";
                login.Update_RegisterPage.Button_Register.gameObject.SendMessage("OnClick");
                Assert.True(mGame.RunUntil(() => mGame.Request<P_CL_RegistMember_Req>() != null, 300));
                Assert.Equal("newplayer", mGame.Request<P_CL_RegistMember_Req>().username.GetValue());

                // Registered, the login page is back and the sign-in runs again.
                Assert.True(mGame.RunUntil(() => login.Update_LoginPage.page.activeSelf, 300));
            }
            finally
            {
                Assert.True(mGame.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                    && GameHomeland.gCtl != null && GameHomeland.gCtl.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_Castle) != null, 3000));
            }
        }
    }
}
