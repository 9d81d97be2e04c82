namespace inch.dramevo
{
	/// <summary>
	/// Kind of a cost entry (CostContentInfo.costType), as CostContentInfo reads its body.
	/// </summary>
	public enum CostContentType
	{
		CCT_DIAMOND = 0,
		CCT_CRYSTAL = 1,
		CCT_GOLD = 2,
		CCT_ITEM = 3,
		CCT_CONTRIBUTE = 4,
	};
}
