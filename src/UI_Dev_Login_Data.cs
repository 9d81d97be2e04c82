/*
 * Fronts a login flow made of five page components (login, register, server selection, maintenance
 * and upgrade) plus a camera, all assigned on this component's fields. The Change_To_ methods
 * switch between the pages by opening one and hiding the rest. The block of forwarding methods
 * lets outside scripts, per the section comment Lua, set button targets and read or write page
 * text without holding references to the individual pages. Display, Disappear, Open and Close act
 * on the whole GameObject. Every method dereferences a field, so each page and the camera must be
 * assigned before any call.
 */
using UnityEngine;

public class UI_Dev_Login_Data : MonoBehaviour
{
    //登陆页
    public UI_Login_Update_LoginPage Update_LoginPage;

    //注册页
    public UI_Login_Update_RegisterPage Update_RegisterPage;

    //服务器选择页
    public UI_Login_Update_ServerPage Update_ServerPage;

    //维护页
    public UI_Login_Update_MaintainPage Update_MaintainPage;

    //更新页
    public UI_Login_Update_UpgradePage Update_UpgradePage;

    //摄像机
    public Camera Cam;

    /// <summary>
    /// Writes straight to Unity's Camera.depth, so a higher value makes this UI's camera render
    /// after lower-depth cameras. For example, 5 draws over a scene camera at 0.
    /// </summary>
    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }

    //显示登陆页面
    public void Change_To_LoginPage()
    {
        // Each Change_To_ method calls open_page on exactly one page and hide_page on the other
        // four. Adding a sixth page therefore means adding a hide_page call to every one of these
        // methods, or it will stay visible.
        Update_LoginPage.open_page();

        Update_RegisterPage.hide_page();
        Update_ServerPage.hide_page();
        Update_MaintainPage.hide_page();
        Update_UpgradePage.hide_page();
    }
    //显示注册页面
    public void Change_To_RegisterPage()
    {
        Update_LoginPage.hide_page();

        Update_RegisterPage.open_page();

        Update_ServerPage.hide_page();
        Update_MaintainPage.hide_page();
        Update_UpgradePage.hide_page();
    }
    //显示服务器选择页面
    public void Change_To_ServerPage()
    {
        Update_LoginPage.hide_page();
        Update_RegisterPage.hide_page();

        Update_ServerPage.open_page();

        Update_MaintainPage.hide_page();
        Update_UpgradePage.hide_page();
    }
    //显示维护页面
    public void Change_To_MaintainPage()
    {
        Update_LoginPage.hide_page();
        Update_RegisterPage.hide_page();
        Update_ServerPage.hide_page();

        Update_MaintainPage.open_page();

        Update_UpgradePage.hide_page();
    }
    //显示更新页面
    public void Change_To_UpgradePage()
    {
        Update_LoginPage.hide_page();
        Update_RegisterPage.hide_page();
        Update_ServerPage.hide_page();
        Update_MaintainPage.hide_page();

        Update_UpgradePage.open_page();
    }
    //==========================       用于 Lua 中的函数 Begin
    //登陆页
    public void LoginPage_SetButton_Login( GameObject fun_target, string fun_name, int fun_par) 
    {
        // The button setters pass fun_target, fun_name and fun_par through to the page unchanged.
        // What happens on click is decided by the page class, not here.
        Update_LoginPage.SetButton_Login( fun_target,  fun_name,  fun_par);
    }
    public void LoginPage_SetButton_Register( GameObject fun_target, string fun_name, int fun_par) 
    {
        Update_LoginPage.SetButton_Register(  fun_target,  fun_name,  fun_par);
    }

    public void LoginPage_SetButton_Trial(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_LoginPage.SetButton_Trial(fun_target, fun_name, fun_par);
    }

    //设置登陆 界面的显示服务器信息
    public void LoginPage_SetNetInfo(UI_Type_NetType type) 
    {
        // One call sets the network type on two pages, the login page and the upgrade page. That
        // keeps them in step without the caller knowing the upgrade page also shows it.
        Update_LoginPage.SetNetInfo(type);
        Update_UpgradePage.SetNetInfo(type);
    }
    public string LoginPage_Get_Player_name() 
    {
      // These getters return whatever the page holds at the moment of the call. Nothing is cached
      // here, so reading after a Set_ call reflects the page's own handling of that value.
      return  Update_LoginPage.Get_Player_name();
    }
    public string LoginPage_Get_Player_Password() {
        return Update_LoginPage.Get_Player_Password();
    }
    public void LoginPage_Set_Player_name(string name) 
    {
        Update_LoginPage.Set_Player_name(name);
    }
    public void LoginPage_Set_Player_Password(string password)
    {
        Update_LoginPage.Set_Player_Password(password);
    }



    //注册页

    public void RegisterPage_SetButton_Register(GameObject fun_target, string fun_name, int fun_par) 
    {
        // The register page forwarders mirror the login ones, but with an extra repeat-password
        // field. Comparing the password against its repeat is left to the caller.
        Update_RegisterPage.SetButton_Register( fun_target,  fun_name,  fun_par);
    }
    public void RegisterPage_SetButton_Back(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_RegisterPage.SetButton_Back(fun_target, fun_name, fun_par);
    }
    public string RegisterPage_Get_Player_name()
    {
        return Update_RegisterPage.Get_Player_name();
    }
    public string RegisterPage_Get_Player_Password()
    {
        return Update_RegisterPage.Get_Player_Password();
    }
    public string RegisterPage_Get_Player_ReputPassword()
    {
        return Update_RegisterPage.Get_Player_ReputPassword();
    }
    public void RegisterPage_Set_Player_name(string name)
    {
        Update_RegisterPage.Set_Player_name(name);
    }
    public void RegisterPage_Set_Player_Password(string password)
    {
        Update_RegisterPage.Set_Player_Password(password);
    }
    public void RegisterPage_Set_Player_ReputPassword(string password)
    {
        Update_RegisterPage.Set_Player_ReputPassword(password);
    }


    //服务器选择页
    //点击显示按钮
    public void ServerPage_SetButton_ShowSeverList(GameObject fun_target, string fun_name, int fun_par)
    {
        // The show and hide buttons are wired separately. Each takes its own target, name and
        // parameter.
        Update_ServerPage.SetButton_ShowSeverList(fun_target, fun_name, fun_par);
    }
    //点击隐藏按钮
    public void ServerPage_SetButton_Button_HideSeverList( GameObject fun_target, string fun_name, int fun_par)
    {
        Update_ServerPage.SetButton_Button_HideSeverList(  fun_target,  fun_name,  fun_par);
    }


    public void ServerPage_SetButton_Back(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_ServerPage.SetButton_Back(fun_target, fun_name, fun_par);
    }
    //设置列表中的Button
    public void ServerPage_Set_ServerList_Button(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        // The index picks an entry in the page's server list. Its valid range is set by the page
        // class, not checked here.
        Update_ServerPage.Set_ServerList_Button( index,  fun_target,  fun_name,  fun_par);
    }
    //设置服务器列表中UI的相关数据
    public void ServerPage_Set_ServerList_Button_Info(int index, string Server_name, string Server_Area, string Server_State, bool New_Server) 
    {
        // The server name, area, state text and new-server flag are passed through as given, so
        // formatting them happens before this call.
        Update_ServerPage.Set_ServerList_Button_Info( index,  Server_name,  Server_Area,  Server_State,  New_Server);
    }
    //设置第一界面UI
    public void ServerPage_Set_FristServer_Button(GameObject fun_target, string fun_name, int fun_par) 
    {
        // The first-server slot has its own button and info setters, taking no index, separate
        // from the indexed list entries.
        Update_ServerPage.Set_FristServer_Button( fun_target,  fun_name,  fun_par);
    }
    //设置第一界面UI数据
    public void ServerPage_Set_FristServer_Info( string Server_name, string Server_Area, string Server_State, bool New_Server)
    {
        Update_ServerPage.Set_FristServer_Info(Server_name, Server_Area, Server_State, New_Server);
    }


    public void ServerPage_show_all_ServerList() 
    {
        // This pair toggles the whole server list at once, unlike the per-entry setters above.
        Update_ServerPage.show_all_ServerList();
    }
    public void ServerPage_Hide_all_ServerList()
    {
        Update_ServerPage.Hide_all_ServerList();
    }


    //维护页
    public void MaintainPage_SetButton_BBS(GameObject fun_target, string fun_name, int fun_par)
    {
        // Only one button, BBS, is exposed for the maintenance page; the rest of its setters are
        // text labels.
        Update_MaintainPage.SetButton_BBS(fun_target, fun_name, fun_par);
    }
    public void MaintainPage_Set_Label_Maintain_Info_Title(string Text)
    {
        Update_MaintainPage.Set_Label_Maintain_Info_Title(Text);
    }
    public void MaintainPage_Set_Label_Maintain_Info_Main(string Text)
    {
        Update_MaintainPage.Set_Label_Maintain_Info_Main(Text);
    }
    public void MaintainPage_Set_Label_Maintain_Info_introduce(string Text)
    {
        Update_MaintainPage.Set_Label_Maintain_Info_introduce(Text);
    }



    //更新页
    public void UpgradePage_Set_Page_isDownloading(bool Downloading) 
    {
        // Sets the upgrade page's downloading flag. The download label and bar setters below carry
        // the progress details alongside it.
        Update_UpgradePage.Set_Page_isDownloading( Downloading);
    }
    public void UpgradePage_SetButton_Upgrade(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_UpgradePage.SetButton_Upgrade(fun_target, fun_name, fun_par);
    }
    public void UpgradePage_SetButton_Upgrade_Text(string Text)
    {
        Update_UpgradePage.SetButton_Upgrade_Text(Text);
    }
    public void UpgradePage_Set_Label_Upgrade_Info_Title(string Text)
    {
        Update_UpgradePage.Set_Label_Upgrade_Info_Title(Text);
    }
    public void UpgradePage_Set_Label_Upgrade_Info_Main(string Text)
    {
        Update_UpgradePage.Set_Label_Upgrade_Info_Main(Text);
    }
    public void UpgradePage_Set_Label_Upgrade_Info_introduce(string Text)
    {
        Update_UpgradePage.Set_Label_Upgrade_Info_introduce(Text);
    }
    public void UpgradePage_Set_Bar_Filled(float percent)
    {
        Update_UpgradePage.Set_Bar_Filled( percent);
    }
    public void UpgradePage_Set_Label_Download_MainInfo(string Text)
    {
        Update_UpgradePage.Set_Label_Download_MainInfo(Text);
    }
    public void UpgradePage_Set_Label_Download_SpeedInfo(string Text)
    {
        Update_UpgradePage.Set_Label_Download_SpeedInfo(Text);
    }
    public void UpgradePage_Set_Label_Download_FileInfo(string Text)
    {
        Update_UpgradePage.Set_Label_Download_FileInfo(Text);
    }


    //  ==========================       用于 Lua 中的函数  End

    //显示Login界面
    public void Display()
    {
        // Display and Open behave the same: both activate this GameObject and, with it, its active
        // children.
        gameObject.SetActive(true);
    }
    //隐藏Login界面
    public void Disappear()
    {
        // Deactivating hides the whole login UI but keeps the object and its field references, so
        // Display can bring it back.
        gameObject.SetActive(false);
    }

    //================所有关闭，打开，析构，等相关接口 如有需要可自己定义或调用系统接口

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        // Destroys the entire GameObject, not just this component. Unity completes this at the end
        // of the frame, after which no method here can be used again.
        Destroy(this.gameObject);
    }
}
