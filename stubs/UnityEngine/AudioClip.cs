// Stand-in of the Unity engine: UnityEngine.AudioClip, a sound of a length (silent: no samples are played).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; internal set; }

		public int samples { get; internal set; }

		public int frequency { get; internal set; } = 44100;
	}
}
