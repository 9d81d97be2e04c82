// Stand-in of the Unity engine: UnityEngine.SkinnedMeshRenderer (nothing is drawn).
namespace UnityEngine
{
	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }

		public Transform[] bones { get; set; } = new Transform[0];
	}
}
