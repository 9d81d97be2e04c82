// Stand-in of the Unity engine: UnityEngine.TextureFormat (kept as state only).
namespace UnityEngine
{
	public enum TextureFormat
	{
		ARGB32 = 5	}
}
