using UnityEngine;

/// <summary>
/// View of the box shown while the player's homeland is under attack: how many seconds until the
/// player can come back, and the confirm button.
/// </summary>
public class UI_Root_BeingAttackMessage_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Confirm;
	public UILabel Label_Late;

	/// <summary>
	/// The wait, in seconds, as minutes and seconds.
	/// </summary>
	public void SetButton_Late(int seconds)
	{
		Label_Late.text = (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
	}

	public void SetButton_Confirm(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Confirm, fun_target, fun_name, fun_par);
	}
}
