// Stand-in of the Unity engine: UnityEngine.TextAsset, a text (or bytes) asset read from a bundle.
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		internal byte[] m_Bytes = new byte[0];

		public string text
		{
			get { return Encoding.UTF8.GetString(this.m_Bytes); }
		}

		public override string ToString()
		{
			return this.text;
		}
	}
}
