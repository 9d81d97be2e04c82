/*
 * Acts as the single entry point for a login update screen, holding a loading bar, a maintenance
 * page, an upgrade page and the camera that renders them. Callers switch pages with the Change_To_
 * methods, then fill the visible page through the prefixed setters, each of which forwards its
 * arguments unchanged to the matching page component. Each switch opens one page and hides the
 * other two. The remaining methods control the camera's draw order and the lifetime of the whole
 * GameObject.
 */
using UnityEngine;

public class UI_LoginUpdate_Data : MonoBehaviour {
    /// <summary>
    /// All three page references must be set before any Change_To_ method runs, because every
    /// switch calls into all three.
    /// </summary>
    public UI_Login_Update_Loading          Update_Bar;
    public UI_Login_Update_MaintainPage     Update_MaintainPage;
    public UI_Login_Update_UpgradePage      Update_UpgradePage;

    /// <summary>
    /// Only SetCameraDepth uses this camera.
    /// </summary>
    public Camera           Cam;


    /// <summary>
    /// Unity renders cameras in ascending depth order, so a depth of 10 draws this UI over a camera
    /// at depth 0. The int converts implicitly to the float depth.
    /// </summary>
    public void             SetCameraDepth(int Depth) { Cam.depth=Depth; }
    /// <summary>
    /// A page opened by any other path stays open until the next Change_To_ call hides it.
    /// </summary>
    public void             Change_To_MaintainPage(){ 
        Update_MaintainPage.open_page();
        Update_UpgradePage.hide_page();
        Update_Bar.hide_page();
    }

    public void             Change_To_UpgradePage(){
        Update_MaintainPage.hide_page();
        Update_UpgradePage.open_page();
        Update_Bar.hide_page();
    }

    public void Change_To_LoadingBar() {
        Update_MaintainPage.hide_page();
        Update_UpgradePage.hide_page();
        Update_Bar.open_page();
    }
    /// <summary>
    /// Only the upgrade page receives the network type. The loading bar and the maintenance page
    /// never see it.
    /// </summary>
    public void SetNetInfo(UI_Type_NetType type){
        Update_UpgradePage.SetNetInfo(type);
    }


    
    /// <summary>
    /// The percent is passed through without clamping, so any range handling belongs to the bar
    /// component. The Infomation methods below reach only the loading bar's panel.
    /// </summary>
    public void             LoadingBarPage_Set_Bar_Filled(float percent) { Update_Bar.Set_Bar_Filled(percent); }
    public void             Show_Infomation(){ Update_Bar.Show_Infomation();}
    public void             Hide_Infomation() { Update_Bar.Hide_Infomation(); }
    public void             Set_Infomation_Title(string Title){ Update_Bar.Set_Infomation_Title(Title);}
    public void             Set_Infomation_Info( string  Info) { Update_Bar.Set_Infomation_Info(Info);}
    /// <summary>
    /// The target object, method name and int argument are handed over untouched, and the bar
    /// component decides how the button invokes them.
    /// </summary>
    public void             SetInfomation_Button(GameObject fun_target, string fun_name, int fun_par) { Update_Bar.SetInfomation_Button(fun_target, fun_name, fun_par); }

    /// <summary>
    /// Maintenance and upgrade setters affect only their own page, whether or not that page is
    /// currently open.
    /// </summary>
    public void             MaintainPage_SetButton_BBS(GameObject fun_target, string fun_name, int fun_par) { Update_MaintainPage.SetButton_BBS(fun_target, fun_name, fun_par); }
    public void             MaintainPage_Set_Label_Maintain_Info_Title(string Text) { Update_MaintainPage.Set_Label_Maintain_Info_Title(Text); }
    public void             MaintainPage_Set_Label_Maintain_Info_Main(string Text) { Update_MaintainPage.Set_Label_Maintain_Info_Main(Text); }
    public void             MaintainPage_Set_Label_Maintain_Info_introduce(string Text) { Update_MaintainPage.Set_Label_Maintain_Info_introduce(Text); }

    public void             UpgradePage_Set_Page_isDownloading(bool Downloading) { Update_UpgradePage.Set_Page_isDownloading(Downloading); }
    public void             UpgradePage_SetButton_Upgrade(GameObject fun_target, string fun_name, int fun_par) { Update_UpgradePage.SetButton_Upgrade(fun_target, fun_name, fun_par); }
    public void             UpgradePage_SetButton_Upgrade_Text(string Text) { Update_UpgradePage.SetButton_Upgrade_Text(Text); }

    public void             UpgradePage_Set_Label_Upgrade_Info_Title(string Text) { Update_UpgradePage.Set_Label_Upgrade_Info_Title(Text); }
    public void             UpgradePage_Set_Label_Upgrade_Info_Main(string Text) { Update_UpgradePage.Set_Label_Upgrade_Info_Main(Text); }
    public void             UpgradePage_Set_Label_Upgrade_Info_introduce(string Text) { Update_UpgradePage.Set_Label_Upgrade_Info_introduce(Text); }
    public void             UpgradePage_Set_Bar_Filled(float percent) { Update_UpgradePage.Set_Bar_Filled(percent); }
    public void             UpgradePage_Set_Label_Download_MainInfo(string Text) { Update_UpgradePage.Set_Label_Download_MainInfo(Text); }
    public void             UpgradePage_Set_Label_Download_SpeedInfo(string Text) { Update_UpgradePage.Set_Label_Download_SpeedInfo(Text); }
    public void             UpgradePage_Set_Label_Download_FileInfo(string Text) { Update_UpgradePage.Set_Label_Download_FileInfo(Text); }




    /// <summary>
    /// Display and Open both activate the object, and Disappear deactivates it so either can show
    /// it again. Close destroys it, so this component must not be called afterwards.
    /// </summary>
    public void             Display() { gameObject.SetActive(true); }
    public void             Disappear() { gameObject.SetActive(false); }
    public void             Open() { gameObject.SetActive(true); }
    public void             Close() { GameObject.Destroy(gameObject); }
}
