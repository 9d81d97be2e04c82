// Stand-in of the Unity engine: UnityEngine.LightmapData, the textures of one lightmap (kept as state).
namespace UnityEngine
{
	public sealed class LightmapData
	{
		public Texture2D lightmapFar { get; set; }
	}
}
