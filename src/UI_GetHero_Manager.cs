using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the hero reward screen. Each call
/// forwards to the UI_GetHero_Data on the screen object it is given; a null object is skipped.
/// </summary>
public class UI_GetHero_Manager
{
	private static UI_GetHero_Manager ms_this;

	public static UI_GetHero_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_GetHero_Manager();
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
			TargetObject.GetComponent<UI_GetHero_Data>().Disappear();
		}
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_GetHero_Data>().Display();
		}
	}

	public void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par = 0)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_GetHero_Data>().SetButton_Close(fun_target, fun_name, fun_par);
		}
	}

	public void SetHero_Data(GameObject TargetObject, int unit_id)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_GetHero_Data>().SetHero_Data(unit_id);
		}
	}

	public void SetTip(GameObject TargetObject, string tip)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_GetHero_Data>().SetTip(tip);
		}
	}
}
