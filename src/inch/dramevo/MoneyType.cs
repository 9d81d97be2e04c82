namespace inch.dramevo
{
	public enum MoneyType
	{
		Money_Diamond = 0,
	};
}
