/*
 * Drives a login screen with two pages, maintenance and upgrade, plus the camera that draws them.
 * Callers pick a page with Change_To_MaintainPage or Change_To_UpgradePage, each opening one page
 * and hiding the other. The prefixed setters then forward text, progress and button bindings
 * unchanged to the matching page. It has no loading bar, and both Disappear and Close end the
 * object's life.
 */
using UnityEngine;

public class UI_Login_Data : MonoBehaviour {
    /// <summary>
    /// Both page references must be set before switching, since each switch calls into both pages.
    /// </summary>
    public UI_Login_Update_MaintainPage     Update_MaintainPage;
    public UI_Login_Update_UpgradePage      Update_UpgradePage;

    public Camera Cam;



    /// <summary>
    /// Unity draws higher-depth cameras later. A depth of 5 here places this UI over a camera at
    /// depth 1.
    /// </summary>
    public void             SetCameraDepth(int Depth) { Cam.depth=Depth; }
    /// <summary>
    /// With only two pages, opening one and hiding the other leaves exactly one of them shown by
    /// this call.
    /// </summary>
    public void             Change_To_MaintainPage(){ 
        Update_MaintainPage.open_page();
        Update_UpgradePage.hide_page();
    }
    public void             Change_To_UpgradePage(){
        Update_MaintainPage.hide_page();
        Update_UpgradePage.open_page();
    }
    /// <summary>
    /// Only the upgrade page receives the network type.
    /// </summary>
    public void             SetNetInfo(UI_Type_NetType type){
        Update_UpgradePage.SetNetInfo(type);
    }


    /// <summary>
    /// The button target, method name and int argument pass through unchanged, and the page
    /// component decides how they are used.
    /// </summary>
    public void             MaintainPage_SetButton_BBS(GameObject fun_target, string fun_name, int fun_par) { Update_MaintainPage.SetButton_BBS(fun_target, fun_name, fun_par); }
    public void             MaintainPage_Set_Label_Maintain_Info_Title(string Text) { Update_MaintainPage.Set_Label_Maintain_Info_Title(Text); }
    public void             MaintainPage_Set_Label_Maintain_Info_Main(string Text) { Update_MaintainPage.Set_Label_Maintain_Info_Main(Text); }
    public void             MaintainPage_Set_Label_Maintain_Info_introduce(string Text) { Update_MaintainPage.Set_Label_Maintain_Info_introduce(Text); }

    public void             UpgradePage_Set_Page_isDownloading(bool Downloading)        { Update_UpgradePage.Set_Page_isDownloading(Downloading); }
    public void             UpgradePage_SetButton_Upgrade(GameObject fun_target, string fun_name, int fun_par) { Update_UpgradePage.SetButton_Upgrade(fun_target, fun_name, fun_par); }
    public void             UpgradePage_SetButton_Upgrade_Text(string Text) { Update_UpgradePage.SetButton_Upgrade_Text(Text); }

    public void             UpgradePage_Set_Label_Upgrade_Info_Title(string Text) { Update_UpgradePage.Set_Label_Upgrade_Info_Title(Text); }
    public void             UpgradePage_Set_Label_Upgrade_Info_Main(string Text) { Update_UpgradePage.Set_Label_Upgrade_Info_Main(Text); }
    public void             UpgradePage_Set_Label_Upgrade_Info_introduce(string Text) { Update_UpgradePage.Set_Label_Upgrade_Info_introduce(Text); }
    /// <summary>
    /// The percent is not clamped here, so out-of-range values reach the upgrade page as given.
    /// </summary>
    public void             UpgradePage_Set_Bar_Filled(float percent) { Update_UpgradePage.Set_Bar_Filled(percent); }
    public void             UpgradePage_Set_Label_Download_MainInfo(string Text) { Update_UpgradePage.Set_Label_Download_MainInfo(Text); }
    public void             UpgradePage_Set_Label_Download_SpeedInfo(string Text) { Update_UpgradePage.Set_Label_Download_SpeedInfo(Text); }
    public void             UpgradePage_Set_Label_Download_FileInfo(string Text) { Update_UpgradePage.Set_Label_Download_FileInfo(Text); }




    /// <summary>
    /// Display and Open both only activate the object. Disappear and Close both destroy it, unlike
    /// in UI_LoginUpdate_Data where Disappear only deactivates. After either one, Display cannot
    /// bring the object back and the reference should be dropped.
    /// </summary>
    public void             Display() { gameObject.SetActive(true); }
    public void             Disappear() { GameObject.Destroy(gameObject); }
    public void             Open() { gameObject.SetActive(true); }
    public void             Close() { GameObject.Destroy(gameObject); }
}
