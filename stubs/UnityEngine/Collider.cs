// Stand-in of the Unity engine: UnityEngine.Collider. There is no physics here: it keeps its state,
// and a Raycast against it hits nothing.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			return false;
		}
	}
}
