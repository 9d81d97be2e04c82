// Stand-in of the Unity engine: UnityEngine.MeshFilter, holds the mesh of its object (reading
// .mesh gives this filter its own copy, as in Unity).
namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		private Mesh m_Mesh;

		private bool m_Instanced;

		public Mesh mesh
		{
			get
			{
				if (!this.m_Instanced)
				{
					Mesh copy = new Mesh();
					if (Object.IsAlive(this.m_Mesh))
					{
						copy.name = this.m_Mesh.name + " Instance";
						copy.vertices = this.m_Mesh.vertices;
						copy.triangles = this.m_Mesh.triangles;
						copy.uv = this.m_Mesh.uv;
						copy.normals = this.m_Mesh.normals;
						copy.colors = this.m_Mesh.colors;
						copy.bounds = this.m_Mesh.bounds;
					}
					this.m_Mesh = copy;
					this.m_Instanced = true;
				}
				return this.m_Mesh;
			}
			set
			{
				this.m_Mesh = value;
				this.m_Instanced = true;
			}
		}

		internal override void CopiedFrom(Component original)
		{
			this.m_Instanced = false;
		}
	}
}
