using UnityEngine;

/// <summary>
/// View of the attack message box: the resources and stars lost, a confirm button and a "later"
/// button.
/// </summary>
public class UI_Root_AttackMessage_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Late;
	public UIButtonMessage_Plus Button_Comfire;
	public UILabel Label_Res1;
	public UILabel Label_Res2;
	public UILabel Label_Star;

	public void SetButton_Late(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Late, fun_target, fun_name, fun_par);
	}

	public void SetButton_Comfire(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Comfire, fun_target, fun_name, fun_par);
	}

	/// <summary>
	/// Gold, crystal and stars lost, already formatted by the caller.
	/// </summary>
	public void SetResLost(string res1, string res2, string star)
	{
		Label_Res1.text = res1;
		Label_Res2.text = res2;
		Label_Star.text = star;
	}
}
