/// <summary>
/// The battle's own clamps for HP and percentages (UnitAttribute, CanPlacedUnit, AnimController).
/// </summary>
public static class LEMath
{
	public static int Clamp(int value, int min, int max)
	{
		if (value < min)
		{
			return min;
		}
		if (value > max)
		{
			return max;
		}
		return value;
	}

	public static float Clamp(float value, float min, float max)
	{
		if (value < min)
		{
			return min;
		}
		if (value > max)
		{
			return max;
		}
		return value;
	}

	public static float Min(float a, float b)
	{
		return a < b ? a : b;
	}
}
