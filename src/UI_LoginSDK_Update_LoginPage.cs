/*
 * The page object is shown or hidden as a whole with open_page and hide_page. Set_Page_LoginMode
 * and Set_Page_ChooseMode switch between the two child groups so that only one of them is active.
 * Each SetButton method passes its button, target, function name and int parameter to
 * Login_Manager.SetButtonFunction, and the SetActive methods toggle single parts such as the
 * server choice and the account buttons. The network line reuses the static text mapping of
 * UI_Login_Update_AccountForm.
 */
using UnityEngine;

/// <summary>
/// Login page of the login screen. In login mode it shows the login button with the last account
/// and the server choice; in choose mode it shows the ways to log in (quick, account, Facebook).
/// </summary>
public class UI_LoginSDK_Update_LoginPage : MonoBehaviour
{
    /// <summary>
    /// Root of the page, so hiding it hides both modes whatever their own state.
    /// </summary>
    public GameObject page;
    public GameObject LoginMode;
    public GameObject ChooseMode;

    public UIButtonMessage_Plus Button_Login;
    public UIButtonMessage_Plus Button_Register;
    public UIButtonMessage_Plus Button_FaceBook;
    public UIButtonMessage_Plus Button_ToChooseLogin;
    public UIButtonMessage_Plus Button_Return;
    public UIButtonMessage_Plus Button_ChoesSever;

    public GameObject ChoesSever;
    public GameObject GoQuickButton;
    public GameObject GoAccountButton;
    public GameObject ZoneSelectComplex;
    public GameObject LoginAccountInfo;

    public UILabel Net_Info;
    public UILabel Versions_Label;
    public UILabel LastLoginLabel;
    public UILabel LastLoginAccount;

    public void open_page()
    {
        page.SetActive(true);
    }

    public void hide_page()
    {
        page.SetActive(false);
    }

    /// <summary>
    /// Both objects are set on every call, so the two modes never show together.
    /// </summary>
    public void Set_Page_LoginMode()
    {
        LoginMode.SetActive(true);
        ChooseMode.SetActive(false);
    }

    public void Set_Page_ChooseMode()
    {
        LoginMode.SetActive(false);
        ChooseMode.SetActive(true);
    }

    public void SetButton_Login(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_Login, fun_target, fun_name, fun_par);
    }

    public void SetButton_Register(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_Register, fun_target, fun_name, fun_par);
    }

    public void SetButton_FaceBook(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_FaceBook, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// Shows or hides the Facebook button without changing what it is bound to.
    /// </summary>
    public void SetButton_FaceBook_Active(bool Active)
    {
        Button_FaceBook.gameObject.SetActive(Active);
    }

    public void SetButton_ToChooseLogin(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_ToChooseLogin, fun_target, fun_name, fun_par);
    }

    public void SetButton_Return(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_Return, fun_target, fun_name, fun_par);
    }

    public void SetChoesSever_Active(bool Active)
    {
        ChoesSever.SetActive(Active);
    }

    public void SetChoesSever_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        Login_Manager.SetButtonFunction(Button_ChoesSever, fun_target, fun_name, fun_par);
    }

    public void SetActive_GoQuickButton(bool active)
    {
        GoQuickButton.SetActive(active);
    }

    public void SetActive_ZoneSelectComplex(bool active)
    {
        ZoneSelectComplex.SetActive(active);
    }

    public void SetActive_LoginAccountInfo(bool active)
    {
        LoginAccountInfo.SetActive(active);
    }

    public void SetActive_GoAccountButton(bool active)
    {
        GoAccountButton.SetActive(active);
    }

    public void SetNetInfo(UI_Type_NetType type)
    {
        // Uses the account form's static mapping, so a type other than None, threeG or Wifi leaves
        // the label unchanged.
        UI_Login_Update_AccountForm.SetNetInfo(Net_Info, type);
    }

    public void SetVersions_Label(string Version)
    {
        Versions_Label.text = Version;
    }

    /// <summary>
    /// Both last-login labels take the string exactly as given.
    /// </summary>
    public void Set_LastLoginLabel(string Login)
    {
        LastLoginLabel.text = Login;
    }

    public void Set_LastLoginAccount(string Account)
    {
        LastLoginAccount.text = Account;
    }
}
