namespace inch.dramevo
{
	/// <summary>
	/// Kind of a gain entry (GainContentInfo.gainType), as GainContentInfo reads its body;
	/// GCT_COUNT follows the kinds.
	/// </summary>
	public enum GainContentType
	{
		GCT_DIAMOND = 0,
		GCT_CRYSTAL = 1,
		GCT_GOLD = 2,
		GCT_ITEM = 3,
		GCT_HERO = 4,
		GCT_EXPERIENCE = 5,
		GCT_SHIELD_TIME = 6,
		GCT_PVPSTAMINA = 7,
		GCT_REWARD = 8,
		GCT_PVESTAMINA = 9,
		GCT_WINE = 10,
		GCT_COUNT = 12,
	};
}
