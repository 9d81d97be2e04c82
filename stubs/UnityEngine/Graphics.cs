// Stand-in of the Unity engine: UnityEngine.Graphics (nothing is drawn).
namespace UnityEngine
{
	public sealed class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
		}
	}
}
