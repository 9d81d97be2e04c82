namespace inch.dramevo
{
	/// <summary>
	/// Currency a mall item is paid in (ResTypeUserSpend); only diamonds are handled.
	/// </summary>
	public enum MoneyType
	{
		Money_Diamond = 0,
	};
}
