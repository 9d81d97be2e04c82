namespace inch.dramevo
{
	/// <summary>
	/// Row ids of the currency table, as CurrencyUtils maps the reward kinds onto them.
	/// </summary>
	public enum CurrencyType
	{
		CT_DIAMOND = 0,
		CT_GOLD = 1,
		CT_CRYSTAL = 2,
		CT_WINE = 3,
	};
}
