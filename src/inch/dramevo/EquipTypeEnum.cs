namespace inch.dramevo
{
	/// <summary>
	/// Kind of equipment (ScrollInfo.outputType), the index of its scroll and equipment lists (six
	/// tabs); ETE_HERO marks equipment worn by a hero.
	/// </summary>
	public enum EquipTypeEnum
	{
		ET_SWORD = 0,
		ET_ARMOR = 1,
		ET_SHIELD = 2,
		ET_HORN = 3,
		ET_BADGE = 4,
		ET_EXCLUSIVE = 5,
		ETE_HERO = 6,
	};
}
