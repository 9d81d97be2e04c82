namespace inch.dramevo
{
	public enum ItemQualityEnum
	{
		IQT_WHITE = 0,
		IQT_GREEN = 1,
		IQT_BLUE = 2,
		IQT_PURPLE = 3,
		IQT_ORANGE = 4,
		IQT_COUNT = 5,
	};
}
