using UnityEngine;

/// <summary>
/// The account form of the login screens' account pages: account name and password, the login and
/// register buttons, and the network line.
/// </summary>
public class UI_Login_Update_AccountForm : MonoBehaviour
{
    public GameObject page;
    public UIButtonMessage_Plus Button_Login;
    public UIButtonMessage_Plus Button_Register;
    public UIInput Input_Name;
    public UIInput Input_Password;
    public UILabel Net_Info;

    public void open_page()
    {
        page.SetActive(true);
    }

    public void hide_page()
    {
        page.SetActive(false);
    }

    public void SetButton_Login(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_Login, fun_target, fun_name, fun_par);
    }

    public void SetButton_Register(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_Register, fun_target, fun_name, fun_par);
    }

    public void SetNetInfo(UI_Type_NetType type)
    {
        UI_Login_Update_AccountForm.SetNetInfo(Net_Info, type);
    }

    /// <summary>
    /// The same texts as the upgrade page: string 7 without network, string 4 followed by 6 on a
    /// mobile network or 5 on wifi.
    /// </summary>
    public static void SetNetInfo(UILabel label, UI_Type_NetType type)
    {
        switch (type)
        {
            case UI_Type_NetType.None:
                label.text = Login_Manager.getInstance().Get_String(7);
                break;
            case UI_Type_NetType.threeG:
                label.text = Login_Manager.getInstance().Get_String(4) + Login_Manager.getInstance().Get_String(6);
                break;
            case UI_Type_NetType.Wifi:
                label.text = Login_Manager.getInstance().Get_String(4) + Login_Manager.getInstance().Get_String(5);
                break;
        }
    }

    public string Get_Player_name()
    {
        return Input_Name.value;
    }

    public string Get_Player_Password()
    {
        return Input_Password.value;
    }

    public void Set_Player_name(string name)
    {
        Input_Name.value = name;
    }

    public void Set_Player_Password(string password)
    {
        Input_Password.value = password;
    }
}
