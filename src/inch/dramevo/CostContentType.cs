namespace inch.dramevo
{
	public enum CostContentType
	{
		CCT_DIAMOND = 0,
		CCT_CRYSTAL = 1,
		CCT_GOLD = 2,
		CCT_ITEM = 3,
		CCT_CONTRIBUTE = 4,
	};
}
