/*
 * Drives UIPanel.alpha on the panels in TweenPanelList through a timed fade with an optional
 * delay, bounce easing and AnimationCurve. It announces the end through SendMessage to
 * eventReceiver and to the entries of MessageList. Play overloads store their arguments in
 * persistent fields, then prepare the start points with Reset (From for forward, To for reverse)
 * or with InitContinueData (the current alpha), and call PlayStart. PlayStart restarts the clocks
 * and calls Update directly; Unity then keeps calling Update each frame while the component is
 * enabled. This continues until the end value is written and the component switches itself off,
 * unless Loop is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITween_AlphaPanel : MonoBehaviour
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
	
	public int TweenGroup;
    public bool Loop;
    public bool ResetWhenFinsh;
    private bool DisableWhenFinsh;
	
	public Method method;
	private bool Forward = true;
	public GameObject eventReceiver;
	public string callWhenFinished;
	
	public List<UIPanel> TweenPanelList = new List<UIPanel>();
	
	private List<UI_Struct_ButtonMessage>	MessageList	= new List<UI_Struct_ButtonMessage> ();
	
	public List <UI_Struct_ButtonMessage> eventReceiverList
	{
		get { return MessageList; } set { MessageList = value; }
	}
	
	private UI_Struct_ButtonMessage Msg = new UI_Struct_ButtonMessage();
	
	private UIPanel Panel;
	/// <summary>
	/// Cached count that SetAnime and SetDisable loop up to; it is refreshed in Awake, OnEnable and
	/// PlayStart, so the panel list must not shrink during a play.
	/// </summary>
	private int TweenPanelListCount;
	private int MessageListCount;
	[HideInInspector]
	public object parameter;
	
	/// <summary>
	/// Seconds waited and seconds tweened in the current play; both go back to 0 on every PlayStart
	/// and on every Reset.
	/// </summary>
	private float delay_now = 0;
	private float time_now = 0;
	private float realtime;
	private float animetime;
	private float alpha;
	private float alpha_Forward;
	private float alpha_Reverse;
	
	/// <summary>
	/// Negative inspector values are clamped once here; values passed to Play are not.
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
	/// With no panels the component disables itself, so Update does not run.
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
		TweenPanelListCount = TweenPanelList.Count;
		return TweenPanelListCount;
	}
	
	private int GetMessageListCount()
	{
		MessageListCount = MessageList.Count;
		return MessageListCount;
	}
	
	/// <summary>
	/// fun_par defaults to null, and that null is then the argument sent with this entry's message.
	/// </summary>
	public void AddEventReceiverList(GameObject fun_target, string fun_name, object fun_par = null)
	{
		UI_Struct_ButtonMessage NewMsg = new UI_Struct_ButtonMessage ();
		
		NewMsg.m_eventReceiver = fun_target;
		NewMsg.m_callWhenFinished = fun_name;
		NewMsg.m_par = fun_par;
		
		MessageList.Add (NewMsg);
	}
	
	/// <summary>
	/// Iterates from the end so removals keep the remaining indices valid; all entries matching
	/// both the target and the method name are removed.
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
	/// Duration, Delay, eventReceiver, callWhenFinished and parameter keep the values given here
	/// for later plays that do not pass them.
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

	/// <summary>
	/// _delay defaults to 0, so the two-float call with one float plays without a delay.
	/// </summary>
	public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay = 0f)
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
	/// Continues from the last written alpha in the given direction, keeping the current Duration,
	/// Delay and receivers.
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
	/// Rewinds both clocks and sets the start points to From and To. With Duration 0, 1 / Duration
	/// is float infinity, and PlayAnime never reads it because it takes realtime 1 in that case.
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
			// An instant tween with no delay disables the component and finishes inside the direct Update call.
			if (Duration <= 0 && Delay <= 0)
			{
				if (this != null)
				{
					enabled = false;
				}
				Duration = 0;
				Update();
			}
			else
			{
				// With Delay > 0, a non-positive Duration is kept as given; the play waits out the
				// delay, then its first step finds time_now >= Duration and writes the end value
				// with realtime 1.
				if (this != null)
				{
					enabled = true;
				}
				Update();
			}
		}
		else
		{
			// An empty panel list ends the play at once: the component turns off, and both
			// notifications go out in the same call.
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
	/// While delay_now is below Delay only the clock advances; after that PlayAnime runs each
	/// frame, and time_now grows afterwards, so the first frame writes the start value.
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
				// Clamping gives a final fraction of exactly 1, so the panels end on To (forward)
				// or From (reverse) however large the last frame step was.
				time_now = Duration;
				PlayAnime();
				
				// Loop restarts from From/To with the component still enabled, and the
				// notifications below are sent at the end of each cycle.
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

				// The snap back to the play's start value happens in the same frame as the end
				// value, so the panels are left at From after a forward play and at To after a
				// reverse one.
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
	
	/// <summary>
	/// Reverse example, linear, alpha_Reverse 1, From 0, Duration 2, time_now 0.5: realtime is 0.25
	/// and alpha = 1 − (1 − 0) × 0.25 = 0.75. Forward plays mirror this, moving from alpha_Forward
	/// toward To.
	/// </summary>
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
						// BounceOut mirrors BounceLogic as 1 − BounceLogic(1 − t), so 0 and 1
						// still map to themselves.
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
	/// Takes a fraction in [0,1]. It returns a value that reaches about 1 at 1/2.75, then drops and
	/// returns to 1 three times, with lows of 0.75, 0.9375 and 0.984375. BounceLogic(0) is 0 and
	/// BounceLogic(1) is 1.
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
		if (TweenPanelListCount > 0)
		{
			for (int i = 0; i < TweenPanelListCount; i++)
			{
				Panel = TweenPanelList[i];
				if (Panel != null)
				{
					Panel.alpha = a;
				}
			}
		}
	}
	
	void SetDisable()
	{
		if (TweenPanelListCount > 0)
		{
			for (int i = 0; i < TweenPanelListCount; i++)
			{
				Panel = TweenPanelList[i];
				
				if (Panel != null)
				{
					Panel.gameObject.SetActive(false);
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
	/// The loop stops at the smaller of the cached and live counts, because a receiver's method
	/// runs during SendMessage and may remove entries from the list.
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
