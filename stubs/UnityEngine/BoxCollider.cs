// Stand-in of the Unity engine: UnityEngine.BoxCollider, a box (center and size in local space) that
// a ray hits where it enters it.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;

		public Vector3 size { get; set; } = Vector3.one;

		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			// The ray in the box's local space; its parameter stays the world distance.
			Transform t = this.transform;
			Vector3 s = t.lossyScale;
			Vector3 o = t.InverseTransformPoint(ray.origin) - this.center;
			Vector3 d = Quaternion.Inverse(t.rotation) * ray.direction;
			d = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			Vector3 half = this.size * 0.5f;
			float near = 0f;
			float far = distance;
			for (int axis = 0; axis < 3; axis++)
			{
				if (Mathf.Abs(d[axis]) < 1e-9f)
				{
					if (o[axis] < -half[axis] || o[axis] > half[axis])
					{
						return false;
					}
					continue;
				}
				float t1 = (-half[axis] - o[axis]) / d[axis];
				float t2 = (half[axis] - o[axis]) / d[axis];
				if (t1 > t2)
				{
					float swap = t1;
					t1 = t2;
					t2 = swap;
				}
				near = Mathf.Max(near, t1);
				far = Mathf.Min(far, t2);
				if (near > far)
				{
					return false;
				}
			}
			hitInfo.m_Point = ray.origin + ray.direction * near;
			hitInfo.m_Distance = near;
			hitInfo.m_Collider = this;
			return true;
		}
	}
}
