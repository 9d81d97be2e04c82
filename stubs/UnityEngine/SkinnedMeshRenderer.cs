// Stand-in of the Unity engine: UnityEngine.SkinnedMeshRenderer (nothing is drawn).
namespace UnityEngine
{
	public class SkinnedMeshRenderer : Renderer
	{
	}
}
