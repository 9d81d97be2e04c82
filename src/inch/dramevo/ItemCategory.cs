namespace inch.dramevo
{
	public enum ItemCategory
	{
		IC_NORMAL = 0,
		IC_SCROLL = 1,
		IC_EQUIPMENT = 2,
		IC_COUNT = 3,
	};
}
