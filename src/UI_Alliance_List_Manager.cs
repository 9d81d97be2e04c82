/*
 * Forwards calls to a panel's UI_Alliance_List_Data component. Each method takes the panel
 * GameObject, looks the component up with GetComponent on every call, and passes the arguments
 * through unchanged. Every method does nothing when the target is null. SetCameraDepth, Display,
 * Disappear, Open and Close are static. The button, page and list setters are instance methods, so
 * callers need a UI_Alliance_List_Manager instance for them.
 */
using UnityEngine;

public class UI_Alliance_List_Manager : MonoBehaviour
{
	public static void SetCameraDepth(GameObject TargetObject,int Depth)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().SetCameraDepth(Depth);
		}
	}
	public void SetButton_Close(GameObject TargetObject,GameObject fun_target, string fun_name, int fun_par)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().SetButton_Close(fun_target,fun_name,fun_par);
		}
	}
	public void SetButton_Search(GameObject TargetObject,GameObject fun_target,string fun_name,int fun_par)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().SetButton_Search(fun_target,fun_name,fun_par);
		}
	}
	
	public void SetButton_ToAlliance(GameObject TargetObject,GameObject fun_target,string fun_name,int fun_par)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().SetButton_ToAlliance(fun_target,fun_name,fun_par); 
		}
	}
	
	public void SetButtonPage_Back_Visable(GameObject TargetObject,bool Visable)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().SetButtonPage_Back_Visable(Visable);
		}
	}
	
	public void SetButtonPage_Next_Visable(GameObject TargetObject,bool Visable)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().SetButtonPage_Next_Visable(Visable);
		}
	}
	
	public void SetButtonPage_Back(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().SetButtonPage_Back(fun_target,fun_name,fun_par);
		}
	}
	
	public void SetButtonPage_Next(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().SetButtonPage_Next(fun_target,fun_name,fun_par);
		}
	}
	
	public void Set_Page_Label(GameObject TargetObject, int Now, int Max)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().Set_Page_Label(Now, Max);
		}
	}
	
	public void Set_AllianceListLength(GameObject TargetObject,int number)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().Set_AllianceListLength(number);
		}
	}
	
	/// <summary>
	/// fun_par is an int here and is boxed into the data class's object parameter, so rows wired
	/// through this helper carry an int instead of an alliance brief. Set_AllianceListLength must
	/// run first with a larger length, or the row is ignored.
	/// </summary>
	public void Set_Alliance_ListItemData(GameObject TargetObject,int index,int Rank,bool IsSelf,string Name,int IconID,int PlayerPoint,int NowMember,int MaxMember,string Info,GameObject fun_target,string fun_name,int fun_par)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().Set_Alliance_ListItemData(index, Rank, IsSelf, Name, IconID, PlayerPoint, NowMember, MaxMember, Info, fun_target,fun_name,fun_par);
		}
	}
	
	/// <summary>
	/// Resets scrolling and binds the visible rows; call it after the length and the row data are
	/// set.
	/// </summary>
	public void ShowAllianceList(GameObject TargetObject)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().ShowAllianceList();
		}
	}
	
	public static void Display(GameObject TargetObject)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().Display();
		}
	}
	
	public static void Disappear(GameObject TargetObject)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().Disappear();
		}
	}
	
	/// <summary>
	/// Same as Display: plays the open sound and activates the target.
	/// </summary>
	public static void Open(GameObject TargetObject)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().Open();
		}
	}
	/// <summary>
	/// Destroys the target panel, where Disappear only deactivates it.
	/// </summary>
	public static void Close(GameObject TargetObject)
	{
		if(TargetObject!=null)
		{
			TargetObject.GetComponent<UI_Alliance_List_Data>().Close();
		}
	}
}
