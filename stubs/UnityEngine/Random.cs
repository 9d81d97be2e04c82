// Stand-in of the Unity engine: UnityEngine.Random, Unity's random numbers (Range with an int
// maximum exclusive, float maximum inclusive).
namespace UnityEngine
{
	public sealed class Random
	{
		private static System.Random s_Random = new System.Random();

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
	}
}
