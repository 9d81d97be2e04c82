// Stand-in of the Unity engine: UnityEngine.PlayMode.
namespace UnityEngine
{
	public enum PlayMode
	{
		StopSameLayer = 0,
		StopAll = 4
	}
}
