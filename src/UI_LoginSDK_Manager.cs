/*
 * Holds no state besides the lazily created instance, so every call looks up UI_LoginSDK_Data on
 * the given object again, and one instance can drive any screen object. The Change_To methods move
 * the screen between its login, register and server pages, and the SetButton methods hand a
 * target, function name and int parameter to a button. The register getters read what the player
 * typed. Callers must pass an object that carries UI_LoginSDK_Data, because the component is used
 * without a check.
 */
using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the login screen. Each call forwards to
/// the UI_LoginSDK_Data on the screen object it is given; a null object is skipped.
/// </summary>
public class UI_LoginSDK_Manager
{
	/// <summary>
	/// Created by the first getInstance call and kept after that.
	/// </summary>
	private static UI_LoginSDK_Manager ms_this;

	public static UI_LoginSDK_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_LoginSDK_Manager();
		}
		return ms_this;
	}

	/// <summary>
	/// Called by UI_Manager right after the screen is instantiated. Its widgets come set up from
	/// the prefab, so there is nothing to prepare here.
	/// </summary>
	public void InitData(GameObject TargetObject)
	{
	}

	/// <summary>
	/// Page switching only forwards the call; what each page shows or hides is decided inside
	/// UI_LoginSDK_Data.
	/// </summary>
	public void Change_To_LoginPage(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().Change_To_LoginPage();
		}
	}

	public void Change_To_RegisterPage(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().Change_To_RegisterPage();
		}
	}

	public void Change_To_ServerPage(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().Change_To_ServerPage();
		}
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().Display();
		}
	}

	public void LoginPage_SetActive_GoAccountButton(GameObject TargetObject, bool active)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().LoginPage_SetActive_GoAccountButton(active);
		}
	}

	public void LoginPage_SetActive_LoginAccountInfo(GameObject TargetObject, bool active)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().LoginPage_SetActive_LoginAccountInfo(active);
		}
	}

	public void LoginPage_SetActive_ZoneSelectComplex(GameObject TargetObject, bool active)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().LoginPage_SetActive_ZoneSelectComplex(active);
		}
	}

	/// <summary>
	/// fun_par is an int here, unlike the object parameters of UI_InstanceEntry_Update, and it is
	/// passed on unchanged with the target and function name.
	/// </summary>
	public void LoginPage_SetButton_Login(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().LoginPage_SetButton_Login(fun_target, fun_name, fun_par);
		}
	}

	public void LoginPage_SetNetInfo(GameObject TargetObject, UI_Type_NetType type)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().LoginPage_SetNetInfo(type);
		}
	}

	public void LoginPage_SetVersions_Label(GameObject TargetObject, string Version)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().LoginPage_SetVersions_Label(Version);
		}
	}

	public void LoginPage_Set_Page_LoginMode(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().LoginPage_Set_Page_LoginMode();
		}
	}

	/// <summary>
	/// Returns null, not an empty string, when TargetObject is null, so callers must tell that case
	/// apart from an empty typed value.
	/// </summary>
	public string RegisterPage_Get_Player_Password(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_LoginSDK_Data>().RegisterPage_Get_Player_Password();
		}
		return null;
	}

	/// <summary>
	/// Read alongside RegisterPage_Get_Player_Password so a caller can compare the two entries;
	/// both return null for a null object.
	/// </summary>
	public string RegisterPage_Get_Player_ReputPassword(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_LoginSDK_Data>().RegisterPage_Get_Player_ReputPassword();
		}
		return null;
	}

	public string RegisterPage_Get_Player_name(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_LoginSDK_Data>().RegisterPage_Get_Player_name();
		}
		return null;
	}

	public void RegisterPage_SetButton_Register(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().RegisterPage_SetButton_Register(fun_target, fun_name, fun_par);
		}
	}

	/// <summary>
	/// Hides the whole server list; ServerPage_show_all_ServerList below is its counterpart.
	/// </summary>
	public void ServerPage_Hide_all_ServerList(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().ServerPage_Hide_all_ServerList();
		}
	}

	public void ServerPage_SetButton_Back(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().ServerPage_SetButton_Back(fun_target, fun_name, fun_par);
		}
	}

	public void ServerPage_SetButton_HideSeverList(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			// Forwards to ServerPage_SetButton_Button_HideSeverList, which is the data component's
			// name for this button.
			TargetObject.GetComponent<UI_LoginSDK_Data>().ServerPage_SetButton_Button_HideSeverList(fun_target, fun_name, fun_par);
		}
	}

	public void ServerPage_SetButton_ShowSeverList(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().ServerPage_SetButton_ShowSeverList(fun_target, fun_name, fun_par);
		}
	}

	/// <summary>
	/// The first server entry has its own button and info calls, apart from the indexed list
	/// entries below.
	/// </summary>
	public void ServerPage_Set_FristServer_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().ServerPage_Set_FristServer_Button(fun_target, fun_name, fun_par);
		}
	}

	public void ServerPage_Set_FristServer_Info(GameObject TargetObject, string Server_name, string Server_Area, string Server_State, bool New_Server)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().ServerPage_Set_FristServer_Info(Server_name, Server_Area, Server_State, New_Server);
		}
	}

	/// <summary>
	/// index is passed on without a check.
	/// </summary>
	public void ServerPage_Set_ServerList_Button(GameObject TargetObject, int index, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().ServerPage_Set_ServerList_Button(index, fun_target, fun_name, fun_par);
		}
	}

	/// <summary>
	/// A list entry gets its text and its button through two separate calls that take the same
	/// index.
	/// </summary>
	public void ServerPage_Set_ServerList_Button_Info(GameObject TargetObject, int index, string Server_name, string Server_Area, string Server_State, bool New_Server)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().ServerPage_Set_ServerList_Button_Info(index, Server_name, Server_Area, Server_State, New_Server);
		}
	}

	public void ServerPage_show_all_ServerList(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginSDK_Data>().ServerPage_show_all_ServerList();
		}
	}
}
