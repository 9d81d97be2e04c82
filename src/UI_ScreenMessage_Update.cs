using UnityEngine;

/// <summary>
/// View of the screen message overlay: a hint line, a hint tip line, an info line and an error
/// line. Each shown text stays for its duration and then hides itself; a duration of 0 or less
/// keeps it until it is told to disappear.
/// </summary>
public class UI_ScreenMessage_Update : MonoBehaviour
{
	public UILabel Label_Hint;
	public UILabel Label_Hint_Tip;
	public UILabel Label_Info;
	public UILabel Label_Error;

	// The time each line hides at, on the realtime clock; 0 when it has no timeout.
	private float mHintHideTime;
	private float mHintTipHideTime;
	private float mInfoHideTime;
	private float mErrorHideTime;

	void Update()
	{
		float now = Time.realtimeSinceStartup;
		mHintHideTime = HideWhenDue(Label_Hint, mHintHideTime, now);
		mHintTipHideTime = HideWhenDue(Label_Hint_Tip, mHintTipHideTime, now);
		mInfoHideTime = HideWhenDue(Label_Info, mInfoHideTime, now);
		mErrorHideTime = HideWhenDue(Label_Error, mErrorHideTime, now);
	}

	public void Set_Hint_Text(string Text, float Duration)
	{
		mHintHideTime = Show(Label_Hint, Text, Duration);
	}

	public void Set_Hint_Tip_Text(string Text, float Duration)
	{
		mHintTipHideTime = Show(Label_Hint_Tip, Text, Duration);
	}

	/// <summary>
	/// Hides the hint, and its tip, Delay seconds from now.
	/// </summary>
	public void Set_Hint_Disappear(float Delay)
	{
		mHintHideTime = Time.realtimeSinceStartup + Delay;
		mHintTipHideTime = mHintHideTime;
	}

	public void Set_Hint_DisappearImmediate()
	{
		mHintHideTime = 0f;
		mHintTipHideTime = 0f;
		Label_Hint.gameObject.SetActive(false);
		Label_Hint_Tip.gameObject.SetActive(false);
	}

	public void Set_Info_Text(string Text, float Duration)
	{
		mInfoHideTime = Show(Label_Info, Text, Duration);
	}

	public void Set_Info_Disappear(float Delay)
	{
		mInfoHideTime = Time.realtimeSinceStartup + Delay;
	}

	public void Set_Info_DisappearImmediate()
	{
		mInfoHideTime = 0f;
		Label_Info.gameObject.SetActive(false);
	}

	public void Set_Error_Text(string Text, float Duration)
	{
		mErrorHideTime = Show(Label_Error, Text, Duration);
	}

	private float Show(UILabel label, string text, float duration)
	{
		label.text = text;
		label.gameObject.SetActive(true);
		return duration > 0f ? Time.realtimeSinceStartup + duration : 0f;
	}

	private float HideWhenDue(UILabel label, float hideTime, float now)
	{
		if (hideTime > 0f && now >= hideTime)
		{
			label.gameObject.SetActive(false);
			return 0f;
		}
		return hideTime;
	}
}
