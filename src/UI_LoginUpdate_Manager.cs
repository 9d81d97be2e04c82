/*
 * Keeps no state besides its lazily created instance. Each call fetches UI_LoginUpdate_Data from
 * the given object and passes its arguments on, so that object must carry the component.
 * Change_To_UpgradePage and Display choose and show the page, the label methods write the download
 * and upgrade texts, and the bar and downloading calls report progress while a download runs.
 */
using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the patch and loading screen. Each call
/// forwards to the UI_LoginUpdate_Data on the screen object it is given; a null object is skipped.
/// </summary>
public class UI_LoginUpdate_Manager
{
	private static UI_LoginUpdate_Manager ms_this;

	public static UI_LoginUpdate_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_LoginUpdate_Manager();
		}
		return ms_this;
	}

	public void Change_To_UpgradePage(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().Change_To_UpgradePage();
		}
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().Display();
		}
	}

	/// <summary>
	/// fun_par is an int that is passed unchanged to the data component together with the target
	/// and function name.
	/// </summary>
	public void UpgradePage_SetButton_Upgrade(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().UpgradePage_SetButton_Upgrade(fun_target, fun_name, fun_par);
		}
	}

	public void UpgradePage_SetButton_Upgrade_Text(GameObject TargetObject, string Text)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().UpgradePage_SetButton_Upgrade_Text(Text);
		}
	}

	/// <summary>
	/// percent is passed on unchanged, with no range check here.
	/// </summary>
	public void UpgradePage_Set_Bar_Filled(GameObject TargetObject, float percent)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().UpgradePage_Set_Bar_Filled(percent);
		}
	}

	public void UpgradePage_Set_Label_Download_FileInfo(GameObject TargetObject, string Text)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().UpgradePage_Set_Label_Download_FileInfo(Text);
		}
	}

	public void UpgradePage_Set_Label_Download_MainInfo(GameObject TargetObject, string Text)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().UpgradePage_Set_Label_Download_MainInfo(Text);
		}
	}

	public void UpgradePage_Set_Label_Download_SpeedInfo(GameObject TargetObject, string Text)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().UpgradePage_Set_Label_Download_SpeedInfo(Text);
		}
	}

	public void UpgradePage_Set_Label_Upgrade_Info_Main(GameObject TargetObject, string Text)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().UpgradePage_Set_Label_Upgrade_Info_Main(Text);
		}
	}

	public void UpgradePage_Set_Label_Upgrade_Info_Title(GameObject TargetObject, string Text)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().UpgradePage_Set_Label_Upgrade_Info_Title(Text);
		}
	}

	public void UpgradePage_Set_Label_Upgrade_Info_introduce(GameObject TargetObject, string Text)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().UpgradePage_Set_Label_Upgrade_Info_introduce(Text);
		}
	}

	/// <summary>
	/// Both true and false are forwarded as given; only a null object is skipped.
	/// </summary>
	public void UpgradePage_Set_Page_isDownloading(GameObject TargetObject, bool Downloading)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_LoginUpdate_Data>().UpgradePage_Set_Page_isDownloading(Downloading);
		}
	}
}
