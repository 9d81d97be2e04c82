/*
 * Reward-taking states; RTR_NONE is 0, the default, and RTR_COUNT counts two.
 */
namespace inch.dramevo
{
	public enum RankTakeRewardTypeEnum
	{
		RTR_NONE		= 0,
		RTR_REWARD		= 1,
		RTR_COUNT		= 2,
	};
}
