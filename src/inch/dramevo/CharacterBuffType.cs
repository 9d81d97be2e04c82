namespace inch.dramevo
{
	public enum CharacterBuffType
	{
		CBT_BUILDING = 0,
		CBT_HEROEXP = 1,
		CBT_INSTANCERE = 2,
		CBT_PVPSTAMINA = 3,
		CBT_COUNT = 4,
	};
}
