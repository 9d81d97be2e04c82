using UnityEngine;

/// <summary>
/// View of the world map screen: the back button (with its touch tip) at the top left, the player
/// name and chapter progress at the top right, the train and hero buttons and the resources on
/// the right, and the PvE stamina with its add button at the bottom right.
/// </summary>
public class UI_WorldMap_Update : MonoBehaviour
{
	public Camera MainCam;

	public UIButtonMessage_Plus Button_Back;
	public UIButton Button_Back_State;
	public GameObject Button_Back_TouchTips;

	public UILabel Label_Pass;
	public UILabel Label_Name;

	public UIButtonMessage_Plus Button_Train;
	public UIButtonMessage_Plus Button_Hero;
	public UIButton Button_Hero_State;

	public UILabel Label_Gold;
	public UILabel Label_Crystal;
	public UILabel Label_Diamond;

	public UILabel Label_Stamina;
	public UIButtonMessage_Plus Button_AddStamina;
	public UIButton Button_AddStamina_State;

	public void SetButton_Back_TouchTips_Display(bool isDisplay)
	{
		Button_Back_TouchTips.SetActive(isDisplay);
	}

	public void SetButton_Back_Display(bool isDisplay)
	{
		Button_Back.gameObject.SetActive(isDisplay);
	}

	public void SetButton_Back(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Back, fun_target, fun_name, fun_par);
	}

	public void SetButton_Back_Enable(bool enabled)
	{
		UI_Manager.SetButtonState(Button_Back_State, enabled);
	}

	public GameObject GetButton_Back_Obj()
	{
		return Button_Back.gameObject;
	}

	public Camera GetButton_Back_Cam()
	{
		return MainCam;
	}

	public Vector3 GetButton_Back_Position()
	{
		return Button_Back.transform.position;
	}

	public void Setinfo_Pass(int now_pass, int all_pass)
	{
		Label_Pass.text = now_pass.ToString() + "/" + all_pass.ToString();
	}

	public void Setinfo_name(string name)
	{
		Label_Name.text = name;
	}

	public void SetButton_Train(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Train, fun_target, fun_name, fun_par);
	}

	public void SetButton_Hero(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Hero, fun_target, fun_name, fun_par);
	}

	public void SetButton_Hero_Enable(bool enabled)
	{
		UI_Manager.SetButtonState(Button_Hero_State, enabled);
	}

	/// <summary>
	/// Shown as "present/max"; a max of 0 or less shows only the present amount.
	/// </summary>
	public void SetPlayerInfo_Self_Res(UI_Type_Resources Type, int present, int max)
	{
		string text = max > 0 ? present.ToString() + "/" + max.ToString() : present.ToString();
		switch (Type)
		{
			case UI_Type_Resources.Gold:
				Label_Gold.text = text;
				break;
			case UI_Type_Resources.Crystal:
				Label_Crystal.text = text;
				break;
			case UI_Type_Resources.Diamond:
				Label_Diamond.text = text;
				break;
		}
	}

	public void SetPveStamina(int curValue, int maxValue)
	{
		Label_Stamina.text = curValue.ToString() + "/" + maxValue.ToString();
	}

	public void SetButton_AddStamina(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_AddStamina, fun_target, fun_name, fun_par);
	}

	public void SetButton_AddStamina_Enable(bool enabled)
	{
		UI_Manager.SetButtonState(Button_AddStamina_State, enabled);
	}

	/// <summary>
	/// The hero button, which guides point at.
	/// </summary>
	public GameObject GetInstanceHeroButton_Obj()
	{
		return Button_Hero.gameObject;
	}
}
