namespace inch.dramevo
{
	/// <summary>
	/// Difficulty of an instance (InstanceType; 1 is normal).
	/// </summary>
	public enum InstanceDifficultyType
	{
		LDT_NORMAL = 1,
		LDT_HARD = 2,
	};
}
