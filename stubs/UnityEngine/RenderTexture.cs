// Stand-in of the Unity engine: UnityEngine.RenderTexture, a render target of a size (nothing is drawn).
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.m_Width = width;
			this.m_Height = height;
			this.depth = depth;
		}

		public int depth { get; set; }

		public static RenderTexture active { get; set; }

		public bool Create()
		{
			return true;
		}

		public void Release()
		{
		}

		public bool IsCreated()
		{
			return true;
		}
	}
}
