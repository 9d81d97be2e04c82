using UnityEngine;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the castle evolution screen. Each call
/// forwards to the UI_Build_Evolution_Castle_Data on the screen object it is given; a null object
/// is skipped.
/// </summary>
public class UI_Build_Evolution_Castle_Manager
{
	private static UI_Build_Evolution_Castle_Manager ms_this;

	public static UI_Build_Evolution_Castle_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_Build_Evolution_Castle_Manager();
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
			TargetObject.GetComponent<UI_Build_Evolution_Castle_Data>().Disappear();
		}
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Build_Evolution_Castle_Data>().Display();
		}
	}

	public void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Build_Evolution_Castle_Data>().SetButton_Close(fun_target, fun_name, fun_par);
		}
	}

	public void SetButton_Evolution(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Build_Evolution_Castle_Data>().SetButton_Evolution(fun_target, fun_name, fun_par);
		}
	}
}
