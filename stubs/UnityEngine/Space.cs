// Stand-in of the Unity engine: UnityEngine.Space.
namespace UnityEngine
{
	public enum Space
	{
		World,
		Self
	}
}
