/*
 * Kinds numbered 0 to 5, with SIT_COUNT at 6 counting them.
 */
namespace inch.dramevo
{
	public enum SynthesizationItemType
	{
		SIT_ITEM = 0,
		SIT_GOLD = 1,
		SIT_ITEM_GENERATE = 2,
		SIT_REWARD_TABLE = 3,
		SIT_CRYSTAL = 4,
		SIT_DIAMOND = 5,
		SIT_COUNT = 6,
	};
}
