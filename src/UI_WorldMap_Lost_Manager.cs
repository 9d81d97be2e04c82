using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the world map defeat screen. Each call
/// forwards to the UI_WorldMap_Lost_Data on the screen object it is given; a null object is
/// skipped.
/// </summary>
public class UI_WorldMap_Lost_Manager
{
	private static UI_WorldMap_Lost_Manager ms_this;

	public static UI_WorldMap_Lost_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_WorldMap_Lost_Manager();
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
			TargetObject.GetComponent<UI_WorldMap_Lost_Data>().Disappear();
		}
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Lost_Data>().Display();
		}
	}

	public void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Lost_Data>().SetButton_Close(fun_target, fun_name, fun_par);
		}
	}

	public void SetIntensifyInfo(GameObject TargetObject, int index, int IconID, int TitleID, int DescID, GameObject fun_target = null, string fun_name = "", object fun_par = null)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Lost_Data>().SetIntensifyInfo(index, IconID, TitleID, DescID, fun_target, fun_name, fun_par);
		}
	}

	public void SetLost_Desc(GameObject TargetObject, int DescID)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Lost_Data>().SetLost_Desc(DescID);
		}
	}
}
