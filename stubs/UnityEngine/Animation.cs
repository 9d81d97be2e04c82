// Stand-in of the Unity engine: UnityEngine.Animation, the legacy animation component. Nothing
// moves: it keeps its clips and which of them play, and a clip that doesn't loop stops playing
// once its length has passed (a queued clip then starts).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Clips become states keyed by name, and playing one turns off the other states on its layer
	/// and rewinds it to the start, or to its end at a negative speed. Queued clips wait in a list,
	/// and isPlaying and IsPlaying start the next queued clip whenever no state is playing.
	/// </summary>
	public sealed class Animation : Behaviour, IEnumerable
	{
		private List<AnimationState> m_States = new List<AnimationState>();

		private List<AnimationState> m_Queue = new List<AnimationState>();

		// The clips of the component's list (Unity's serialized m_Animations), as a bundle gives them.
		private AnimationClip[] m_Animations
		{
			set
			{
				foreach (AnimationClip c in value)
				{
					this.AddClip(c, c.name);
				}
			}
		}

		public bool playAutomatically { get; set; } = true;

		public WrapMode wrapMode { get; set; }

		public bool isPlaying
		{
			get
			{
				this.RunQueue();
				foreach (AnimationState s in this.m_States)
				{
					if (s.Playing)
					{
						return true;
					}
				}
				return false;
			}
		}

		public AnimationState this[string name]
		{
			get { return this.GetState(name); }
		}

		private AnimationState GetState(string name)
		{
			foreach (AnimationState s in this.m_States)
			{
				if (s.name == name)
				{
					return s;
				}
			}
			return null;
		}

		private AnimationState CurrentState(string name)
		{
			if (name == null)
			{
				// No default clip: the bundles give none.
				return null;
			}
			AnimationState s = this.GetState(name);
			if (s == null)
			{
				Debug.LogWarning("The AnimationClip '" + name + "' used by the Animation component '" + this.name + "' must be marked as Legacy.");
			}
			return s;
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			this.RemoveClip(newName);
			this.m_States.Add(new AnimationState(this, clip, newName));
		}

		public void RemoveClip(string clipName)
		{
			this.m_States.RemoveAll((AnimationState s) => s.name == clipName);
		}

		public bool IsPlaying(string name)
		{
			this.RunQueue();
			AnimationState s = this.GetState(name);
			return s != null && s.Playing;
		}

		private void Start(AnimationState s, bool stopOthers)
		{
			if (stopOthers)
			{
				foreach (AnimationState o in this.m_States)
				{
					if (o != s && o.layer == s.layer)
					{
						o.enabled = false;
					}
				}
			}
			s.time = s.speed < 0f ? s.length : 0f;
			s.enabled = true;
		}

		public bool Play()
		{
			return this.Play(null, PlayMode.StopSameLayer);
		}

		public bool Play(string animation)
		{
			return this.Play(animation, PlayMode.StopSameLayer);
		}

		public bool Play(string animation, PlayMode mode)
		{
			AnimationState s = this.CurrentState(animation);
			if (s == null)
			{
				return false;
			}
			if (mode == PlayMode.StopAll)
			{
				this.Stop();
			}
			this.m_Queue.Clear();
			this.Start(s, true);
			return true;
		}

		public void CrossFade(string animation)
		{
			this.Play(animation);
		}

		/// <summary>
		/// fadeLength is ignored: the clip starts at once, where Unity would blend to it over that
		/// time.
		/// </summary>
		public void CrossFade(string animation, float fadeLength)
		{
			this.Play(animation);
		}

		private AnimationState PlayQueued(string animation, QueueMode queue)
		{
			AnimationState s = this.CurrentState(animation);
			if (s == null)
			{
				return null;
			}
			if (queue == QueueMode.PlayNow || !this.isPlaying)
			{
				this.Start(s, true);
			}
			else
			{
				this.m_Queue.Add(s);
			}
			return s;
		}

		public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue)
		{
			return this.PlayQueued(animation, queue);
		}

		private void RunQueue()
		{
			while (this.m_Queue.Count > 0)
			{
				foreach (AnimationState s in this.m_States)
				{
					if (s.Playing)
					{
						return;
					}
				}
				AnimationState next = this.m_Queue[0];
				this.m_Queue.RemoveAt(0);
				this.Start(next, true);
			}
		}

		public void Stop()
		{
			this.m_Queue.Clear();
			foreach (AnimationState s in this.m_States)
			{
				s.enabled = false;
				s.time = 0f;
			}
		}

		internal override void CopiedFrom(Component original)
		{
			this.m_States = new List<AnimationState>();
			this.m_Queue = new List<AnimationState>();
			foreach (AnimationState s in ((Animation)original).m_States)
			{
				AnimationState copy = new AnimationState(this, s.clip, s.name);
				copy.speed = s.speed;
				copy.weight = s.weight;
				copy.layer = s.layer;
				copy.wrapMode = s.wrapMode;
				this.m_States.Add(copy);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return new List<AnimationState>(this.m_States).GetEnumerator();
		}
	}
}
