// Stand-in of the Unity engine: UnityEngine.TextureWrapMode (kept as state only).
namespace UnityEngine
{
	public enum TextureWrapMode
	{
		Repeat,
		Clamp
	}
}
