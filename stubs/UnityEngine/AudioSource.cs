// Stand-in of the Unity engine: UnityEngine.AudioSource. Nothing is heard: a clip "plays" for its
// length (scaled by pitch; for ever when it loops) and the source keeps its settings.
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		private bool m_Playing;

		private bool m_Paused;

		private float m_StartTime;

		private float m_PausedAt;

		public AudioClip clip { get; set; }

		public bool loop { get; set; }

		public bool mute { get; set; }

		public float volume { get; set; } = 1f;

		public float pitch { get; set; } = 1f;

		/// <summary>
		/// This is internal in the stub; Unity exposes playOnAwake publicly.
		/// </summary>
		internal bool playOnAwake { get; set; } = true;

		public float time
		{
			get
			{
				if (!this.m_Playing)
				{
					return 0f;
				}
				float t = (this.m_Paused ? this.m_PausedAt : Time.realtimeSinceStartup) - this.m_StartTime;
				t *= this.pitch;
				float len = (object)this.clip == null ? 0f : this.clip.length;
				if (this.loop && len > 0f)
				{
					t = Mathf.Repeat(t, len);
				}
				return t;
			}
			set
			{
				float now = this.m_Paused ? this.m_PausedAt : Time.realtimeSinceStartup;
				this.m_StartTime = now - value / (this.pitch == 0f ? 1f : this.pitch);
			}
		}

		public bool isPlaying
		{
			get
			{
				if (!this.m_Playing || this.m_Paused || (object)this.clip == null)
				{
					return false;
				}
				if (this.loop)
				{
					return true;
				}
				return (Time.realtimeSinceStartup - this.m_StartTime) * this.pitch < this.clip.length;
			}
		}

		public void Play()
		{
			this.m_Playing = true;
			this.m_Paused = false;
			this.m_StartTime = Time.realtimeSinceStartup;
		}

		public void PlayDelayed(float delay)
		{
			this.Play();
			this.m_StartTime += delay;
		}

		public void Pause()
		{
			if (this.m_Playing && !this.m_Paused)
			{
				this.m_Paused = true;
				this.m_PausedAt = Time.realtimeSinceStartup;
			}
		}

		public void Stop()
		{
			this.m_Playing = false;
			this.m_Paused = false;
		}

		internal override void EngineAwake()
		{
			if (this.playOnAwake && this.enabled && (object)this.clip != null)
			{
				this.Play();
			}
		}
	}
}
