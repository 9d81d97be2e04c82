// Stand-in of the Unity engine: UnityEngine.Material, a shader and its named properties
// (colours, floats, vectors, textures), kept as state.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		private Dictionary<string, object> m_Properties = new Dictionary<string, object>();

		private int m_RenderQueue = -1;

		public Material(Shader shader)
		{
			this.shader = shader;
			this.m_Properties["_Color"] = Color.white;
			this.m_Properties["_MainTex"] = null;
			this.m_Properties["_MainTex_ST"] = new Vector4(1f, 1f, 0f, 0f);
		}

		public Material(Material source)
		{
			this.shader = source.shader;
			this.m_Properties = new Dictionary<string, object>(source.m_Properties);
			this.m_RenderQueue = source.m_RenderQueue;
			this.shaderKeywords = source.shaderKeywords;
			base.name = source.name;
		}

		public Shader shader { get; set; }

		public string[] shaderKeywords { get; set; } = new string[0];

		public Texture mainTexture
		{
			get { return this.GetTexture("_MainTex"); }
			set { this.SetTexture("_MainTex", value); }
		}

		/// <summary>
		/// Here this is true only for _Color, _MainTex, _MainTex_ST or a name set earlier on this
		/// material. Unity answers from the properties the material's shader declares.
		/// </summary>
		public bool HasProperty(string propertyName)
		{
			return this.m_Properties.ContainsKey(propertyName);
		}

		private T Get<T>(string name, T fallback)
		{
			object v;
			if (this.m_Properties.TryGetValue(name, out v) && v is T)
			{
				return (T)v;
			}
			return fallback;
		}

		public void SetColor(string propertyName, Color color)
		{
			this.m_Properties[propertyName] = color;
		}

		public Color GetColor(string propertyName)
		{
			object v;
			if (this.m_Properties.TryGetValue(propertyName, out v) && v is Vector4)
			{
				return (Color)(Vector4)v;
			}
			return this.Get<Color>(propertyName, new Color(0f, 0f, 0f, 0f));
		}

		public void SetVector(string propertyName, Vector4 vector)
		{
			this.m_Properties[propertyName] = vector;
		}

		public Vector4 GetVector(string propertyName)
		{
			object v;
			if (this.m_Properties.TryGetValue(propertyName, out v) && v is Color)
			{
				return (Vector4)(Color)v;
			}
			return this.Get<Vector4>(propertyName, Vector4.zero);
		}

		public void SetFloat(string propertyName, float value)
		{
			this.m_Properties[propertyName] = value;
		}

		public float GetFloat(string propertyName)
		{
			return this.Get<float>(propertyName, 0f);
		}

		public void SetTexture(string propertyName, Texture texture)
		{
			this.m_Properties[propertyName] = texture;
		}

		public Texture GetTexture(string propertyName)
		{
			return this.Get<Texture>(propertyName, null);
		}
	}
}
