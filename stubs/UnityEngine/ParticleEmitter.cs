// Stand-in of the Unity engine: UnityEngine.ParticleEmitter (legacy particles). No particles are
// made: it keeps its settings.
namespace UnityEngine
{
	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
	}
}
