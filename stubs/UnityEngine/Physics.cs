// Stand-in of the Unity engine: UnityEngine.Physics. There is no simulation: a ray is tested against
// the box colliders of the scene (enabled, on an active object, on a layer of the mask) and hits the
// nearest one within the distance.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Physics.Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			bool hit = false;
			foreach (Object o in PlayerLoop.LiveObjects())
			{
				Collider collider = o as Collider;
				RaycastHit one;
				if ((object)collider == null || !collider.enabled || !collider.gameObject.activeInHierarchy
					|| ((1 << collider.gameObject.layer) & layerMask) == 0 || !collider.Raycast(ray, out one, distance))
				{
					continue;
				}
				if (!hit || one.distance < hitInfo.distance)
				{
					hitInfo = one;
					hit = true;
				}
			}
			return hit;
		}
	}
}
