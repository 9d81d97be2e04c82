// Stand-in of the Unity engine: UnityEngine.RenderTexture, a render target of a size (nothing is drawn).
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
	}
}
