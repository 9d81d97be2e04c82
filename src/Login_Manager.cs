using UnityEngine;
using inch.dramevo;

/// <summary>
/// Singleton of the login scene: it creates the patch and loading screen and reads the login
/// texts, which come from the String_Login table.
/// </summary>
public class Login_Manager
{
	private static Login_Manager ms_this;

	public static Login_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new Login_Manager();
		}
		return ms_this;
	}

	/// <summary>
	/// The patch page, the maintenance page and the loading bar share the loading root, which
	/// carries the UI_LoginUpdate_Data. It is returned hidden.
	/// </summary>
	public GameObject Create_LoginUI()
	{
		return UI_Manager.getInstance().Create_Loading();
	}

	public string Get_String(int Index)
	{
		return DataReaderClassEx<TextInfo, String_Login_Reader>.getInstance().getInfo(Index).content.GetValue();
	}

	public static void SetButtonFunction(UIButtonMessage_Plus Button, GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button, fun_target, fun_name, fun_par);
	}
}
