// Stand-in of the Unity engine: UnityEngine.Collider. There is no simulation: it keeps its state,
// and a ray is tested against its shape (a plain collider has none; see BoxCollider).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			return false;
		}
	}
}
