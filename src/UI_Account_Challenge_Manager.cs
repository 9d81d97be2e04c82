using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the battle account screen. Each call
/// forwards to the UI_Account_Data on the screen object it is given; a null object is skipped.
/// </summary>
public class UI_Account_Challenge_Manager
{
	private static UI_Account_Challenge_Manager ms_this;

	public static UI_Account_Challenge_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_Account_Challenge_Manager();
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

	public void Disappear(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Account_Data>().Disappear();
		}
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Account_Data>().Display();
		}
	}

	public void SetAttack_State(GameObject TargetObject, bool isWin)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Account_Data>().SetAttack_State(isWin);
		}
	}

	public void SetButton_info1(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Account_Data>().SetAttack_BottomButton(fun_target, fun_name, fun_par);
		}
	}

	public void SetButton_info2(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Account_Data>().SetAccount_BottomButton(fun_target, fun_name, fun_par);
		}
	}

	public void SetLevel_BottomButton(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Account_Data>().SetLevel_BottomButton(fun_target, fun_name, fun_par);
		}
	}

	public void SetLevel_individual_ModeState(GameObject TargetObject, bool isWin)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Account_Data>().SetLevel_individual_ModeState(isWin);
		}
	}

	public void SetPage_SwitchTo(GameObject TargetObject, UI_Type_AccountPage Type)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Account_Data>().SetPage_SwitchTo(Type);
		}
	}

	public void Set_RateInfo(GameObject TargetObject, UI_Type_BattleEvaluate evaluate, int credit, int percent, string time, int Spoil_golds, int Spoil_Cry, int Spoil_Rune)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Account_Data>().SetAttack_Info(evaluate, credit, percent, time, Spoil_golds, Spoil_Cry, Spoil_Rune);
		}
	}

	public void ShowButton_Next(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Account_Data>().ShowButton_Next();
		}
	}
}
