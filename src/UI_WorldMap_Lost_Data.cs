/*
 * Passes close-button, description and intensify-entry setup to a linked UI_WorldMap_Lost_Update
 * component, and controls this panel's camera draw order and visibility.
 */
using UnityEngine;

public class UI_WorldMap_Lost_Data : MonoBehaviour
{
    public UI_WorldMap_Lost_Update Update;
    public Camera Cam;

    public void SetCameraDepth(int Depth)
    {
        // A camera with a higher depth renders later, so it draws over cameras with lower depth.
        Cam.depth = Depth;
    }

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Close(fun_target, fun_name, fun_par);
    }

    public void SetLost_Desc(int DescID)
    {
        Update.SetLost_Desc(DescID);
    }

    public void SetIntensifyInfo(int index, int IconID, int TitleID, int DescID, GameObject fun_target = null, string fun_name = "", object fun_par = null)
    {
        Update.SetIntensifyInfo(index, IconID, TitleID, DescID, fun_target, fun_name, fun_par);
    }

    //非遊戲事件
    public void Display()//顯示
    {
        gameObject.SetActive(true);
    }

    public void Disappear()//消失
    {
        // Destroys the whole GameObject, unlike Close, which only deactivates it so that Open can
        // show it again.
        Object.Destroy(gameObject);
    }

    public void Open()//打開
    {
        gameObject.SetActive(true);
    }

    public void Close()//關閉
    {
        gameObject.SetActive(false);
    }
}
