// Stand-in of the Unity engine: UnityEngine.Texture, the base of textures (its size).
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
	}
}
