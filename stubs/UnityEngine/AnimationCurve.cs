// Stand-in of the Unity engine: UnityEngine.AnimationCurve, keys evaluated with Hermite
// interpolation between neighbouring keys (clamped before the first and after the last key).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keys are sorted by time when set. Evaluate finds the pair of keys around the time and blends
	/// their values and tangents, with the tangents scaled by the time between the keys. An empty
	/// curve gives 0.
	/// </summary>
	[Serializable]
	public sealed class AnimationCurve
	{
		[SerializeField]
		private Keyframe[] m_Keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		public AnimationCurve()
		{
			this.m_Keys = new Keyframe[0];
		}

		public Keyframe[] keys
		{
			get { return (Keyframe[])this.m_Keys.Clone(); }
			set
			{
				List<Keyframe> list = new List<Keyframe>(value ?? new Keyframe[0]);
				list.Sort((Keyframe a, Keyframe b) => a.time.CompareTo(b.time));
				this.m_Keys = list.ToArray();
			}
		}

		public int length
		{
			get { return this.m_Keys.Length; }
		}

		public float Evaluate(float time)
		{
			Keyframe[] k = this.m_Keys;
			if (k.Length == 0)
			{
				return 0f;
			}
			if (time <= k[0].time)
			{
				return k[0].value;
			}
			if (time >= k[k.Length - 1].time)
			{
				return k[k.Length - 1].value;
			}
			int i = 0;
			while (time > k[i + 1].time)
			{
				i++;
			}
			Keyframe a = k[i];
			Keyframe b = k[i + 1];
			float dt = b.time - a.time;
			if (dt <= 0f)
			{
				return b.value;
			}
			float t = (time - a.time) / dt;
			float t2 = t * t;
			float t3 = t2 * t;
			float h00 = 2f * t3 - 3f * t2 + 1f;
			float h10 = t3 - 2f * t2 + t;
			float h01 = -2f * t3 + 3f * t2;
			float h11 = t3 - t2;
			return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
		}
	}
}
