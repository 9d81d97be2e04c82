/*
 * Wraps the equipment info page: it sets the page camera's depth and forwards page content, the
 * close button and the main-camera query to UI_GetEquipment_Update.
 */
using UnityEngine;

public class UI_GetEquipment_Data : MonoBehaviour 
{
    public UI_GetEquipment_Update Update = null;
    public Camera Cam = null;


    public void SetCameraDepth(int Depth)
    {
        this.Cam.depth = Depth;
    }

    //显示和设置普通装备信息
    public void Show_NormalEq_info_Page(UI_Struct_EquipInfo EquipStruct)
    {
        this.Update.Set_NormalEq_info_Page(EquipStruct);
    }


    //显示和设置专属装备信息
    public void Set_ExclusiveEq_info_Page(int IconID, int NameID, int InfoID)
    {
        this.Update.Set_ExclusiveEq_info_Page(IconID, NameID, InfoID);
    }

    public Camera GetMainCamera()
    {
        return this.Update.GetMainCamera();
    }


    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        this.Update.SetButton_Close(fun_target, fun_name, fun_par);
    }


    public void Display()
    {
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_GETEQUIPINFOPAGE, true);
		this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Unlike Close, this sends the hide event and destroys the object, so the page can't be shown
    /// again with Open; Display and Disappear send the show and hide events, while Open and Close
    /// only toggle activity.
    /// </summary>
    public void Disappear()
    {
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_GETEQUIPINFOPAGE, false);
		GameObject.Destroy(this.gameObject);
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }


    public void Close()
    {
        this.gameObject.SetActive(false);
    }
}
