using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the world map screen. Each call forwards
/// to the UI_WorldMap_Data on the screen object it is given; a null object is skipped.
/// </summary>
public class UI_WorldMap_Manager
{
	/// <summary>
	/// The instance is created on first use and kept; it holds no state, so every screen object
	/// shares it.
	/// </summary>
	private static UI_WorldMap_Manager ms_this;

	public static UI_WorldMap_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_WorldMap_Manager();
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

	/// <summary>
	/// A non-null object must carry UI_WorldMap_Data, or the call throws; only a null object is
	/// skipped.
	/// </summary>
	public void Disappear(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().Disappear();
		}
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().Display();
		}
	}

	/// <summary>
	/// Gives null when the object is null; callers must check before using the button.
	/// </summary>
	public GameObject GetButton_Back_Obj(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_WorldMap_Data>().GetButton_Back_Obj();
		}
		return null;
	}

	/// <summary>
	/// Reads the data's Cam member directly rather than through a method; gives null for a null
	/// object.
	/// </summary>
	public Camera GetMain_Cam(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_WorldMap_Data>().Cam;
		}
		return null;
	}

	/// <summary>
	/// Unlike the info screen's callbacks, the argument here is an int, passed through as given.
	/// </summary>
	public void SetButton_AddStamina(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().SetButton_AddStamina(fun_target, fun_name, fun_par);
		}
	}

	/// <summary>
	/// Forwards to SetButton_Addstamina_Enable, whose name differs in case from this method's.
	/// </summary>
	public void SetButton_AddStamina_Enable(GameObject TargetObject, bool enabled)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().SetButton_Addstamina_Enable(enabled);
		}
	}

	public void SetButton_Back(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().SetButton_Back(fun_target, fun_name, fun_par);
		}
	}

	public void SetButton_Back_Enable(GameObject TargetObject, bool enabled)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().SetButton_Back_Enable(enabled);
		}
	}

	public void SetButton_Hero(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().SetButton_Hero(fun_target, fun_name, fun_par);
		}
	}

	public void SetButton_Hero_Enable(GameObject TargetObject, bool enabled)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().SetButton_Hero_Enable(enabled);
		}
	}

	/// <summary>
	/// present and max are passed unchecked; this method doesn't require present to stay within
	/// max.
	/// </summary>
	public void SetPlayerInfo_Self_Res(GameObject TargetObject, UI_Type_Resources Type, int present, int max)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().SetPlayerInfo_Self_Res(Type, present, max);
		}
	}

	public void SetPveStamina(GameObject TargetObject, int curValue, int maxValue)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().SetPveStamina(curValue, maxValue);
		}
	}

	public void Setinfo_Pass(GameObject TargetObject, int now_pass, int all_pass)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().Setinfo_Pass(now_pass, all_pass);
		}
	}

	public void Setinfo_name(GameObject TargetObject, string name)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_WorldMap_Data>().Setinfo_name(name);
		}
	}
}
