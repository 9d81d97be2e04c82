using UnityEngine;

/// <summary>
/// Account page of the login screen: the account form and the back button.
/// </summary>
public class UI_LoginSDK_Update_AccountPage : UI_Login_Update_AccountForm
{
    public UIButtonMessage_Plus Button_Back;

    public void SetButton_Back(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_Back, fun_target, fun_name, fun_par);
    }
}
