using UnityEngine;

/// <summary>
/// Base of the screen controllers (UI_*_Data). HomelandUIMnger keeps one per UI_ObjectType, stacks
/// them, hands each its Parameter and calls Show and Hide as the stack changes; a screen fills in
/// Initialize (once, before it is first shown), ShowImp and HideImp.
/// </summary>
public class UI_Base_Data : MonoBehaviour
{
	/// <summary>
	/// Set by HomelandUIMnger when a window is opened over this one with UIOpenOption.HideParent.
	/// </summary>
	public bool BeHidden = false;

	/// <summary>
	/// A full-screen window hides every window under it in the stack.
	/// </summary>
	public bool FullScreen = false;

	private bool mInitialized = false;
	private bool mShown = false;

	/// <summary>
	/// What the window is opened with (HomelandUIMnger.Push), set before it is shown.
	/// </summary>
	public virtual object Parameter
	{
		get;
		set;
	}

	public virtual void Initialize()
	{
	}

	protected virtual void ShowImp()
	{
		gameObject.SetActive(true);
	}

	protected virtual void HideImp()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the window unless it is shown already, so a window that stays visible while the stack
	/// changes is not set up again.
	/// </summary>
	public void Show()
	{
		if (!mInitialized)
		{
			mInitialized = true;
			Initialize();
		}
		if (mShown && gameObject.activeSelf)
		{
			return;
		}
		mShown = true;
		ShowImp();
	}

	public void Hide()
	{
		if (!mShown)
		{
			return;
		}
		mShown = false;
		HideImp();
	}

	/// <summary>
	/// Closes the window from its own buttons: takes it off the homeland UI stack, or only hides it
	/// when it was not opened through the stack.
	/// </summary>
	public void CloseSelf()
	{
		for (int i = 0; i < (int)UI_Manager.UI_ObjectType.ResObject_Number; i++)
		{
			UI_Manager.UI_ObjectType type = (UI_Manager.UI_ObjectType)i;
			if (HomelandUIMnger.GetUIData(type) == this)
			{
				HomelandUIMnger.Pop(type);
				return;
			}
		}
		Hide();
	}
}
