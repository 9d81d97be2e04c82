// Stand-in of the Unity engine: UnityEngine.Physics. There is no physics here: a ray hits nothing.
namespace UnityEngine
{
	public class Physics
	{

		public static bool Raycast(Ray ray)
		{
			return false;
		}

		public static bool Raycast(Ray ray, float distance)
		{
			return false;
		}

		public static bool Raycast(Ray ray, float distance, int layerMask)
		{
			return false;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			return false;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			return false;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			return false;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			return false;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			return false;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
		{
			return false;
		}
	}
}
