namespace inch.dramevo
{
	/// <summary>
	/// Alliance building types (ConfraternityStation.type, the key of AlBuildingInfoC). Callers size
	/// arrays by the number of values and index them by value, so the values run from 0 without gaps.
	/// </summary>
	public enum ConfraternityStationType
	{
		CST_NULL = 0,
		CST_CITY = 1,
		CST_DONATION = 2,
		CST_SHOP = 3,
		CST_RESEARCH = 4,
		CST_SECRETAREA = 5,
		CST_SENATE_HALL = 6,
	};
}
