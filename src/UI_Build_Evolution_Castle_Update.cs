using UnityEngine;

/// <summary>
/// View of the castle evolution screen: its close and evolution buttons.
/// </summary>
public class UI_Build_Evolution_Castle_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_Evolution;

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}

	public void SetButton_Evolution(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Evolution, fun_target, fun_name, fun_par);
	}
}
