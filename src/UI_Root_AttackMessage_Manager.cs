using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the attack message box. Each call
/// forwards to the UI_Root_AttackMessage_Data on the screen object it is given; a null object is
/// skipped.
/// </summary>
public class UI_Root_AttackMessage_Manager
{
	private static UI_Root_AttackMessage_Manager ms_this;

	public static UI_Root_AttackMessage_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_Root_AttackMessage_Manager();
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
			TargetObject.GetComponent<UI_Root_AttackMessage_Data>().Disappear();
		}
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Root_AttackMessage_Data>().Display();
		}
	}

	public void SetButton_Comfire(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Root_AttackMessage_Data>().SetButton_Comfire(fun_target, fun_name, fun_par);
		}
	}

	public void SetButton_Late(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Root_AttackMessage_Data>().SetButton_Late(fun_target, fun_name, fun_par);
		}
	}

	public void SetResLost(GameObject TargetObject, string res1, string res2, string star)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Root_AttackMessage_Data>().SetResLost(res1, res2, star);
		}
	}
}
