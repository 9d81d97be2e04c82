using UnityEngine;
using inch.dramevo;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the screen message overlay. Each call
/// forwards to the UI_ScreenMessage_Data on the screen object it is given; a null object is
/// skipped.
/// </summary>
public class UI_ScreenMessage_Manager
{
	private static UI_ScreenMessage_Manager ms_this;

	public static UI_ScreenMessage_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_ScreenMessage_Manager();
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
	/// Hides the overlay; with isDestroyWhenFinish it is destroyed instead of only deactivated.
	/// </summary>
	public void Disappear(GameObject TargetObject, bool isDestroyWhenFinish)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_ScreenMessage_Data>().Display(false, isDestroyWhenFinish);
		}
	}

	public void Set_Error_Text(GameObject TargetObject, string Text, float Duration)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_ScreenMessage_Data>().Set_Error_Text(Text, Duration);
		}
	}

	public void Set_Hint_Disappear(GameObject TargetObject, float Delay)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_ScreenMessage_Data>().Set_Hint_Disappear(Delay);
		}
	}

	public void Set_Hint_DisappearImmediate(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_ScreenMessage_Data>().Set_Hint_DisappearImmediate();
		}
	}

	public void Set_Hint_Text(GameObject TargetObject, string Text, float Duration)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_ScreenMessage_Data>().Set_Hint_Text(Text, Duration);
		}
	}

	public void Set_Hint_Tip_Text(GameObject TargetObject, string Text, float Duration)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_ScreenMessage_Data>().Set_Hint_Tip_Text(Text, Duration);
		}
	}

	public void Set_Info_Text(GameObject TargetObject, string Text, float Duration)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_ScreenMessage_Data>().Set_Info_Text(Text, Duration);
		}
	}

	// The overloads with a text id take the text from the hints table, as
	// GameManager.Show_ScreenMessage_Hint does.

	public void Set_Error_Text(GameObject TargetObject, int TextID, float Duration)
	{
		Set_Error_Text(TargetObject, GetHintText(TextID), Duration);
	}

	public void Set_Hint_Text(GameObject TargetObject, int TextID, float Duration)
	{
		Set_Hint_Text(TargetObject, GetHintText(TextID), Duration);
	}

	public void Set_Hint_Tip_Text(GameObject TargetObject, int TextID, float Duration)
	{
		Set_Hint_Tip_Text(TargetObject, GetHintText(TextID), Duration);
	}

	public void Set_Info_Text(GameObject TargetObject, int TextID, float Duration)
	{
		Set_Info_Text(TargetObject, GetHintText(TextID), Duration);
	}

	private string GetHintText(int TextID)
	{
		return DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(TextID).content.GetValue();
	}
}
