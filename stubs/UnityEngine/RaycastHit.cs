// Stand-in of the Unity engine: UnityEngine.RaycastHit, where a ray hit a collider (see Physics).
namespace UnityEngine
{
	public struct RaycastHit
	{
		internal Vector3 m_Point;

		internal float m_Distance;

		internal Collider m_Collider;

		public Vector3 point { get { return this.m_Point; } set { this.m_Point = value; } }

		public float distance { get { return this.m_Distance; } set { this.m_Distance = value; } }

		public Collider collider { get { return this.m_Collider; } }

		public Transform transform { get { return (object)this.m_Collider == null ? null : this.m_Collider.transform; } }
	}
}
