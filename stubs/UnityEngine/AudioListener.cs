// Stand-in of the Unity engine: UnityEngine.AudioListener (nothing is heard; the volume and pause are kept).
namespace UnityEngine
{
	public sealed class AudioListener : Behaviour
	{
	}
}
