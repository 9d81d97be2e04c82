/*
 * Reward origins 0 to 4; ROE_NUM at 5 counts them, and 0 is ROE_SYSTEM.
 */
namespace inch.dramevo
{
	public enum RewardOriginEnum
	{
		ROE_SYSTEM		= 0,
		ROE_UNITDEAD	= 1,
		ROE_SNATCHLAND	= 2,
		ROE_QUEST		= 3,
		ROE_RANK		= 4,
		ROE_NUM = 5,
	};
}
