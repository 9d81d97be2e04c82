// Stand-in of the Unity engine: UnityEngine.ParticleSystem (Shuriken). No particles are drawn: it
// keeps its settings and whether it plays; a system that doesn't loop stops after its duration
// plus the particles' lifetime.
namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		private bool m_Playing;

		private bool m_Paused;

		private float m_StartTime;

		public float duration { get; set; } = 5f;

		public bool loop { get; set; } = true;

		internal bool playOnAwake { get; set; } = true;

		public float startDelay { get; set; }

		public float startLifetime { get; set; } = 5f;

		public float startSize { get; set; } = 1f;

		public float playbackSpeed { get; set; } = 1f;

		public float time
		{
			get { return this.m_Playing ? (Time.time - this.m_StartTime) * this.playbackSpeed : 0f; }
			set { this.m_StartTime = Time.time - value; }
		}

		public bool isPlaying
		{
			get
			{
				if (!this.m_Playing || this.m_Paused)
				{
					return false;
				}
				return this.loop || this.time < this.startDelay + this.duration + this.startLifetime;
			}
		}

		private ParticleSystem[] Children(bool withChildren)
		{
			return withChildren ? this.GetComponentsInChildren<ParticleSystem>() : new ParticleSystem[] { this };
		}

		public void Play()
		{
			this.Play(true);
		}

		public void Play(bool withChildren)
		{
			foreach (ParticleSystem p in this.Children(withChildren))
			{
				if (!p.m_Paused || !p.m_Playing)
				{
					p.m_StartTime = Time.time;
				}
				p.m_Playing = true;
				p.m_Paused = false;
			}
		}

		public void Stop()
		{
			this.Stop(true);
		}

		public void Stop(bool withChildren)
		{
			foreach (ParticleSystem p in this.Children(withChildren))
			{
				p.m_Playing = false;
				p.m_Paused = false;
			}
		}

		/// <summary>
		/// Empty here, since no particles exist; Unity removes the live particles of the system.
		/// </summary>
		public void Clear()
		{
		}

		internal override void EngineAwake()
		{
			if (this.playOnAwake)
			{
				this.m_Playing = true;
				this.m_StartTime = Time.time;
			}
		}
	}
}
