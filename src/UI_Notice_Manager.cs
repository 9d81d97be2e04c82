/*
 * Lets callers that hold only the notice GameObject reach its UI_Notice_Data methods without
 * fetching the component themselves. Each wrapper checks the object for null and then calls the
 * method of the same name.
 */
using UnityEngine;

/// <summary>
/// Static helpers that forward to the UI_Notice_Data on the given notice object. A null object is
/// skipped.
/// </summary>
public static class UI_Notice_Manager
{
	public static void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			// The object must carry a UI_Notice_Data. Only a null GameObject is skipped; the
			// wrappers do not check for a missing component.
			TargetObject.GetComponent<UI_Notice_Data>().Display();
		}
	}

	public static void SetNoticeLabel_Title(GameObject TargetObject, string Title)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Notice_Data>().SetNoticeLabel_Title(Title);
		}
	}

	public static void SetNoticeLabel_Info(GameObject TargetObject, string Info)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Notice_Data>().SetNoticeLabel_Info(Info);
		}
	}

	public static void SetTextNoticeMode(GameObject TargetObject, bool isTextMode)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Notice_Data>().SetTextNoticeMode(isTextMode);
		}
	}

	public static void SetNoticePicture(GameObject TargetObject, Texture2D Picture)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Notice_Data>().SetNoticePicture(Picture);
		}
	}
}
