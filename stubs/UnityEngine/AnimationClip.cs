// Stand-in of the Unity engine: UnityEngine.AnimationClip, a named clip of a length (no curves are played).
namespace UnityEngine
{
	public sealed class AnimationClip : Object
	{
		public float length { get; set; } = 1f;

		public WrapMode wrapMode { get; set; }
	}
}
