/*
 * Gathers one login UI's camera and four page components (login, account, register and server
 * list) behind a single MonoBehaviour, so callers talk to this object instead of to each page.
 * Nearly every method forwards its arguments unchanged to one page, so page behaviour lives in
 * those components. Button wiring always passes a target GameObject, a function name and an int
 * parameter straight through, and the getters hand back whatever text the page reports. The
 * Change_To methods set which page is shown, while Display, Disappear, Open and Close act on the
 * whole object.
 */
using UnityEngine;
public class UI_LoginSDK_Data : MonoBehaviour {
    /// <summary>
    /// These four page fields must be assigned before any method runs; none of the methods checks
    /// them for null, so a missing one throws NullReferenceException on first use.
    /// </summary>
    public UI_LoginSDK_Update_LoginPage Update_LoginPage;
    public UI_LoginSDK_Update_AccountPage Update_AccountPage;
    public UI_Login_Update_RegisterPage Update_RegisterPage;
    public UI_Login_Update_ServerPage Update_ServerPage;
    //---------------(攝影機參數)
    public Camera Cam;
    /// <summary>
    /// Unity renders cameras in increasing depth order, so a larger value draws this camera later
    /// and on top; for example, depth 5 draws over a scene camera at depth 0.
    /// </summary>
    public void SetCameraDepth(int Depth) {
        Cam.depth = Depth;
    }
    //----------------(控制頁面顯示)
    public void Change_To_LoginPage() {
        // Each Change_To method calls open_page on exactly one page and hide_page on the other
        // three. A new page therefore needs a hide call added to every Change_To method, or it
        // stays visible after switching.
        Update_LoginPage.open_page();
        Update_AccountPage.hide_page();
        Update_RegisterPage.hide_page();
        Update_ServerPage.hide_page();
    }

    public void Change_To_AccountPage() {
        Update_LoginPage.hide_page();
        Update_AccountPage.open_page();
        Update_RegisterPage.hide_page();
        Update_ServerPage.hide_page();
    }

    public void Change_To_RegisterPage() {
        Update_LoginPage.hide_page();
        Update_AccountPage.hide_page();
        Update_RegisterPage.open_page();
        Update_ServerPage.hide_page();
    }

    public void Change_To_ServerPage() {
        Update_LoginPage.hide_page();
        Update_AccountPage.hide_page();
        Update_RegisterPage.hide_page();
        Update_ServerPage.open_page();
    }
    //=-------------------------(LoginPage的相關闡述)
    public void LoginPage_SetButton_Login(GameObject fun_target, string fun_name, int fun_par) {
        // The target, function name and parameter are not checked here; what runs on click is
        // decided by the login page component.
        Update_LoginPage.SetButton_Login(fun_target, fun_name, fun_par);
    }

    public void LoginPage_SetButton_Register(GameObject fun_target, string fun_name, int fun_par) {
        Update_LoginPage.SetButton_Register(fun_target, fun_name, fun_par);
    }

    public void LoginPage_SetButton_FaceBook(GameObject fun_target, string fun_name, int fun_par) {
        Update_LoginPage.SetButton_FaceBook(fun_target, fun_name, fun_par);
    }
    public void SetButton_FaceBook_Active(bool Active) {
        Update_LoginPage.SetButton_FaceBook_Active(Active);
    }
    /// <summary>
    /// Only the login page receives this; the account page has its own SetNetInfo below, so a
    /// network change must be sent to each page that shows it.
    /// </summary>
    public void LoginPage_SetNetInfo(UI_Type_NetType type) {
        Update_LoginPage.SetNetInfo(type);
    }

    public void LoginPage_SetVersions_Label(string Version) {
        Update_LoginPage.SetVersions_Label(Version);
    }

    public void SetLastLoginLabel(bool visable, string String) {
    }
    //---------------(LoginPage的伺服器選擇部分)
    public void LoginPage_SetChoesSever_Active(bool Active) {
        Update_LoginPage.SetChoesSever_Active(Active);
    }

