using UnityEngine;

/// <summary>
/// Singleton that GameManager uses to show and hide the connecting box. The box has no controller
/// of its own, so showing and hiding only switch the object on and off, and the same object is
/// shown again next time.
/// </summary>
public class UI_Connecting_Manager
{
	private static UI_Connecting_Manager ms_this;

	public static UI_Connecting_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_Connecting_Manager();
		}
		return ms_this;
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.SetActive(true);
		}
	}

	public void Disappear(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.SetActive(false);
		}
	}
}
