// Stand-in of the Unity engine: UnityEngine.Texture, the base of textures (size and sampling settings).
namespace UnityEngine
{
	public class Texture : Object
	{
		internal int m_Width;

		internal int m_Height;

		public virtual int width
		{
			get { return this.m_Width; }
			set { this.m_Width = value; }
		}

		public virtual int height
		{
			get { return this.m_Height; }
			set { this.m_Height = value; }
		}

		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;

		public TextureWrapMode wrapMode { get; set; }

		public int anisoLevel { get; set; } = 1;

		public float mipMapBias { get; set; }
	}
}
