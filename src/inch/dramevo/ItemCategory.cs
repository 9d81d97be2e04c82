namespace inch.dramevo
{
	/// <summary>
	/// Category of an item (ItemData.category), as ItemData reads its body.
	/// </summary>
	public enum ItemCategory
	{
		IC_NORMAL = 0,
		IC_SCROLL = 1,
		IC_EQUIPMENT = 2,
		IC_COUNT = 3,
	};
}
