namespace inch.dramevo
{
	/// <summary>
	/// Alliance techs, the keys of AllianceScienceBuildInfoC; callers walk all values and index
	/// by them, so they run from 0 without gaps.
	/// </summary>
	public enum CharacterScienceType
	{
		CST_ATTACK = 0,
		CST_HP = 1,
		CST_DEFENCE = 2,
	};
}
