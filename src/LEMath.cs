using UnityEngine;

/// <summary>
/// The battle's own clamps for HP and percentages (UnitAttribute, CanPlacedUnit, AnimController),
/// as the engine's.
/// </summary>
public static class LEMath
{
	public static int Clamp(int value, int min, int max)
	{
		return Mathf.Clamp(value, min, max);
	}

	public static float Clamp(float value, float min, float max)
	{
		return Mathf.Clamp(value, min, max);
	}

	public static float Min(float a, float b)
	{
		return Mathf.Min(a, b);
	}
}
