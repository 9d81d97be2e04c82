namespace inch.dramevo
{
	public enum CurrencyType
	{
		CT_DIAMOND = 0,
		CT_GOLD = 1,
		CT_CRYSTAL = 2,
		CT_WINE = 3,
	};
}
