namespace inch.dramevo
{
	/// <summary>
	/// Quality of items, equipment and heroes (a hero's is its evolve stage minus one), white to
	/// orange as the sprite ids of UI_Manager run; IQT_COUNT means none.
	/// </summary>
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
