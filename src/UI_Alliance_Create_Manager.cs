/*
 * Lets other code drive an alliance-creation window through its GameObject. Each method
 * null-checks the target, fetches its UI_Alliance_Create_Data component and forwards the call
 * unchanged. With a null target, setters do nothing and getters return null. With a target that
 * lacks the component, GetComponent returns null and the call throws. Camera depth and the
 * open/close methods are static; the others need an instance of this component.
 */
using UnityEngine;

using Object = UnityEngine.Object;

public class UI_Alliance_Create_Manager : MonoBehaviour
{
	//Camera
    public static void SetCameraDepth(GameObject TargetObject, int Depth)
    {
        // Unity's overloaded == makes a destroyed object compare equal to null, so destroyed
        // targets are skipped here as well.
        if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetCameraDepth(Depth);
    }
	
	//Button_Close
	public void SetButton_Close(GameObject TargetObject,GameObject fun_target, string fun_name,int fun_par)
    {
         if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetButton_Close(fun_target,fun_name,fun_par);
    }
	
	//Alliance_Icon
	public void SetAlliance_Icon(GameObject TargetObject,int IconID)
	{
		if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetAlliance_Icon(IconID);
	}

	//Button_ChangeIcon
	public void SetButton_ChangeIcon(GameObject TargetObject,GameObject fun_target, string fun_name,int fun_par)
    {
         if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetButton_ChangeIcon(fun_target,fun_name,fun_par);
    }
	
	//Input_Name
	public string GetNameString(GameObject TargetObject)
	{
		 if(TargetObject != null)
        	return TargetObject.GetComponent<UI_Alliance_Create_Data>().GetNameString();
		// Null here signals a missing target, not an empty field.
		return null;
	}
	//Input_Intro
	public string GetIntroString(GameObject TargetObject)
	{
		 if(TargetObject != null)
        	return TargetObject.GetComponent<UI_Alliance_Create_Data>().GetIntroString();
		return null;
	}
	//Input_BroadCast
	public string GetAnnouncementString(GameObject TargetObject)
	{
		 if(TargetObject != null)
        	return TargetObject.GetComponent<UI_Alliance_Create_Data>().GetAnnouncementString();
		return null;
	}
	
	//Button_Change_Type
	public void SetButton_Change_Type(GameObject TargetObject,GameObject fun_target,string fun_name,int fun_par)
	{
		 // fun_par is an int here and reaches the data layer boxed as object.
		 if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetButton_Change_Type(fun_target,fun_name,fun_par);
	}
	public void SetButton_Change_Type_Mask(GameObject TargetObject,bool show)
	{
		 if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetButton_Change_Type_Mask(show);
	}
	
	//Button_Create 
	public void SetButton_Create(GameObject TargetObject,GameObject fun_target, string fun_name,int fun_par)
    {
         // The int is boxed into the data layer's object parameter.
         if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetButton_Create(fun_target,fun_name,fun_par);
    }
	//Create_Cost
	 public void SetCreate_Cost(GameObject TargetObject,int Cost,bool Enough)
	{
		 if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetCreate_Cost(Cost,Enough);
	}
	
	//ChangIconList
	public void SetChangIconList_Visable(GameObject TargetObject,bool Visable)
	{
		 if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetChangIconList_Visable(Visable);
	}
	//ChangIconList_Button_Close
	public void SetChangIconList_Button_Close(GameObject TargetObject,GameObject fun_target, string fun_name,int fun_par)
    {
         if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetChangIconList_Button_Close(fun_target,fun_name,fun_par);
    }
	//ChangIconList_Icon
	public void SetChangIconList_Icon(GameObject TargetObject,int Index,int IconID,GameObject fun_target, string fun_name,int fun_par)
    {
         if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetChangIconList_Icon(Index,IconID,fun_target,fun_name,fun_par);
    }
	//ChangIconList_LastIcon
	public void SetChangIconList_LastIcon(GameObject TargetObject,int Index)
	{
		 if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().SetChangIconList_LastIcon(Index);
	}
	
	// Open
	public static void Display(GameObject TargetObject)
	{
		// Display and Open show the window the same way; Disappear hides it, and Close destroys
		// it.
		if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().Display();
	}
	public static void Disappear(GameObject TargetObject)
	{
		if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().Disappear();
	}
	public static void Open(GameObject TargetObject)
	{
		if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().Open();
	}
	public static void Close(GameObject TargetObject)
	{
		// Once Unity finishes destroying the target at frame end, later calls with the same
		// reference stop at the null check.
		if(TargetObject != null)
        	TargetObject.GetComponent<UI_Alliance_Create_Data>().Close();
	}
}
