// Stand-in of the Unity engine: UnityEngine.LightmapSettings, the scene's lightmaps (kept as state).
namespace UnityEngine
{
	public sealed class LightmapSettings : Object
	{
		private static LightmapData[] s_Lightmaps = new LightmapData[0];

		public static LightmapData[] lightmaps
		{
			get { return (LightmapData[])LightmapSettings.s_Lightmaps.Clone(); }
			set { LightmapSettings.s_Lightmaps = value == null ? new LightmapData[0] : (LightmapData[])value.Clone(); }
		}
	}
}
