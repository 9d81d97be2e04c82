// Stand-in of the Unity engine: UnityEngine.ParticleEmitter (legacy particles). No particles are
// made: it keeps its settings.
namespace UnityEngine
{
	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;

		public bool enabled { get; set; } = true;

		public float minSize { get; set; } = 0.1f;

		public float maxSize { get; set; } = 0.1f;

		public float minEnergy { get; set; } = 3f;

		public float maxEnergy { get; set; } = 3f;

		public float minEmission { get; set; } = 50f;

		public float maxEmission { get; set; } = 50f;

		public Vector3 worldVelocity { get; set; }

		public Vector3 localVelocity { get; set; }

		public bool useWorldSpace { get; set; }

		public int particleCount { get { return 0; } }

		public void Emit()
		{
		}

		public void Emit(int count)
		{
		}

		public void ClearParticles()
		{
		}
	}
}
