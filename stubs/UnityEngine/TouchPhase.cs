// Stand-in of the Unity engine: UnityEngine.TouchPhase.
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended	}
}
