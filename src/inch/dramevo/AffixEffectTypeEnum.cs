namespace inch.dramevo
{
	/// <summary>
	/// Effect of an equipment affix (AffixInfo.effectType).
	/// </summary>
	public enum AffixEffectTypeEnum
	{
		AFET_ATTACK_ADD = 1,
		AFET_ATTACK_MUL = 2,
		AFET_HP_ADD = 3,
		AFET_HP_MUL = 4,
	};
}
