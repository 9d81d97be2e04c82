namespace inch.dramevo
{
	/// <summary>
	/// State of a hero (Hero.heroState); 0 is idle.
	/// </summary>
	public enum HeroState
	{
		HS_IDEL = 0,
		HS_EVOLNTION = 1,
		HS_COLONIZE = 2,
	};
}
