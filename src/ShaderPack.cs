using UnityEngine;

/// <summary>
/// Component of a prefab in the built-in bundle that holds the shaders the client looks up by name.
/// </summary>
public class ShaderPack : MonoBehaviour
{
	public Shader[] Shaders;
}
