/*
 * Animates the width and height of listed UISprite components between From and To, forward toward
 * To or in reverse toward From, after an optional delay. When it finishes it can snap back,
 * deactivate the sprites and notify listeners. Play overloads store settings, then restart from
 * the endpoints through Reset or continue from the current size through InitContinueData, and call
 * PlayStart, which enables the component and runs one Update at once. Each frame PlayAnime turns
 * elapsed time into 0 to 1 progress, optionally eased, and SetAnime writes the size. Vct,
 * Vct_Forward and Vct_Reverse carry the size across plays.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITween_SpriteScale : MonoBehaviour
{
	public enum Method
	{
		Linear,
		BounceIn,
		BounceOut
	}

	public int TweenGroup;

	public bool UseAnimeCurve;

	/// <summary>
	/// Read only when UseAnimeCurve is set. It maps eased progress to the fraction of the distance
	/// travelled; keys at (0,0) and (1,1) keep the start and end on the endpoints.
	/// </summary>
	public AnimationCurve AnimeCurve = new AnimationCurve(new Keyframe[]
	{
		new Keyframe(0f, 0f, 0f, 1f),
		new Keyframe(1f, 1f, 1f, 0f)
	});

	public Vector2 From = Vector2.zero;

	public Vector2 To = Vector2.zero;

	public float Duration;

	public float Delay;

	public bool IgnoreTimeScale = true;

	public bool Loop;

	/// <summary>
	/// When set, a finished tween snaps the sprites back to the endpoint it started from: From
	/// after forward play, To after reverse play.
	/// </summary>
	public bool ResetWhenFinsh;

	/// <summary>
	/// Set only by the Play overloads that take _DisableWhenFinsh, and kept for later plays. When
	/// true, finishing deactivates the GameObject of every listed sprite.
	/// </summary>
	private bool DisableWhenFinsh;

	public Method method;

	public List<UISprite> TweenTransformList = new List<UISprite>();

	public GameObject eventReceiver;

	public string callWhenFinished;

	[HideInInspector]
	public object parameter;

	private UISprite Trans;

	private int TweenTransformListCount;

	private int MessageListCount;

	private float delay_now;

	private float time_now;

	/// <summary>
	/// Progress of the current play, 0 to 1 before easing; forced to 1 when Duration is 0.
	/// </summary>
	private float realtime;

	/// <summary>
	/// Reciprocal of Duration, used for curve progress. Duration 0 makes it positive infinity,
	/// which PlayAnime does not read in that case.
	/// </summary>
	private float animetime;

	private List<UI_Struct_ButtonMessage> MessageList = new List<UI_Struct_ButtonMessage>();

	private UI_Struct_ButtonMessage Msg = default(UI_Struct_ButtonMessage);

	private float time_delta = 0.016667f;

	/// <summary>
	/// Vct is the size last written. Vct_Forward is where forward play starts and Vct_Reverse is
	/// where reverse play starts. Each direction rewrites the other's start on every frame, so a
	/// reverse play after a stopped forward play begins at the size reached.
	/// </summary>
	private bool Forward = true;

	private Vector2 Vct = Vector2.zero;

	private Vector2 Vct_Forward = Vector2.zero;

	private Vector2 Vct_Reverse = Vector2.zero;

	public List<UI_Struct_ButtonMessage> eventReceiverList
	{
		get
		{
			return this.MessageList;
		}
		set
		{
			this.MessageList = value;
		}
	}

	private void Awake()
	{
		if (this.Delay < 0f)
		{
			this.Delay = 0f;
		}
		if (this.Duration < 0f)
		{
			this.Duration = 0f;
		}
		this.GetMessageListCount();
		this.GetTweenListCount();
		// Vct starts at From, so a continuing play made before any animation has run begins from
		// From.
		this.Vct = this.From;
		this.Reset();
	}

	private void OnEnable()
	{
		// Disables the component when there are no sprites to animate.
		if (this.GetTweenListCount() <= 0 && this != null)
		{
			base.enabled = false;
		}
	}

	private int GetTweenListCount()
	{
		this.TweenTransformListCount = this.TweenTransformList.Count;
		return this.TweenTransformListCount;
	}

	private int GetMessageListCount()
	{
		this.MessageListCount = this.MessageList.Count;
		return this.MessageListCount;
	}

	public void AddEventReceiverList(GameObject fun_target, string fun_name, object fun_par)
	{
		UI_Struct_ButtonMessage uI_Struct_ButtonMessage = new UI_Struct_ButtonMessage();
		uI_Struct_ButtonMessage.m_eventReceiver = fun_target;
		uI_Struct_ButtonMessage.m_callWhenFinished = fun_name;
		uI_Struct_ButtonMessage.m_par = fun_par;
		this.MessageList.Add(uI_Struct_ButtonMessage);
	}

	public void RemoveEventReceiverList(GameObject fun_target, string fun_name)
	{
		int messageListCount = this.GetMessageListCount();
		if (messageListCount > 0)
		{
			for (int i = messageListCount - 1; i >= 0; i--)
			{
				if (this.MessageList[i].m_eventReceiver == fun_target)
				{
					if (this.MessageList[i].m_callWhenFinished == fun_name)
					{
						this.MessageList.RemoveAt(i);
					}
				}
			}
		}
	}

	public void ClearEventReceiverList()
	{
		this.MessageList.Clear();
	}

	/// <summary>
	/// Overloads that omit a setting keep its current value. resetOnPlay true restarts from From or
	/// To; false continues from the size last written.
	/// </summary>
	public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay, GameObject _eventReceiver, string _callWhenFinished, object _parameter)
	{
		this.Duration = _duration;
		this.Delay = _delay;
		this.eventReceiver = _eventReceiver;
		this.callWhenFinished = _callWhenFinished;
		this.parameter = _parameter;
		if (resetOnPlay)
		{
			this.Reset();
		}
		else
		{
			this.InitContinueData();
		}
		this.PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay, GameObject _eventReceiver, string _callWhenFinished)
	{
		this.Duration = _duration;
		this.Delay = _delay;
		this.eventReceiver = _eventReceiver;
		this.callWhenFinished = _callWhenFinished;
		if (resetOnPlay)
		{
			this.Reset();
		}
		else
		{
			this.InitContinueData();
		}
		this.PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, bool _DisableWhenFinsh, float _duration, float _delay)
	{
		this.DisableWhenFinsh = _DisableWhenFinsh;
		this.Duration = _duration;
		this.Delay = _delay;
		if (resetOnPlay)
		{
			this.Reset();
		}
		else
		{
			this.InitContinueData();
		}
		this.PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, float _duration, float _delay)
	{
		this.Duration = _duration;
		this.Delay = _delay;
		if (resetOnPlay)
		{
			this.Reset();
		}
		else
		{
			this.InitContinueData();
		}
		this.PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, GameObject _eventReceiver, string _callWhenFinished, object _parameter)
	{
		this.eventReceiver = _eventReceiver;
		this.callWhenFinished = _callWhenFinished;
		this.parameter = _parameter;
		if (resetOnPlay)
		{
			this.Reset();
		}
		else
		{
			this.InitContinueData();
		}
		this.PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, GameObject _eventReceiver, string _callWhenFinished)
	{
		this.eventReceiver = _eventReceiver;
		this.callWhenFinished = _callWhenFinished;
		if (resetOnPlay)
		{
			this.Reset();
		}
		else
		{
			this.InitContinueData();
		}
		this.PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay, bool _DisableWhenFinsh)
	{
		this.DisableWhenFinsh = _DisableWhenFinsh;
		if (resetOnPlay)
		{
			this.Reset();
		}
		else
		{
			this.InitContinueData();
		}
		this.PlayStart(isForward);
	}

	public void Play(bool isForward, bool resetOnPlay)
	{
		if (resetOnPlay)
		{
			this.Reset();
		}
		else
		{
			this.InitContinueData();
		}
		this.PlayStart(isForward);
	}

	public void Play(bool isForward)
	{
		this.InitContinueData();
		this.PlayStart(isForward);
	}

	/// <summary>
	/// Always continues from the current size; Play(true, true) restarts from From instead.
	/// </summary>
	public void PlayForward()
	{
		this.InitContinueData();
		this.PlayStart(true);
	}

	public void PlayReverse()
	{
		this.InitContinueData();
		this.PlayStart(false);
	}

	/// <summary>
	/// Zeroes the timers and makes forward play start at From and reverse play start at To.
	/// </summary>
	public void Reset()
	{
		this.animetime = 1f / this.Duration;
		this.delay_now = 0f;
		this.time_now = 0f;
		this.Vct_Forward = this.From;
		this.Vct_Reverse = this.To;
	}

	private void InitContinueData()
	{
		this.Vct_Forward = this.Vct;
		this.Vct_Reverse = this.Vct;
	}

	private void PlayStart(bool _Forward)
	{
		this.Forward = _Forward;
		this.delay_now = 0f;
		this.time_now = 0f;
		this.animetime = 1f / this.Duration;
		if (this.GetTweenListCount() > 0)
		{
			// With zero or negative Duration the component stays enabled only while a Delay must
			// pass. With no delay, the immediate Update finishes at full progress, writing the
			// final size and sending callbacks.
			if (this.Duration <= 0f)
			{
				if (this != null)
				{
					base.enabled = this.Delay > 0f;
				}
				this.Duration = 0f;
				this.Update();
			}
			else
			{
				if (this != null)
				{
					base.enabled = true;
				}
				this.Update();
			}
		}
		else
		{
			// With no sprites the tween completes at once: the component disables itself and sends
			// the list callbacks before the single callback, the reverse of the order Update uses.
			if (this != null)
			{
				base.enabled = false;
			}
			if (this.DisableWhenFinsh)
			{
				this.SetDisable();
			}
			this.SendMessageList();
			this.SendMessageEvent();
		}
	}

	private void Update()
	{
		if (this.IgnoreTimeScale)
		{
			this.time_delta = RealTime.deltaTime;
		}
		else
		{
			this.time_delta = Time.deltaTime;
		}
		if (this.delay_now >= this.Delay)
		{
			if (this.time_now < this.Duration)
			{
				this.PlayAnime();
				this.time_now += this.time_delta;
			}
			else
			{
				// Clamping time to Duration makes the last write land exactly on the target:
				// progress 1 gives To for forward play and From for reverse play.
				this.time_now = this.Duration;
				this.PlayAnime();
				// Loop restarts from the endpoints through Reset, not from the size reached, and
				// leaves the component enabled, so callbacks fire at the end of every cycle.
				if (this.Loop)
				{
					this.Reset();
				}
				else
				{
					if (this != null)
					{
						base.enabled = false;
					}
					if (this.DisableWhenFinsh)
					{
						this.SetDisable();
					}
				}
				// Runs after the final PlayAnime, so the end size written above is replaced within
				// the same frame.
				if (this.ResetWhenFinsh)
				{
					if (this.Forward)
					{
						this.Vct = this.From;
						this.SetAnime(this.From);
					}
					else
					{
						this.Vct = this.To;
						this.SetAnime(this.To);
					}
				}
				this.SendMessageEvent();
				this.SendMessageList();
			}
		}
		else
		{
			this.delay_now += this.time_delta;
		}
	}

	private void PlayAnime()
	{
		if (this.Forward)
		{
			if (this.UseAnimeCurve)
			{
				if (this.Duration <= 0f)
				{
					this.realtime = 1f;
				}
				else
				{
					this.realtime = this.animetime * this.time_now;
				}
				// BounceIn applies BounceLogic to progress directly; BounceOut mirrors it as 1 -
				// BounceLogic(1 - t).
				if (this.method != Method.Linear)
				{
					if (this.method == Method.BounceIn)
					{
						this.realtime = this.BounceLogic(this.realtime);
					}
					else if (this.method == Method.BounceOut)
					{
						this.realtime = 1f - this.BounceLogic(1f - this.realtime);
					}
				}
				// With the curve on, the eased progress goes through AnimeCurve.Evaluate, and the
				// curve's value sets the fraction of the distance to To.
				this.Vct = this.Vct_Forward + (this.To - this.Vct_Forward) * this.AnimeCurve.Evaluate(this.realtime);
			}
			else
			{
				if (this.Duration <= 0f)
				{
					this.realtime = 1f;
				}
				else
				{
					this.realtime = this.time_now / this.Duration;
				}
				if (this.method != Method.Linear)
				{
					if (this.method == Method.BounceIn)
					{
						this.realtime = this.BounceLogic(this.realtime);
					}
					else if (this.method == Method.BounceOut)
					{
						this.realtime = 1f - this.BounceLogic(1f - this.realtime);
					}
				}
				// Example: From (0,0), To (100,50), Duration 0.5, Linear, no curve. At time_now
				// 0.25 progress is 0.5, so Vct becomes (50,25), starting from Vct_Forward (0,0).
				this.Vct = this.Vct_Forward + (this.To - this.Vct_Forward) * this.realtime;
			}
			// Moves the reverse start to the size just written, so a later reverse play continues
			// from here.
			this.Vct_Reverse = this.Vct;
			this.SetAnime(this.Vct);
		}
		else
		{
			if (this.UseAnimeCurve)
			{
				if (this.Duration <= 0f)
				{
					this.realtime = 1f;
				}
				else
				{
					this.realtime = this.animetime * this.time_now;
				}
				if (this.method != Method.Linear)
				{
					if (this.method == Method.BounceIn)
					{
						this.realtime = this.BounceLogic(this.realtime);
					}
					else if (this.method == Method.BounceOut)
					{
						this.realtime = 1f - this.BounceLogic(1f - this.realtime);
					}
				}
				// Reverse play moves from Vct_Reverse toward From by the same fraction: starting
				// at (100,50) with From (0,0), progress 0.5 gives (50,25).
				this.Vct = this.Vct_Reverse - (this.Vct_Reverse - this.From) * this.AnimeCurve.Evaluate(this.realtime);
			}
			else
			{
				if (this.Duration <= 0f)
				{
					this.realtime = 1f;
				}
				else
				{
					this.realtime = this.time_now / this.Duration;
				}
				if (this.method != Method.Linear)
				{
					if (this.method == Method.BounceIn)
					{
						this.realtime = this.BounceLogic(this.realtime);
					}
					else if (this.method == Method.BounceOut)
					{
						this.realtime = 1f - this.BounceLogic(1f - this.realtime);
					}
				}
				this.Vct = this.Vct_Reverse - (this.Vct_Reverse - this.From) * this.realtime;
			}
			// Moves the forward start to the size just written, so a later forward play continues
			// from here.
			this.Vct_Forward = this.Vct;
			this.SetAnime(this.Vct);
		}
	}

	/// <summary>
	/// Piecewise quadratic easing. Input 0 gives 0, and input 1 takes the last branch: 7.5625 ×
	/// 0.0454546² + 0.984375 ≈ 1. Input 0.5 takes the second branch: 7.5625 × 0.045454² + 0.75 ≈
	/// 0.766.
	/// </summary>
	private float BounceLogic(float val)
	{
		if (val < 0.363636f)
		{
			val = 7.5685f * val * val;
		}
		else if (val < 0.727272f)
		{
			float num = 7.5625f;
			float num2 = val - 0.545454f;
			val = num2;
			val = num * num2 * val + 0.75f;
		}
		else if (val < 0.90909f)
		{
			float num3 = 7.5625f;
			float num4 = val - 0.818181f;
			val = num4;
			val = num3 * num4 * val + 0.9375f;
		}
		else
		{
			float num5 = 7.5625f;
			float num6 = val - 0.9545454f;
			val = num6;
			val = num5 * num6 * val + 0.984375f;
		}
		return val;
	}

	/// <summary>
	/// Sizes are cast to int, which truncates toward zero, so 50.9 becomes 50. The loop uses the
	/// count cached by the last GetTweenListCount and skips null entries.
	/// </summary>
	private void SetAnime(Vector2 v)
	{
		if (this.TweenTransformListCount > 0)
		{
			for (int i = 0; i < this.TweenTransformListCount; i++)
			{
				this.Trans = this.TweenTransformList[i];
				if (this.Trans != null)
				{
					this.Trans.width = (int)v.x;
					this.Trans.height = (int)v.y;
				}
			}
		}
	}

	/// <summary>
	/// Deactivates each listed sprite's GameObject, skipping null entries; uses the cached count
	/// like SetAnime.
	/// </summary>
	private void SetDisable()
	{
		if (this.TweenTransformListCount > 0)
		{
			for (int i = 0; i < this.TweenTransformListCount; i++)
			{
				this.Trans = this.TweenTransformList[i];
				if (this.Trans != null)
				{
					this.Trans.gameObject.SetActive(false);
				}
			}
		}
	}

	private void SendMessageEvent()
	{
		if (this.eventReceiver != null && this.callWhenFinished != null)
		{
			// Sends this GameObject as the argument when parameter is null. DontRequireReceiver
			// means a missing method raises no error.
			if (this.parameter == null)
			{
				this.eventReceiver.SendMessage(this.callWhenFinished, base.gameObject, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				this.eventReceiver.SendMessage(this.callWhenFinished, this.parameter, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	private void SendMessageList()
	{
		if (this.GetMessageListCount() > 0)
		{
			// Iterates a copy, so callbacks that add or remove entries during the loop affect only
			// later sends.
			List<UI_Struct_ButtonMessage> list = new List<UI_Struct_ButtonMessage>(this.MessageList);
			for (int i = 0; i < list.Count; i++)
			{
				this.Msg = list[i];
				if (this.Msg.m_eventReceiver != null && this.Msg.m_callWhenFinished != null)
				{
					this.Msg.m_eventReceiver.SendMessage(this.Msg.m_callWhenFinished, this.Msg.m_par, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
