// Stand-in of the Unity engine: UnityEngine.StaticBatchingUtility (nothing is drawn, so there is nothing to batch).
namespace UnityEngine
{
	public sealed class StaticBatchingUtility
	{
		public static void Combine(GameObject staticBatchRoot)
		{
		}
	}
}
