// Stand-in of the Unity engine: UnityEngine.AnimationState, the playing state of one clip in an
// Animation. Its time runs with Time.time and its speed while it is enabled.
namespace UnityEngine
{
	public sealed class AnimationState
	{
		internal Animation m_Animation;

		private float m_Time;

		private float m_SetAt;

		private bool m_Enabled;

		internal AnimationState(Animation animation, AnimationClip clip, string name)
		{
			this.m_Animation = animation;
			this.clip = clip;
			this.name = name;
			this.speed = 1f;
			this.weight = 1f;
			this.wrapMode = clip.wrapMode;
		}

		public AnimationClip clip { get; private set; }

		public string name { get; set; }

		public float speed { get; set; }

		public float weight { get; set; }

		public int layer { get; set; }

		public WrapMode wrapMode { get; set; }

		public float length
		{
			get { return this.clip.length; }
		}

		public bool enabled
		{
			get { return this.m_Enabled; }
			set
			{
				this.m_Time = this.time;
				this.m_SetAt = Time.time;
				this.m_Enabled = value;
			}
		}

		internal WrapMode EffectiveWrapMode
		{
			get { return this.wrapMode != WrapMode.Default ? this.wrapMode : this.m_Animation.wrapMode; }
		}

		public float time
		{
			get { return this.m_Enabled ? this.m_Time + (Time.time - this.m_SetAt) * this.speed : this.m_Time; }
			set
			{
				this.m_Time = value;
				this.m_SetAt = Time.time;
			}
		}

		public float normalizedTime
		{
			get { return this.length > 0f ? this.time / this.length : 0f; }
			set { this.time = value * this.length; }
		}

		// Whether the state is still playing: looping modes play on, the others end at the clip's length.
		internal bool Playing
		{
			get
			{
				if (!this.m_Enabled)
				{
					return false;
				}
				WrapMode mode = this.EffectiveWrapMode;
				if (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever)
				{
					return true;
				}
				float t = this.time;
				return this.speed >= 0f ? t < this.length : t > 0f;
			}
		}
	}
}
