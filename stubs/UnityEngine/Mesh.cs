// Stand-in of the Unity engine: UnityEngine.Mesh, vertices and triangles kept as data (nothing is drawn).
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		private Vector3[] m_Vertices = new Vector3[0];

		public Vector3[] vertices
		{
			get { return (Vector3[])this.m_Vertices.Clone(); }
			set { this.m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
		}

		/// <summary>
		/// Unity copies these arrays on each read; here the stored array itself is handed back.
		/// </summary>
		public int[] triangles { get; set; } = new int[0];

		public Vector2[] uv { get; set; } = new Vector2[0];

		public Vector3[] normals { get; set; } = new Vector3[0];

		public Color[] colors { get; set; } = new Color[0];

		public Bounds bounds { get; set; }

		public void RecalculateBounds()
		{
			if (this.m_Vertices.Length == 0)
			{
				this.bounds = new Bounds(Vector3.zero, Vector3.zero);
				return;
			}
			Bounds b = new Bounds(this.m_Vertices[0], Vector3.zero);
			foreach (Vector3 v in this.m_Vertices)
			{
				b.Encapsulate(v);
			}
			this.bounds = b;
		}
	}
}
