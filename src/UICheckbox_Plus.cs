using UnityEngine;

/// <summary>
/// The game's checkbox for NGUI widgets: a click toggles it and checkSprite shows the state. The
/// checkboxes under one radioButtonRoot form a group where checking one unchecks the others, and
/// one of them can only be unchecked by the code while optionCanBeNone is true.
/// </summary>
public class UICheckbox_Plus : MonoBehaviour
{
	public UISprite checkSprite;
	public bool startsChecked = true;
	public Transform radioButtonRoot;
	public bool optionCanBeNone = false;

	private bool mChecked = true;
	private bool mStarted = false;

	public bool isChecked
	{
		get
		{
			return mChecked;
		}
		set
		{
			if (radioButtonRoot == null || value || optionCanBeNone || !mStarted)
			{
				Set(value);
			}
		}
	}

	private void Awake()
	{
		if (checkSprite != null)
		{
			checkSprite.alpha = startsChecked ? 1f : 0f;
		}
	}

	private void Start()
	{
		mChecked = !startsChecked;
		mStarted = true;
		Set(startsChecked);
	}

	private void OnClick()
	{
		if (enabled)
		{
			isChecked = !isChecked;
		}
	}

	private void Set(bool state)
	{
		if (!mStarted)
		{
			mChecked = state;
			startsChecked = state;
			if (checkSprite != null)
			{
				checkSprite.alpha = state ? 1f : 0f;
			}
		}
		else if (mChecked != state)
		{
			if (radioButtonRoot != null && state)
			{
				UICheckbox_Plus[] cbs = radioButtonRoot.GetComponentsInChildren<UICheckbox_Plus>(true);
				for (int i = 0; i < cbs.Length; i++)
				{
					UICheckbox_Plus cb = cbs[i];
					if (cb != this && cb.radioButtonRoot == radioButtonRoot)
					{
						cb.Set(false);
					}
				}
			}
			mChecked = state;
			if (checkSprite != null)
			{
				checkSprite.alpha = mChecked ? 1f : 0f;
			}
		}
	}
}
