/*
 * Jitters a transform's local position around a captured rest position for a set time after an
 * optional delay, then puts it back and notifies listeners. A Play overload stores timing and
 * callback settings and calls PlayStart. PlayStart captures the rest position if needed, enables
 * the component and runs one Update at once; Unity then calls Update every frame while the
 * component is enabled. Update counts down the delay and draws a new random offset through
 * PlayAnime every UpdateFrame frames. When time runs out it restores the rest position and sends
 * the single callback and the registered list callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITween_Shake : MonoBehaviour
{
	public Transform TargetTransform;

	public Vector2 Range = new Vector2(6f, 6f);

	public float Duration = 0.2f;

	public float Delay;

	public int TweenGroup;

	/// <summary>
	/// Frames between new random offsets. 1 or 0 redraws every frame, and 3 redraws on one frame
	/// out of three; Awake raises negative values to 0.
	/// </summary>
	public int UpdateFrame = 1;

	public bool IgnoreTimeScale = true;

	public bool Loop;

	public GameObject eventReceiver;

	public string callWhenFinished;

	/// <summary>
	/// Argument for the callWhenFinished message; when it is null, this GameObject is sent instead.
	/// </summary>
	[HideInInspector]
	public object parameter;

	private int MessageListCount;

	private float delay_now;

	private float time_now;

	/// <summary>
	/// Countdown to the next redraw. Reset and PlayStart do not touch it, so a new play continues
	/// the count left by the previous one.
	/// </summary>
	private int frame_now;

	/// <summary>
	/// Captured once, in Awake or in the first PlayStart that finds it null. Default_TransVct then
	/// holds the rest position that offsets are added to and that ResetAnime restores.
	/// </summary>
	private Transform Default_Trans;

	private List<UI_Struct_ButtonMessage> MessageList = new List<UI_Struct_ButtonMessage>();

	private UI_Struct_ButtonMessage Msg = default(UI_Struct_ButtonMessage);

	/// <summary>
	/// Seconds added to the delay or time counter per Update; overwritten at the start of every
	/// Update.
	/// </summary>
	private float time_delta = 0.016667f;

	private Vector3 Default_TransVct = Vector3.zero;

	/// <summary>
	/// A replaced list is picked up at the next send, because SendMessageList re-reads its count.
	/// </summary>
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
		if (this.TargetTransform == null)
		{
			this.TargetTransform = (base.gameObject.transform);
		}
		// The rest position is read only here or in PlayStart, so a target moved afterwards is
		// snapped back to this captured position when the shake ends.
		if (this.Default_Trans == null)
		{
			this.Default_Trans = this.TargetTransform;
			this.Default_TransVct = this.Default_Trans.localPosition;
		}
		if (this.Delay < 0f)
		{
			this.Delay = 0f;
		}
		if (this.Duration < 0f)
		{
			this.Duration = 0f;
		}
		if (this.UpdateFrame < 0)
		{
			this.UpdateFrame = 0;
		}
		this.GetMessageListCount();
		this.Reset();
	}

	/// <summary>
	/// Awake runs first and fills TargetTransform with this transform, so the component disables
	/// itself only if the target was cleared after that.
	/// </summary>
	private void OnEnable()
	{
		if (this.TargetTransform == null && this != null)
		{
			base.enabled = false;
		}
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
			// Walks backward so that RemoveAt does not shift entries not yet visited. It removes
			// every entry that matches both receiver and method name, duplicates included.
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
	/// Overloads that omit a setting keep its current value; for example, the overload without
	/// _parameter leaves any earlier parameter in place for the finish message.
	/// </summary>
	public void Play(bool resetOnPlay, float _duration, float _delay, GameObject _eventReceiver, string _callWhenFinished, object _parameter)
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
		this.PlayStart();
	}

	public void Play(bool resetOnPlay, float _duration, float _delay, GameObject _eventReceiver, string _callWhenFinished)
	{
		this.Duration = _duration;
		this.Delay = _delay;
		this.eventReceiver = _eventReceiver;
		this.callWhenFinished = _callWhenFinished;
		if (resetOnPlay)
		{
			this.Reset();
		}
		this.PlayStart();
	}

	public void Play(bool resetOnPlay, float _duration, float _delay = 0f)
	{
		this.Duration = _duration;
		this.Delay = _delay;
		if (resetOnPlay)
		{
			this.Reset();
		}
		this.PlayStart();
	}

	public void Play(bool resetOnPlay, GameObject _eventReceiver, string _callWhenFinished, object _parameter)
	{
		this.eventReceiver = _eventReceiver;
		this.callWhenFinished = _callWhenFinished;
		this.parameter = _parameter;
		if (resetOnPlay)
		{
			this.Reset();
		}
		this.PlayStart();
	}

	public void Play(bool resetOnPlay, GameObject _eventReceiver, string _callWhenFinished)
	{
		this.eventReceiver = _eventReceiver;
		this.callWhenFinished = _callWhenFinished;
		if (resetOnPlay)
		{
			this.Reset();
		}
		this.PlayStart();
	}

	public void Play(bool resetOnPlay)
	{
		if (resetOnPlay)
		{
			this.Reset();
		}
		this.PlayStart();
	}

	public void Play()
	{
		this.PlayStart();
	}

	public void Reset()
	{
		this.delay_now = 0f;
		this.time_now = 0f;
	}

	private void PlayStart()
	{
		this.delay_now = 0f;
		this.time_now = 0f;
		if (this.TargetTransform != null)
		{
			if (this.Default_Trans == null)
			{
				this.Default_Trans = this.TargetTransform;
				this.Default_TransVct = this.Default_Trans.localPosition;
			}
			// With zero or negative Duration the component stays enabled only while a Delay must
			// pass. With no delay, the immediate Update finds time_now 0 not below Duration 0 and
			// finishes at once, restoring the position and sending callbacks.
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
			// With no target nothing can shake, so the component disables itself and reports
			// completion at once, sending the list callbacks before the single one.
			if (this != null)
			{
				base.enabled = false;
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
		// The Update on which delay_now reaches Delay only adds time, and shaking begins on the
		// next one. Example: Delay 0.05 at 0.02 s per frame gives 0.02, 0.04 and 0.06, then the
		// fourth Update shakes.
		if (this.delay_now >= this.Delay)
		{
			if (this.time_now < this.Duration)
			{
				// The decrement below runs on every Update, so UpdateFrame 3 redraws on the first,
				// fourth and seventh frames.
				if (this.frame_now <= 0)
				{
					this.PlayAnime();
					this.frame_now = this.UpdateFrame;
				}
				this.frame_now--;
				this.time_now += this.time_delta;
			}
			else
			{
				// Clamps time and restores the rest position. With Loop the counters are zeroed
				// and the component stays enabled, so callbacks fire at the end of every cycle.
				this.time_now = this.Duration;
				this.ResetAnime();
				if (this.Loop)
				{
					this.Reset();
				}
				else if (this != null)
				{
					base.enabled = false;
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
		if (this.TargetTransform != null)
		{
			// Each axis adds Range times Next(-10, 10) times 0.05; with Range.x 6 and a draw of
			// -4, the x offset is -1.2. z keeps its rest value.
			this.TargetTransform.localPosition = new Vector3(this.Default_TransVct.x + this.Range.x * (float)UI_Manager.GetRandom.Next(-10, 10) * 0.05f, this.Default_TransVct.y + this.Range.y * (float)UI_Manager.GetRandom.Next(-10, 10) * 0.05f, this.Default_TransVct.z);
		}
	}

	private void ResetAnime()
	{
		if (this.TargetTransform != null)
		{
			this.TargetTransform.localPosition = this.Default_TransVct;
		}
	}

	private void SendMessageEvent()
	{
		// Both receiver and method name must be set. DontRequireReceiver means a receiver without
		// the method raises no error.
		if (this.eventReceiver != null && this.callWhenFinished != null)
		{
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
			// Bounded by both the count read on entry and the live Count, so a callback that
			// removes entries cannot push the index past the end.
			for (int i = 0; i < this.MessageListCount && i < this.MessageList.Count; i++)
			{
				this.Msg = this.MessageList[i];
				if (this.Msg.m_eventReceiver != null && this.Msg.m_callWhenFinished != null)
				{
					this.Msg.m_eventReceiver.SendMessage(this.Msg.m_callWhenFinished, this.Msg.m_par, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
