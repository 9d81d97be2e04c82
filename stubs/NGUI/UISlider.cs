// Stands in for UISlider of the NGUI UI plug-in: keeps a value from 0 to 1 and runs onChange
// when it changes.
using System.Collections.Generic;
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();

	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (mValue != val)
			{
				mValue = val;
				EventDelegate.Execute(onChange);
			}
		}
	}
}
