// Stands in for NGUITools of the NGUI UI plug-in: the helpers src calls.
using UnityEngine;

static public class NGUITools
{
	/// <summary>
	/// The first component of type T on the object or one of its parents, or null.
	/// </summary>
	static public T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	static public Shader findShader(string shaderName)
	{
		return Shader.Find(shaderName);
	}
}
