/*
 * Static lookups that let callers reach parts of an instance-entry UI through its
 * UI_InstanceEntry_Data component without holding that component. Each method returns null for a
 * null object and otherwise forwards the request to the component.
 */
using UnityEngine;

public class UI_InstanceEntry_Manager : MonoBehaviour {
    
    //目標腳色電梯的[福音]關卡腳色欄位
    public static  GameObject GetInstanceNormalCard_Obj(GameObject TargetObject, int index){
        // A null object yields null rather than a lookup, and index passes through as given.
        if(TargetObject != null){
             //取UI標準資料
            return TargetObject.GetComponent<UI_InstanceEntry_Data>().GetInstanceNormalCard_Obj(index);
        }else{
            return null;
        }
    }
    
    //目標腳色電梯的[晶片體]關卡腳色欄位
     public static GameObject GetInstanceHardCard_Obj(GameObject TargetObject){
        if(TargetObject != null){
            //取UI標準資料
            return TargetObject.GetComponent<UI_InstanceEntry_Data>().GetInstanceHardCard_Obj();
        }else{
            return null;
        }
    }
    
    //目標腳色電梯的[晶片體]讀取關卡按鈕1個
     public static GameObject GetInstanceHardButton_Obj(GameObject TargetObject){
        if(TargetObject != null){
            //取UI標準資料
            return TargetObject.GetComponent<UI_InstanceEntry_Data>().GetInstanceHardButton_Obj();
        }else{
            return null;
        }
    }
    
    //目標腳色電梯的主攝影機物件
 	public static Camera GetMainCam(GameObject TargetObject){
        // Gives the camera the data component reports, not Camera.main.
        if(TargetObject != null){
            //取UI標準資料
            return TargetObject.GetComponent<UI_InstanceEntry_Data>().GetMainCam();
        }else{
            return null;
        }
    }

}
