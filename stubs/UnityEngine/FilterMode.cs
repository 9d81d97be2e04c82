// Stand-in of the Unity engine: UnityEngine.FilterMode (kept as state only).
namespace UnityEngine
{
	public enum FilterMode
	{
		Point,
		Bilinear,
		Trilinear
	}
}
