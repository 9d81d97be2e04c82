// Stand-in of the Unity engine: UnityEngine.Random, Unity's random numbers (Range with an int
// maximum exclusive, float maximum inclusive).
namespace UnityEngine
{
	public sealed class Random
	{
		private static System.Random s_Random = new System.Random();

		private static int s_Seed;

		public static int seed
		{
			get { return Random.s_Seed; }
			set
			{
				Random.s_Seed = value;
				Random.s_Random = new System.Random(value);
			}
		}

		public static float value
		{
			get { return (float)Random.s_Random.NextDouble(); }
		}

		public static float Range(float min, float max)
		{
			return min + (float)Random.s_Random.NextDouble() * (max - min);
		}

		public static int Range(int min, int max)
		{
			if (max <= min)
			{
				return min;
			}
			return Random.s_Random.Next(min, max);
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do
				{
					v = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f));
				}
				while (v.sqrMagnitude > 1f);
				return v;
			}
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				Vector2 v;
				do
				{
					v = new Vector2(Random.Range(-1f, 1f), Random.Range(-1f, 1f));
				}
				while (v.sqrMagnitude > 1f);
				return v;
			}
		}
	}
}
