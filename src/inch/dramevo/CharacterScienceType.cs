namespace inch.dramevo
{
	public enum CharacterScienceType
	{
		CST_ATTACK = 0,
		CST_HP = 1,
		CST_DEFENCE = 2,
	};
}
