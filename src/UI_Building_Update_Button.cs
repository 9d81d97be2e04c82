/*
 * Holds a panel header's title label and its back and close buttons. Each button setter rebinds
 * that button's click target, method name and integer argument through UI_Manager, then shows or
 * hides the button.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using inch.dramevo;

public class UI_Building_Update_Button:MonoBehaviour
{
	public UIButtonMessage_Plus Button_Back;
	public UIButtonMessage_Plus Button_Close;
	
	public UILabel Title;
	
	public void SetTitle(string Text)
	{
		Title.text = Text;
	}

	public void SetButton_Back(GameObject fun_target, string fun_name, int fun_par,bool isDisplay)
	{
		UI_Manager.SetButtonFunction(Button_Back, fun_target, fun_name, fun_par);
		Button_Back.gameObject.SetActive(isDisplay);
	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par,bool isDisplay)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
		Button_Close.gameObject.SetActive(isDisplay);
	}
}
