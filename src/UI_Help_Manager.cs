using UnityEngine;

/// <summary>
/// Static entry points for the help window (UI_Manager.Create_Help): it holds one page per
/// UI_Type_Help, named after it, in a list seen through a draggable camera. Every method does
/// nothing when TargetObject is null.
/// </summary>
public class UI_Help_Manager
{
	public static void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.SetActive(true);
		}
	}

	/// <summary>
	/// Shows the page of this help type and hides the others.
	/// </summary>
	public static void LoadHelp(GameObject TargetObject, UI_Type_Help Type)
	{
		if (TargetObject != null)
		{
			foreach (UI_Type_Help help in System.Enum.GetValues(typeof(UI_Type_Help)))
			{
				GameObject page = GameHelper.FindGameObjectRecursive(TargetObject, help.ToString());
				if (page != null)
				{
					page.SetActive(help == Type);
				}
			}
		}
	}

	/// <summary>
	/// Scrolls the help list to Position (0 is the top of the page, a part further down is below
	/// 0), so a screen opens its help at the part about it.
	/// </summary>
	public static void SetCam(GameObject TargetObject, int Position)
	{
		if (TargetObject != null)
		{
			UIDraggableCamera cam = TargetObject.GetComponentInChildren<UIDraggableCamera>();
			if (cam != null)
			{
				cam.Press(true);
				Vector3 pos = cam.transform.localPosition;
				cam.transform.localPosition = new Vector3(pos.x, Position, pos.z);
			}
		}
	}

	public static void SetCam(GameObject TargetObject, UI_Type_TargetCam Target)
	{
		SetCam(TargetObject, (int)Target);
	}
}
