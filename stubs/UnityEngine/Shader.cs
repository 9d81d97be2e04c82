// Stand-in of the Unity engine: UnityEngine.Shader, a named shader (nothing is compiled or drawn).
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		private static Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			if (name == null)
			{
				return null;
			}
			Shader s;
			if (!Shader.s_Shaders.TryGetValue(name, out s) || !Object.IsAlive(s))
			{
				s = new Shader();
				s.name = name;
				Shader.s_Shaders[name] = s;
			}
			return s;
		}
	}
}
