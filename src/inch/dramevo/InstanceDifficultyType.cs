namespace inch.dramevo
{
	public enum InstanceDifficultyType
	{
		LDT_NORMAL = 1,
		LDT_HARD = 2,
	};
}