    public void LoginPage_SetChoesSever_Button(GameObject fun_target, string fun_name, int fun_par) {
        Update_LoginPage.SetChoesSever_Button(fun_target, fun_name, fun_par);
    }
    public void LoginPage_SetActive_GoQuickButton(bool active) {
        Update_LoginPage.SetActive_GoQuickButton(active);
    }
    public void LoginPage_SetActive_ZoneSelectComplex(bool active) {
        Update_LoginPage.SetActive_ZoneSelectComplex(active);
    }
    public void LoginPage_SetActive_LoginAccountInfo(bool active) {
        Update_LoginPage.SetActive_LoginAccountInfo(active);
    }
    public void LoginPage_SetActive_GoAccountButton(bool active) {
        Update_LoginPage.SetActive_GoAccountButton(active);
    }
    public void LoginPage_SetButton_ToChooseLogin(GameObject fun_target, string fun_name, int fun_par) {
        Update_LoginPage.SetButton_ToChooseLogin(fun_target, fun_name, fun_par);
    }
    public void LoginPage_SetButton_Return(GameObject fun_target, string fun_name, int fun_par) {
        Update_LoginPage.SetButton_Return(fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// This and Set_Page_ChooseMode change the login page's mode only; they neither open nor hide
    /// any page, so a Change_To call is still needed to switch pages.
    /// </summary>
    public void LoginPage_Set_Page_LoginMode() {
        Update_LoginPage.Set_Page_LoginMode();
    }
    public void LoginPage_Set_LastLoginLabel(string Login) {
        Update_LoginPage.Set_LastLoginLabel(Login);
    }
    public void LoginPage_Set_LastLoginAccount(string Account) {
        Update_LoginPage.Set_LastLoginAccount(Account);
    }
    public void LoginPage_Set_Page_ChooseMode() {
        Update_LoginPage.Set_Page_ChooseMode();
    }

    //--------------------------------(AccountPage的相關介面)
    public void AccountPage_SetButton_Login(GameObject fun_target, string fun_name, int fun_par) {
        Update_AccountPage.SetButton_Login(fun_target, fun_name, fun_par);
    }

    public void AccountPage_SetButton_Register(GameObject fun_target, string fun_name, int fun_par) {
        Update_AccountPage.SetButton_Register(fun_target, fun_name, fun_par);
    }

    public void AccountPage_SetButton_Back(GameObject fun_target, string fun_name, int fun_par) {
        Update_AccountPage.SetButton_Back(fun_target, fun_name, fun_par);
    }

    public void AccountPage_SetNetInfo(UI_Type_NetType type) {
        Update_AccountPage.SetNetInfo(type);
    }
    /// <summary>
    /// The account getters return the page's string as is, with no trimming or empty check here, so
    /// callers handle blank input themselves.
    /// </summary>
    public string AccountPage_Get_Player_name() {
        return Update_AccountPage.Get_Player_name();
    }

    public string AccountPage_Get_Player_Password() {
        return Update_AccountPage.Get_Player_Password();
    }

    /// <summary>
    /// The setters let callers prefill the account fields, for example with a remembered name,
    /// before the page is shown.
    /// </summary>
    public void AccountPage_Set_Player_name(string name) {
        Update_AccountPage.Set_Player_name(name);
    }
    public void AccountPage_Set_Player_Password(string password) {
        Update_AccountPage.Set_Player_Password(password);
    }

    //---------------------------(註冊頁面的狀況)
    public void RegisterPage_SetButton_Register(GameObject fun_target, string fun_name, int fun_par) {
        Update_RegisterPage.SetButton_Register(fun_target, fun_name, fun_par);
    }

    public void RegisterPage_SetButton_Back(GameObject fun_target, string fun_name, int fun_par) {
        Update_RegisterPage.SetButton_Back(fun_target, fun_name, fun_par);
    }

    public string RegisterPage_Get_Player_name() {
        return Update_RegisterPage.Get_Player_name();
    }

    public string RegisterPage_Get_Player_Password() {
        return Update_RegisterPage.Get_Player_Password();
    }

    /// <summary>
    /// The password and its repeated entry are returned separately; nothing here compares them, so
    /// the caller must check that they match before registering.
    /// </summary>
    public string RegisterPage_Get_Player_ReputPassword() {
        return Update_RegisterPage.Get_Player_ReputPassword();
    }

    public void RegisterPage_Set_Player_name(string name) {
        Update_RegisterPage.Set_Player_name(name);
    }

    public void RegisterPage_Set_Player_Password(string password) {
        Update_RegisterPage.Set_Player_Password(password);
    }

    public void RegisterPage_Set_Player_ReputPassword(string password) {
        Update_RegisterPage.Set_Player_ReputPassword(password);
    }

    //--------------------------(伺服器列表)
    public void ServerPage_SetButton_ShowSeverList(GameObject fun_target, string fun_name, int fun_par) {
        Update_ServerPage.SetButton_ShowSeverList(fun_target, fun_name, fun_par);
    }

    public void ServerPage_SetButton_Button_HideSeverList(GameObject fun_target, string fun_name, int fun_par) {
        Update_ServerPage.SetButton_Button_HideSeverList(fun_target, fun_name, fun_par);
    }

    public void ServerPage_SetButton_Back(GameObject fun_target, string fun_name, int fun_par) {
        Update_ServerPage.SetButton_Back(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// index is passed through without a range check, so a valid index depends on how many list
    /// buttons the server page holds.
    /// </summary>
    public void ServerPage_Set_ServerList_Button(int index, GameObject fun_target, string fun_name, int fun_par) {
        Update_ServerPage.Set_ServerList_Button(index, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// The labels take the same index as Set_ServerList_Button, so filling slot 2 means calling
    /// both methods with index 2: once for its callback, once for its name, area, state and new
    /// flag.
    /// </summary>
    public void ServerPage_Set_ServerList_Button_Info(
                      int index ,
                      string Server_name,
                      string Server_Area ,
                      string Server_State ,
                      bool New_Server) {
        Update_ServerPage.Set_ServerList_Button_Info(index, Server_name, Server_Area, Server_State, New_Server);
    }

    /// <summary>
    /// The first-server button is wired and labelled apart from the indexed list, so it is not
    /// filled in by the Set_ServerList calls.
    /// </summary>
    public void ServerPage_Set_FristServer_Button(GameObject fun_target, string fun_name, int fun_par) {
        Update_ServerPage.Set_FristServer_Button(fun_target, fun_name, fun_par);
    }
    public void ServerPage_Set_FristServer_Info(
           string Server_name,
           string Server_Area,
           string Server_State,
           bool New_Server) {
        Update_ServerPage.Set_FristServer_Info(Server_name, Server_Area, Server_State, New_Server);
    }
    /// <summary>
    /// Showing or hiding the whole list is done by the server page itself; these two calls add no
    /// per-index handling.
    /// </summary>
    public void ServerPage_show_all_ServerList() {
        Update_ServerPage.show_all_ServerList();
    }

    public void ServerPage_Hide_all_ServerList() {
        Update_ServerPage.Hide_all_ServerList();
    }
    //-------------(一般性質)
    // 開啟UI
    public void Display()
    {
        // Display and Open both just activate the GameObject, so either can follow Disappear.
        this.gameObject.SetActive(true);
    }
    // 關閉UI (將物件關閉)
    public void Disappear()
    {
        // Deactivation keeps the object and its page references, so Display or Open can show it
        // again with its field contents intact.
        this.gameObject.SetActive(false);
    }
    // 開啟UI
    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    // 關閉UI (摧毀物件)
    public void Close()
    {
        // Unity destroys the object at the end of the frame, after which references to it compare
        // equal to null. Display and Open cannot bring it back, so callers must drop their
        // reference or create a new one.
        Destroy(this.gameObject);
    }
}
