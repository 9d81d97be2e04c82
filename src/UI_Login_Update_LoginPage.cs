using UnityEngine;

/// <summary>
/// Account login page of the developer login screen: the account form and the trial button.
/// </summary>
public class UI_Login_Update_LoginPage : UI_Login_Update_AccountForm
{
    public UIButtonMessage_Plus Button_Trial;

    public void SetButton_Trial(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_Trial, fun_target, fun_name, fun_par);
    }
}
