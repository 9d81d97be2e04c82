namespace inch.dramevo
{
	/// <summary>
	/// How a black-market refresh is paid (P_CZ_RefreshBlackMarketItemsAction_Ntf.refreshType).
	/// </summary>
	public enum BlackMarketRefreshEnum
	{
		BMRE_COST_TIME = 0,
		BMRE_COST_RES = 1,
	};
}
