// Stand-in of the Unity engine: UnityEngine.AnimationBlendMode.
namespace UnityEngine
{
	public enum AnimationBlendMode
	{
		Blend,
		Additive
	}
}
