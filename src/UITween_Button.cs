/*
 * Plays the alpha, panel-alpha, position, scale and rotate tween components on TweenObject whose
 * TweenGroup equals this one's. It does so on the click, press, release or double-click chosen by
 * trigger. Each matching tween receives Play(isForward, resetOnPlay), so the direction and whether
 * to rewind first are decided here. Nothing happens while this component is disabled.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UITween_Button : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnPress,
		OnRelease,
		OnDoubleClick,
	}

	public Trigger trigger;

	public int TweenGroup;
	public bool isForward = true;
	public bool resetOnPlay = true;
	public GameObject TweenObject;
	
	private UITween_Alpha[] Tween_AlphaList;
	private UITween_Alpha Tween_Alpha;
	
	private UITween_AlphaPanel[] Tween_AlphaPanelList;
	private UITween_AlphaPanel Tween_AlphaPanel;
	
	private UITween_Position[] Tween_PositionList;
	private UITween_Position Tween_Position;
	
	private UITween_Scale[] Tween_ScaleList;
	private UITween_Scale Tween_Scale;
	
	private UITween_Rotate[] Tween_RotateList;
	private UITween_Rotate Tween_Rotate;
	
	private int Length;
	
	void OnPress (bool isPressed)
	{
		if (enabled)
		{
			// && binds tighter than ||, so this reads (pressed and trigger is OnPress) or
			// (released and trigger is OnRelease).
			if (isPressed &&  (trigger == Trigger.OnPress) || 
			!isPressed && (trigger == Trigger.OnRelease))
			{
				PlayStart();
			}
		}
	}
	
	void OnClick ()
	{
		if (enabled && trigger == Trigger.OnClick)
		{
			PlayStart();
		}
	}

	void OnDoubleClick ()
	{
		if (enabled && trigger == Trigger.OnDoubleClick)
		{
			PlayStart();
		}
	}
	
	/// <summary>
	/// GetComponents is called on TweenObject itself on every trigger, so components added or
	/// removed since the last call are picked up; child objects are not searched. The five kinds
	/// start in a fixed order: alpha, panel alpha, position, scale, rotate.
	/// </summary>
	void PlayStart()
	{
		if (TweenObject != null)
		{
			Tween_AlphaList = TweenObject.GetComponents<UITween_Alpha>();
			Length = Tween_AlphaList.Length;
			for (int i = 0; i < Length; i++)
			{
				Tween_Alpha = Tween_AlphaList[i];
				if (Tween_Alpha != null)
				{
					if (Tween_Alpha.TweenGroup == TweenGroup)
					{
						Tween_Alpha.Play(isForward, resetOnPlay);
					}
				}
			}
			
			Tween_AlphaPanelList = TweenObject.GetComponents<UITween_AlphaPanel>();
			Length = Tween_AlphaPanelList.Length;
			for (int i = 0; i < Length; i++)
			{
				Tween_AlphaPanel = Tween_AlphaPanelList[i];
				if (Tween_AlphaPanel != null)
				{
					if (Tween_AlphaPanel.TweenGroup == TweenGroup)
					{
						Tween_AlphaPanel.Play(isForward, resetOnPlay);
					}
				}
			}
			
			Tween_PositionList = TweenObject.GetComponents<UITween_Position>();
			Length = Tween_PositionList.Length;
			for (int i = 0; i < Length; i++)
			{
				Tween_Position = Tween_PositionList[i];
				if (Tween_Position != null)
				{
					if (Tween_Position.TweenGroup == TweenGroup)
					{
						Tween_Position.Play(isForward, resetOnPlay);
					}
				}
			}
			
			Tween_ScaleList = TweenObject.GetComponents<UITween_Scale>();
			Length = Tween_ScaleList.Length;
			for (int i = 0; i < Length; i++)
			{
				Tween_Scale = Tween_ScaleList[i];
				if (Tween_Scale != null)
				{
					if (Tween_Scale.TweenGroup == TweenGroup)
					{
						Tween_Scale.Play(isForward, resetOnPlay);
					}
				}
			}
			
			Tween_RotateList = TweenObject.GetComponents<UITween_Rotate>();
			Length = Tween_RotateList.Length;
			for (int i = 0; i < Length; i++)
			{
				Tween_Rotate = Tween_RotateList[i];
				if (Tween_Rotate != null)
				{
					if (Tween_Rotate.TweenGroup == TweenGroup)
					{
						Tween_Rotate.Play(isForward, resetOnPlay);
					}
				}
			}
		}
	}
}
