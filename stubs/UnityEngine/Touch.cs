// Stand-in of the Unity engine: UnityEngine.Touch, one finger on the screen.
namespace UnityEngine
{
	public struct Touch
	{
		internal int m_FingerId;

		internal Vector2 m_Position;

		internal Vector2 m_PositionDelta;

		internal TouchPhase m_Phase;

		public int fingerId { get { return this.m_FingerId; } }

		public Vector2 position { get { return this.m_Position; } }

		public Vector2 deltaPosition { get { return this.m_PositionDelta; } }

		public TouchPhase phase { get { return this.m_Phase; } }
	}
}
