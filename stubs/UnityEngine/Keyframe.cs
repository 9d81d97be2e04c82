// Stand-in of the Unity engine: UnityEngine.Keyframe, one key of an AnimationCurve.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Keyframe
	{
		[SerializeField]
		private float m_Time;

		[SerializeField]
		private float m_Value;

		[SerializeField]
		private float m_InTangent;

		[SerializeField]
		private float m_OutTangent;

		public Keyframe(float time, float value)
		{
			this.m_Time = time;
			this.m_Value = value;
			this.m_InTangent = 0f;
			this.m_OutTangent = 0f;
		}

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.m_Time = time;
			this.m_Value = value;
			this.m_InTangent = inTangent;
			this.m_OutTangent = outTangent;
		}

		public float time { get { return this.m_Time; } set { this.m_Time = value; } }

		public float value { get { return this.m_Value; } set { this.m_Value = value; } }

		public float inTangent { get { return this.m_InTangent; } set { this.m_InTangent = value; } }

		public float outTangent { get { return this.m_OutTangent; } set { this.m_OutTangent = value; } }
	}
}
