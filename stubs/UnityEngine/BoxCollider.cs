// Stand-in of the Unity engine: UnityEngine.BoxCollider, a box (center and size in local space).
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;

		public Vector3 size { get; set; } = Vector3.one;
	}
}
