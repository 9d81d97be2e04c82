using UnityEngine;

/// <summary>
/// View of the nickname screen: the player's icon and id, the name input (or, when renaming is
/// not allowed, the current name as plain text), the random-name dice, the change-icon button and
/// the confirm button, which stays hidden until there is a name to confirm.
/// </summary>
public class UI_InputPlayerName_Update : MonoBehaviour
{
	public Camera Cam;

	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_Confirm;
	public UIButtonMessage_Plus Button_ChangeIcon;
	public UIButton Button_ChangeIcon_State;
	public UIButtonMessage_Plus Button_Random;

	public UISprite Sprite_Icon;
	public UILabel Label_ID;

	public GameObject InputBox;
	public GameObject InputButton;
	public UIInput Input_Name;
	public UILabel Label_Name2;

	private bool mLocked = false;

	void Update()
	{
		if (!mLocked && InputBox.activeSelf && !string.IsNullOrEmpty(Input_Name.value) && !Button_Confirm.gameObject.activeSelf)
		{
			Button_Confirm.gameObject.SetActive(true);
		}
	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}

	public void SetButton_Confirm(GameObject fun_target, string fun_name, object fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Confirm, fun_target, fun_name, fun_par);
	}

	public void SetButton_ChangeIcon(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_ChangeIcon, fun_target, fun_name, fun_par);
	}

	public void SetButtonRandom(GameObject fun_target, string fun_name, object fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Random, fun_target, fun_name, fun_par);
	}

	/// <summary>
	/// Icon 0 means no icon chosen yet, which shows the default icon 8000, as on the homeland.
	/// </summary>
	public void SetPlayer_Icon(int Icon_ID)
	{
		Sprite_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, Icon_ID != 0 ? Icon_ID : 8000);
	}

	public void SetPlayer_ID(string Player_ID)
	{
		Label_ID.text = Player_ID;
	}

	/// <summary>
	/// Puts a name in the input box, as the dice does.
	/// </summary>
	public void SetPlayer_Name(string Name)
	{
		Input_Name.value = Name;
	}

	public void SetPlayer_Name2(string Name)
	{
		Label_Name2.text = Name;
	}

	/// <summary>
	/// After a successful rename the name can no longer be edited or confirmed.
	/// </summary>
	public void LockPlayerName()
	{
		mLocked = true;
		Input_Name.enabled = false;
		Button_Random.gameObject.SetActive(false);
		HideConfirmBtn();
	}

	public void HideConfirmBtn()
	{
		Button_Confirm.gameObject.SetActive(false);
	}

	public void SetRandomActive(bool isShow)
	{
		Button_Random.gameObject.SetActive(isShow);
	}

	/// <summary>
	/// Without renaming, the input box gives way to the current name.
	/// </summary>
	public void Set_Can_ChangeName(bool changeable)
	{
		InputBox.SetActive(changeable);
		Label_Name2.gameObject.SetActive(!changeable);
	}

	public string GetInputName()
	{
		return Input_Name.value;
	}

	public GameObject GetInputBox_Obj()
	{
		return InputBox;
	}

	public GameObject GetInputButton_Obj()
	{
		return InputButton;
	}

	public Camera GetInputNameCam()
	{
		return Cam;
	}

	public GameObject GetButtonConfirm_Obj()
	{
		return Button_Confirm.gameObject;
	}

	public void SetChangeIconBoxEnabled(bool isEnabled)
	{
		UI_Manager.SetButtonState(Button_ChangeIcon_State, isEnabled);
	}
}
