// Stands in for UIPopupList of the NGUI UI plug-in: keeps its items and the chosen one, and runs
// onChange when the choice changes.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	string mSelectedItem;

	public string value
	{
		get { return mSelectedItem; }
		set
		{
			if (mSelectedItem != value)
			{
				mSelectedItem = value;
				if (mSelectedItem != null) EventDelegate.Execute(onChange);
			}
		}
	}
}
