namespace inch.dramevo
{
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
