namespace inch.dramevo
{
	/// <summary>
	/// Kind of a character buff (CharacterBuff.buffType), the index of its end time in
	/// UserInfoManager; CBT_COUNT follows the kinds.
	/// </summary>
	public enum CharacterBuffType
	{
		CBT_BUILDING = 0,
		CBT_HEROEXP = 1,
		CBT_INSTANCERE = 2,
		CBT_PVPSTAMINA = 3,
		CBT_COUNT = 4,
	};
}
