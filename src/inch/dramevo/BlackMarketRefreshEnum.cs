namespace inch.dramevo
{
	public enum BlackMarketRefreshEnum
	{
		BMRE_COST_TIME = 0,
		BMRE_COST_RES = 1,
	};
}
