namespace inch.dramevo
{
	public enum HeroState
	{
		HS_IDEL = 0,
		HS_EVOLNTION = 1,
		HS_COLONIZE = 2,
	};
}
