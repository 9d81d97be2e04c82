/*
 * Fades the alpha of the UIWidgets in TweenWidgetList over Duration seconds after Delay, then
 * sends finish notifications by SendMessage. Each Play overload stores the settings it is given.
 * It then either rewinds with Reset or keeps the current alpha through InitContinueData, and hands
 * over to PlayStart, which switches the component on or off and runs Update once straight away.
 * Update spends the delay, then advances time_now each frame; PlayAnime turns that into a 0–1
 * fraction, optionally reshapes it with BounceLogic and AnimeCurve, and writes the value through
 * SetAnime. The fields alpha, alpha_Forward and alpha_Reverse carry the current value and the
 * start points from one play to the next.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITween_Alpha : MonoBehaviour
{
	public enum Method
	{
		Linear,
		BounceIn,
		BounceOut,
	};

	public bool  UseAnimeCurve 		= false;
	public AnimationCurve AnimeCurve = new AnimationCurve (new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0));

	public float From;
	public float To = 1;
	public float Duration;
	public float Delay;
	public bool IgnoreTimeScale = true;

	private float time_delta = 0.016667f;

	/// <summary>
	/// Compared with UITween_Button.TweenGroup; a button only plays the tweens whose group equals
	/// its own.
	/// </summary>
	public int TweenGroup;
    public bool Loop;
    public bool ResetWhenFinsh;
    /// <summary>
    /// Not serialized, and only set by the Play overloads that take it; the value then stays for
    /// all later plays. When true, finishing deactivates the GameObjects of the widgets.
    /// </summary>
    private bool DisableWhenFinsh;

	public Method method;
	private bool Forward = true;
	public GameObject eventReceiver;
	public string callWhenFinished;

	public List<UIWidget> TweenWidgetList = new List<UIWidget>();

	private List<UI_Struct_ButtonMessage>	MessageList	= new List<UI_Struct_ButtonMessage> ();

	public List <UI_Struct_ButtonMessage> eventReceiverList
	{
		get { return MessageList; } set { MessageList = value; }
	}

	private UI_Struct_ButtonMessage Msg = new UI_Struct_ButtonMessage();

	private UIWidget Widget;
	/// <summary>
	/// Cached by GetTweenListCount in Awake, OnEnable and PlayStart. SetAnime and SetDisable loop
	/// up to this count, so the widget list must not shrink while a play is running.
	/// </summary>
	private int TweenWidgetListCount;
	private int MessageListCount;
	/// <summary>
	/// Sent as the SendMessage argument to eventReceiver; when it is null, the tween's own
	/// GameObject is sent instead.
	/// </summary>
	[HideInInspector]
	public object parameter;

	/// <summary>
	/// delay_now and time_now count the seconds waited and the seconds tweened in the current play;
	/// animetime is 1 / Duration, and alpha is the last value written to the widgets.
	/// </summary>
	private float delay_now = 0;
	private float time_now = 0;
	private float realtime;
	private float animetime;
	private float alpha;
	private float alpha_Forward;
	private float alpha_Reverse;

	/// <summary>
	/// Only the inspector values are clamped here; Play overloads assign Duration and Delay
	/// unchecked. Setting alpha to From makes a first non-rewinding play start at From.
	/// </summary>
	void Awake()
	{
		if (Delay < 0)
		{
			Delay = 0;
		}
		if (Duration < 0)
		{
			Duration = 0;
		}

		GetMessageListCount ();
		GetTweenListCount ();

		alpha = From;

		Reset ();
	}

	/// <summary>
	/// A tween with no widgets turns itself off on every enable, so Update never runs for it; the
	/// this != null test skips the write once the Unity object is destroyed.
	/// </summary>
	void OnEnable()
	{
		if (GetTweenListCount () <= 0) {
			if (this != null) {
				enabled = false;
			}
		}
	}

	private int GetTweenListCount()
	{
		TweenWidgetListCount = TweenWidgetList.Count;
		return TweenWidgetListCount;
	}

	private int GetMessageListCount()
	{
		MessageListCount = MessageList.Count;
		return MessageListCount;
	}

	public void AddEventReceiverList(GameObject fun_target, string fun_name, object fun_par)
	{
		UI_Struct_ButtonMessage NewMsg = new UI_Struct_ButtonMessage ();

		NewMsg.m_eventReceiver = fun_target;
		NewMsg.m_callWhenFinished = fun_name;
		NewMsg.m_par = fun_par;

		MessageList.Add (NewMsg);
	}

	/// <summary>
	/// Walks backwards so that a removal does not shift entries still to be checked; every entry
	/// matching both the receiver and the method name is dropped.
	/// </summary>
	public void RemoveEventReceiverList(GameObject fun_target, string fun_name)
	{
		int m = GetMessageListCount ();
		if (m > 0) {
			for (int j = m - 1; j >= 0; j--) {
				if (MessageList [j].m_eventReceiver == fun_target) {
					if (MessageList [j].m_callWhenFinished == fun_name) {
						MessageList.Remove (MessageList[j]);
					}
				}
			}
		}
	}

	public void ClearEventReceiverList()
	{
		MessageList.Clear ();
	}
	
	/// <summary>
	/// Every Play overload writes its arguments into fields that persist for later plays that omit
	/// them; resetOnPlay chooses between rewinding to From/To and continuing from the current
	/// alpha.
	/// </summary>
	public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay, GameObject _eventReceiver, string _callWhenFinished, object _parameter)
	{
		Duration = _duration;
		Delay = _delay;
		eventReceiver = _eventReceiver;
		callWhenFinished = _callWhenFinished;
		parameter = _parameter;

		if (resetOnPlay)
		{
			Reset();
		}
		else
		{
			InitContinueData();
		}

		PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay, GameObject _eventReceiver, string _callWhenFinished)
	{
		Duration = _duration;
		Delay = _delay;
		eventReceiver = _eventReceiver;
		callWhenFinished = _callWhenFinished;

		if (resetOnPlay)
		{
			Reset();
		}
		else
		{
			InitContinueData();
		}

		PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, bool _DisableWhenFinsh, float _duration, float _delay)
	{
		DisableWhenFinsh = _DisableWhenFinsh;
		Duration = _duration;
		Delay = _delay;

		if (resetOnPlay)
		{
			Reset();
		}
		else
		{
			InitContinueData();
		}

		PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay)
	{
		Duration = _duration;
		Delay = _delay;

		if (resetOnPlay)
		{
			Reset();
		}
		else
		{
			InitContinueData();
		}

		PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, GameObject _eventReceiver, string _callWhenFinished, object _parameter)
	{
		eventReceiver = _eventReceiver;
		callWhenFinished = _callWhenFinished;
		parameter = _parameter;
		
		if (resetOnPlay)
		{
			Reset();
		}
		else
		{
			InitContinueData();
		}
		
		PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, GameObject _eventReceiver, string _callWhenFinished)
	{
		eventReceiver = _eventReceiver;
		callWhenFinished = _callWhenFinished;
		
		if (resetOnPlay)
		{
			Reset();
		}
		else
		{
			InitContinueData();
		}
		
		PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, bool _DisableWhenFinsh)
	{
		DisableWhenFinsh = _DisableWhenFinsh;
		
		if (resetOnPlay)
		{
			Reset();
		}
		else
		{
			InitContinueData();
		}
		
		PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay)
	{
		if (resetOnPlay)
		{
			Reset();
		}
		else
		{
			InitContinueData();
		}
		
		PlayStart(isForward);
	}

	/// <summary>
	/// Play(bool), PlayForward and PlayReverse never rewind. Example: calling PlayReverse while a
	/// 0→1 fade stands at 0.4 fades from 0.4 down to From.
	/// </summary>
	public void Play(bool isForward)
	{
		InitContinueData();
		PlayStart(isForward);
	}

	public void PlayForward()
	{
		InitContinueData();
		PlayStart(true);
	}

	public void PlayReverse()
	{
		InitContinueData();
		PlayStart(false);
	}

	/// <summary>
	/// After this, forward plays start at From and reverse plays at To. With Duration 0 the float
	/// division gives infinity instead of throwing; PlayAnime does not read animetime when Duration
	/// &lt;= 0.
	/// </summary>
	public void Reset()
	{
		animetime = 1 / Duration;
		delay_now = 0;
		time_now = 0;
		alpha_Forward = From;
		alpha_Reverse = To;
	}

	void InitContinueData()
	{
		alpha_Forward = alpha;
		alpha_Reverse = alpha;
	}

	void PlayStart(bool _Forward)
	{
		Forward = _Forward;
		delay_now = 0;
		time_now = 0;
		animetime = 1 / Duration;

		if (GetTweenListCount() > 0)
		{
			// A zero or negative duration is applied in one step. Without a delay the component
			// stays disabled, and the single direct Update call jumps to the end value and fires
			// the notifications; with a delay it stays enabled until the delay has passed.
			if (Duration <= 0)
			{
				if (this != null)
				{
					enabled = Delay > 0;
				}
				Duration = 0;
				Update();
			}
			else
			{
				// The direct Update call applies the first step at once. With no delay it writes
				// the start value; with a delay it counts this frame toward the delay.
				if (this != null)
				{
					enabled = true;
				}
				Update();
			}
		}
		else
		{
			// With no widgets there is nothing to fade, so the play ends here: the component is
			// switched off and the message list is sent before eventReceiver, the reverse of the
			// order Update uses.
			if (this != null)
			{
				enabled = false;
			}
            if (DisableWhenFinsh)
            {
                SetDisable();
            }
			SendMessageList ();
			SendMessageEvent();
		}
	}

	/// <summary>
	/// PlayAnime runs before time_now advances, so the first animated frame shows the start value.
	/// The frame that finds time_now &gt;= Duration writes the exact end value.
	/// </summary>
	void Update()
	{
		if (IgnoreTimeScale)
		{
			time_delta = RealTime.deltaTime;
		}
		else
		{
			time_delta = Time.deltaTime;
		}

		if (delay_now >= Delay)
		{
			if (time_now < Duration)
			{
				PlayAnime();
				time_now = time_now + time_delta;
			}
			else
			{
				// Clamping makes the last fraction exactly 1. Example: with Duration 0.5 and 0.2 s
				// frames, time_now reaches 0.6, is clamped to 0.5, and alpha lands on To.
				time_now = Duration;
				PlayAnime();

                // Looping rewinds with Reset and leaves the component enabled, so each cycle
                // restarts from From or To, and the notifications below fire at the end of every
                // cycle.
                if (Loop)
                {
                    Reset();
                }
                else
                {
                    if (this != null)
                    {
                        enabled = false;
                    }
                    if (DisableWhenFinsh)
                    {
                        SetDisable();
                    }
                }

                if (ResetWhenFinsh)
                {
                    if (Forward)
                    {
                        alpha = From;
                        SetAnime(From);
                    }
                    else
                    {
                        alpha = To;
                        SetAnime(To);
                    }
                }

				SendMessageEvent();
				SendMessageList();
			}
		}
		else
		{
			delay_now = delay_now + time_delta;
		}
	}

	void PlayAnime()
	{
		if (Forward)
		{
			if (UseAnimeCurve)
			{
				if (Duration <= 0)
				{
					realtime = 1;
				}
				else
				{
					realtime = animetime * time_now;
				}
			
				if (method != Method.Linear)
				{
					if (method == Method.BounceIn)
					{
						realtime = BounceLogic(realtime);
					}
					else if (method == Method.BounceOut)
					{
						// BounceOut example at t = 0.5: BounceLogic(0.5) falls on the second arc,
						// 7.5625 × (0.5 − 0.545454)² + 0.75 = 0.765625, so realtime becomes
						// 0.234375.
						realtime = 1 - BounceLogic(1 - realtime);
					}
				}

				alpha = alpha_Forward + (To - alpha_Forward) * AnimeCurve.Evaluate(realtime);
			}
			else
			{
				if (Duration <= 0)
				{
					realtime = 1;
				}
				else
				{
					realtime = time_now / Duration;
				}
				
				if (method != Method.Linear)
				{
					if (method == Method.BounceIn)
					{
						realtime = BounceLogic(realtime);
					}
					else if (method == Method.BounceOut)
					{
						realtime = 1 - BounceLogic(1 - realtime);
					}
				}

				alpha = alpha_Forward + (To - alpha_Forward) * realtime;
			}
			
			alpha_Reverse = alpha;
			
			SetAnime(alpha);
		}
		else
		{
			if (UseAnimeCurve)
			{
				if (Duration <= 0)
				{
					realtime = 1;
				}
				else
				{
					realtime = animetime * time_now;
				}
				
				if (method != Method.Linear)
				{
					if (method == Method.BounceIn)
					{
						realtime = BounceLogic(realtime);
					}
					else if (method == Method.BounceOut)
					{
						realtime = 1 - BounceLogic(1 - realtime);
					}
				}

				alpha = alpha_Reverse - (alpha_Reverse - From) * AnimeCurve.Evaluate(realtime);
			}
			else
			{
				if (Duration <= 0)
				{
					realtime = 1;
				}
				else
				{
					realtime = time_now / Duration;
				}
				
				if (method != Method.Linear)
				{
					if (method == Method.BounceIn)
					{
						realtime = BounceLogic(realtime);
					}
					else if (method == Method.BounceOut)
					{
						realtime = 1 - BounceLogic(1 - realtime);
					}
				}

				alpha = alpha_Reverse - (alpha_Reverse - From) * realtime;
			}
			
			alpha_Forward = alpha;
			
			SetAnime(alpha);
		}
	}

	/// <summary>
	/// Joins four parabolic arcs split at 1/2.75, 2/2.75 and 2.5/2.75. The first rises from 0; the
	/// later arcs touch 1 at their edges and dip to 0.75, 0.9375 and 0.984375. Inputs stay within
	/// [0,1] because time_now is below Duration or clamped to it.
	/// </summary>
	float BounceLogic(float val)
	{
		if (val < 0.363636f) // 0.363636f = (1/ 2.75f)
		{
			val = 7.5685f * val * val;
		}
		else if (val < 0.727272f)	// 0.727272f = (2 / 2.75f)
		{
			float temp = 7.5625f;
			float temp2 = val - 0.545454f;	// 0.545454f = (1.5f / 2.75f)
			val = temp2;
			val = temp * temp2 * val + 0.75f;
		}
		else if (val < 0.90909f)	// 0.90909 = (2.5f / 2.75f)
		{
			float temp = 7.5625f;
			float temp2 = val - 0.818181f;	// 0.818181f = (2.25f / 2.75f)
			val = temp2;
			val = temp * temp2 * val + 0.9375f;
		}
		else
		{
			float temp = 7.5625f;
			float temp2 = val - 0.9545454f;	// 0.9545454f = (2.625f / 2.75f)
			val = temp2;
			val = temp * temp2 * val + 0.984375f;
		}

		return val;
	}

	void SetAnime(float a)
	{
		if (TweenWidgetListCount > 0)
		{
			for (int i = 0; i < TweenWidgetListCount; i++)
			{
				Widget = TweenWidgetList[i];
				if (Widget != null)
				{
					Widget.alpha = a;
				}
			}
		}
	}

	void SetDisable()
	{
		if (TweenWidgetListCount > 0)
		{
			for (int i = 0; i < TweenWidgetListCount; i++)
			{
				Widget = TweenWidgetList[i];
				
				if (Widget != null)
				{
					Widget.gameObject.SetActive(false);
				}
			}
		}
	}

	void SendMessageEvent()
	{
		if (eventReceiver != null && callWhenFinished != null)
		{
			if (parameter == null)
			{
				eventReceiver.SendMessage(callWhenFinished, gameObject, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				eventReceiver.SendMessage(callWhenFinished, parameter, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// SendMessage runs the receiver's method at once, and that method may edit the list. The
	/// second bound stops the loop if entries are removed; entries added meanwhile wait for the
	/// next finish.
	/// </summary>
	void SendMessageList()
	{
		if (GetMessageListCount () > 0) {
			for (int i = 0; i < MessageListCount && i < MessageList.Count; i++) {
				Msg = MessageList [i];
				if (Msg.m_eventReceiver != null && Msg.m_callWhenFinished != null) {
					Msg.m_eventReceiver.SendMessage (Msg.m_callWhenFinished, Msg.m_par, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
