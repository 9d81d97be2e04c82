namespace inch.dramevo
{
	/// <summary>
	/// State of a hero (Hero.heroState); 0 is idle; UserInfoManager writes 3 when a colony starts.
	/// </summary>
	public enum HeroState
	{
		HS_IDEL = 0,
		HS_EVOLNTION = 1,
		HS_COLONIZE = 3,
	};
}
