/*
 * Reward code kinds 0 to 2, counted by RC_COUNT at 3.
 */
namespace inch.dramevo{

public enum RewardCodingType
{
	RC_NORMAL = 0,				// 非推荐奖励码
	RC_ROOKIE_RECOMMAND = 1,	//好友推荐
	RC_ROOKIE = 2,
	RC_COUNT = 3,
};

}
