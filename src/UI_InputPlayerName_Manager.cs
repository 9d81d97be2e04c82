using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the nickname entry screen. Each call
/// forwards to the UI_InputPlayerName_Data on the screen object it is given; a null object is
/// skipped.
/// </summary>
public class UI_InputPlayerName_Manager
{
	private static UI_InputPlayerName_Manager ms_this;

	public static UI_InputPlayerName_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_InputPlayerName_Manager();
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
			TargetObject.GetComponent<UI_InputPlayerName_Data>().Disappear();
		}
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_InputPlayerName_Data>().Display();
		}
	}

	public static GameObject GetButtonConfirm_Obj(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_InputPlayerName_Data>().GetButtonConfirm_Obj();
		}
		return null;
	}

	public static Camera GetInputNameCam(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_InputPlayerName_Data>().GetInputNameCam();
		}
		return null;
	}
}
