namespace inch.dramevo
{
	/// <summary>
	/// Kind of an activity (ActivityInfo.activityType), the index of its list in ActivityControl
	/// (ACTIVITY_TYPE_COUNT is 12); AT_ACTCOUNT is past them and means none.
	/// </summary>
	public enum ActivityType
	{
		AT_LOTTERY = 2,
		AT_SALES = 3,
		AT_RECHARGERANGE = 4,
		AT_RECHARGE = 5,
		AT_RECHARGETOTAL = 6,
		AT_LOGIN = 7,
		AT_DIAMONDCOST = 8,
		AT_GETSTAMINA = 9,
		AT_CASTLE = 10,
		AT_LOTTERY_LUA = 11,
		AT_ACTCOUNT = 12,
	};
}
