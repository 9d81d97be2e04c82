/*
 * The page root is shown and hidden as a whole, and the two buttons are bound through
 * Login_Manager.SetButtonFunction. The Get and Set methods read or write the UIInput values
 * directly. Nothing here compares the two passwords; callers read both entries and decide.
 */
using UnityEngine;

/// <summary>
/// Registration page of the login screens: account name, password and the password typed again,
/// with the register and back buttons.
/// </summary>
public class UI_Login_Update_RegisterPage : MonoBehaviour
{
    public GameObject page;
    public UIButtonMessage_Plus Button_Register;
    public UIButtonMessage_Plus Button_Back;
    public UIInput Input_Name;
    public UIInput Input_Password;
    public UIInput Input_ReputPassword;

    public void open_page()
    {
        page.SetActive(true);
    }

    public void hide_page()
    {
        page.SetActive(false);
    }

    public void SetButton_Register(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_Register, fun_target, fun_name, fun_par);
    }

    public void SetButton_Back(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_Back, fun_target, fun_name, fun_par);
    }

    public string Get_Player_name()
    {
        return Input_Name.value;
    }

    public string Get_Player_Password()
    {
        return Input_Password.value;
    }

    public string Get_Player_ReputPassword()
    {
        return Input_ReputPassword.value;
    }

    /// <summary>
    /// The setters overwrite the input text, so passing an empty string clears a field.
    /// </summary>
    public void Set_Player_name(string name)
    {
        Input_Name.value = name;
    }

    public void Set_Player_Password(string password)
    {
        Input_Password.value = password;
    }

    public void Set_Player_ReputPassword(string password)
    {
        Input_ReputPassword.value = password;
    }
}
