// Stand-in of the Unity engine: UnityEngine.BoxCollider, a box (center and size in local space).
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;

		public Vector3 size { get; set; } = Vector3.one;

		public Vector3 extents
		{
			get { return this.size * 0.5f; }
			set { this.size = value * 2f; }
		}

		public override Bounds bounds
		{
			get { return new Bounds(this.transform.TransformPoint(this.center), Vector3.Scale(this.size, this.transform.lossyScale)); }
		}
	}
}
