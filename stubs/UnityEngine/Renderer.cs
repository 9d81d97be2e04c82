// Stand-in of the Unity engine: UnityEngine.Renderer. Nothing is drawn; it keeps its materials
// (reading .material gives this renderer its own copy, as in Unity) and its switches.
namespace UnityEngine
{
	/// <summary>
	/// Reading material or materials first swaps each live shared entry for a copy named "
	/// (Instance)", or adds one Diffuse material if there are none. This happens only once, until
	/// the renderer is copied.
	/// </summary>
	public class Renderer : Component
	{
		private Material[] m_SharedMaterials = new Material[0];

		private bool m_Instanced;

		public bool enabled { get; set; } = true;

		public Material sharedMaterial
		{
			get { return this.m_SharedMaterials.Length > 0 ? this.m_SharedMaterials[0] : null; }
			set
			{
				if (this.m_SharedMaterials.Length == 0)
				{
					this.m_SharedMaterials = new Material[1];
				}
				this.m_SharedMaterials[0] = value;
			}
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])this.m_SharedMaterials.Clone(); }
			set { this.m_SharedMaterials = value == null ? new Material[0] : (Material[])value.Clone(); }
		}

		public Material material
		{
			get
			{
				this.Instance();
				return this.sharedMaterial;
			}
			set
			{
				this.sharedMaterial = value;
				this.m_Instanced = true;
			}
		}

		public Material[] materials
		{
			get
			{
				this.Instance();
				return this.sharedMaterials;
			}
			set
			{
				this.sharedMaterials = value;
				this.m_Instanced = true;
			}
		}

		private void Instance()
		{
			if (this.m_Instanced)
			{
				return;
			}
			this.m_Instanced = true;
			if (this.m_SharedMaterials.Length == 0)
			{
				this.m_SharedMaterials = new Material[] { new Material(Shader.Find("Diffuse")) };
				return;
			}
			for (int i = 0; i < this.m_SharedMaterials.Length; i++)
			{
				if (Object.IsAlive(this.m_SharedMaterials[i]))
				{
					Material m = new Material(this.m_SharedMaterials[i]);
					m.name = this.m_SharedMaterials[i].name + " (Instance)";
					this.m_SharedMaterials[i] = m;
				}
			}
		}

		internal override void CopiedFrom(Component original)
		{
			this.m_Instanced = false;
		}
	}
}
