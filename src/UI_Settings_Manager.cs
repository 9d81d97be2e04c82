/*
 * Static entry points that drive the settings screen through a GameObject instead of a component
 * reference. Each method checks that the target object is not null, fetches its UI_Settings_Data
 * component with GetComponent, and forwards its arguments unchanged to the method of the same name
 * there. Nothing is cached, so the component lookup runs on every call, and all state lives on the
 * target's components. With a null target the setters do nothing and the three string getters
 * return the literal "Error". The three Set_Bind_Player_* setters are instance methods, while the
 * rest are called through the type.
 */
using UnityEngine;

public class UI_Settings_Manager : MonoBehaviour {

	/// <summary>
	/// The volume fraction is not clamped or checked here; it is handed on exactly as given.
	/// </summary>
	public static void Set_Setting_Music_Vol(GameObject TargetObject, float percent)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_Music_Vol( percent );
		}
	}
	
	public static void Set_Setting_Sound_Vol(GameObject TargetObject, float percent)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_Sound_Vol( percent );
		}
	}
	/// <summary>
	/// The Update classes in this document hand the same triple of target object, method name and
	/// int argument to UI_Manager.SetButtonFunction, together with one of their buttons.
	/// </summary>
	public static void Set_Setting_Button_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_Button_Close( fun_target, fun_name, fun_par );
		}
	}
	
	public static void Set_Setting_Option_InitialCameraPosition_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_Option_InitialCameraPosition_Button( fun_target, fun_name, fun_par );
		}
	}
	/// <summary>
	/// Only the enum value is forwarded; this class does not pick any label text or visuals for it.
	/// </summary>
	public static void Set_Setting_Option_InitialCameraPosition_State(GameObject TargetObject, UI_Type_Setting_InitialCameraPosition Type)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_Option_InitialCameraPosition_State( Type );
		}
	}

	public static void Set_Setting_Option_BuildingCameraFollow_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_Option_BuildingCameraFollow_Button( fun_target, fun_name, fun_par );
		}
	}
	public static void Set_Setting_Option_BuildingCameraFollow_State(GameObject TargetObject, UI_Type_Setting_BuildingCameraFollow Type)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_Option_BuildingCameraFollow_State( Type );
		}
	}
	
	public static void Set_Setting_Option_SwitchAccount_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_Option_SwitchAccount_Button( fun_target, fun_name, fun_par );
		}
	}
	
	/// <summary>
	/// Unlike the other button setters, the argument here is typed object, so a non-int value such
	/// as a bool can be forwarded.
	/// </summary>
	public static void SetGiftCodeButton(GameObject TargetObject, GameObject funcTarget, string funcName, object funcPara)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().SetGiftCodeButton( funcTarget, funcName, funcPara );
		}
	}
	
	public static void SetGiftCodeButtonReceive(GameObject TargetObject, GameObject funcTarget, string funcName, object funcPara)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().SetGiftCodeButtonReceive( funcTarget, funcName, funcPara );
		}
	}

	/// <summary>
	/// The display flag is passed on as given; this wrapper keeps no record of whether the
	/// gift-code UI is showing.
	/// </summary>
	public static void ShowGiftCodeUI( GameObject TargetObject ,  bool display )
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().ShowGiftCodeUI( display );
		}
	}
	
	/// <summary>
	/// The bound flag is forwarded as is, and no other setting is changed alongside it.
	/// </summary>
	public static void Set_Setting_PlayerIsBind(GameObject TargetObject, bool Binded)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_PlayerIsBind( Binded );
		}
	}
	public static void Set_Setting_Option_Bind_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_Option_Bind_Button( fun_target, fun_name, fun_par );
		}
	}
	public static void Set_Setting_Option_SwitchAccount_PlayerName(GameObject TargetObject, string str)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Setting_Option_SwitchAccount_PlayerName( str );
		}
	}

	/// <summary>
	/// Set_Bind_Display and Set_Bind_Disappear take no arguments beyond the target, so the popup's
	/// look is decided entirely by the receiving component.
	/// </summary>
	public static void Set_Bind_Display(GameObject TargetObject)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Bind_Display();
		}
	}
	public static void Set_Bind_Disappear(GameObject TargetObject)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Bind_Disappear();
		}
	}
	public static void Set_Bind_Button_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Bind_Button_Close( fun_target, fun_name, fun_par );
		}
	}
	public static void Set_Bind_Button_Back(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Bind_Button_Back( fun_target, fun_name, fun_par );
		}
	}
	public static void Set_Bind_Button_Register(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Bind_Button_Register( fun_target, fun_name, fun_par );
		}
	}
	
	/// <summary>
	/// A missing target yields the literal string "Error" rather than null, so callers that read
	/// the bind fields must treat "Error" as a possible value.
	/// </summary>
	public static string Get_Bind_Player_name(GameObject TargetObject)
	{
		if( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Settings_Data>().Get_Bind_Player_name();
		}
		else
		{
			return "Error";
		}
	}
	public static string Get_Bind_Player_Password(GameObject TargetObject)
	{
		if( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Settings_Data>().Get_Bind_Player_Password();
		}
		else
		{
			return "Error";
		}
	}
	public static string Get_Bind_Player_ReputPassword(GameObject TargetObject)
	{
		if( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Settings_Data>().Get_Bind_Player_ReputPassword();
		}
		else
		{
			return "Error";
		}
	}
	/// <summary>
	/// Unlike its neighbours, this setter is an instance method, so it must be called on a
	/// UI_Settings_Manager instance rather than through the type.
	/// </summary>
	public void Set_Bind_Player_name(GameObject TargetObject, string name)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Bind_Player_name( name );
		}
	}
	public void Set_Bind_Player_Password(GameObject TargetObject, string password)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Bind_Player_Password( password );
		}
	}
	public void Set_Bind_Player_ReputPassword(GameObject TargetObject, string password)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Bind_Player_ReputPassword( password );
		}
	}
	/// <summary>
	/// Binds the user-center button; its visibility is set separately through
	/// SetButtonUserCenterActive.
	/// </summary>
	public static void Set_Button_UserCenter(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Button_UserCenter(fun_target, fun_name, fun_par);
		}
	}
	public static void SetButtonUserCenterActive(GameObject TargetObject, bool isShow)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().SetButtonUserCenterActive(isShow);
		}
	}
	/// <summary>
	/// The isShow flag is forwarded unchanged and controls visibility only; the button's action is
	/// set through its own setter.
	/// </summary>
	public static void Set_Button_Logout_Active(GameObject TargetObject, bool isShow)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Set_Button_Logout_Active( isShow );
		}
	}

	/// <summary>
	/// Display/Disappear and Open/Close are two separate pairs, each forwarded with no arguments;
	/// this class imposes no order between them.
	/// </summary>
	public static void Display(GameObject TargetObject)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Display( );
		}
	}
	public static void Disappear(GameObject TargetObject)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Disappear( );
		}
	}
	
	public static void Open(GameObject TargetObject)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Open( );
		}
	}
	public static void Close(GameObject TargetObject)
	{
		if( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Settings_Data>().Close( );
		}
	}
}
