/*
 * Reward source kinds; 0, the default, is RGT_SYSTEM, and RGT_COUNT is 2.
 */
namespace inch.dramevo
{
	public enum rewardGenType
	{
		RGT_SYSTEM 	= 0,		// 系统奖励
		RGT_PLAYER	= 1,		// 玩家奖励
		RGT_COUNT	= 2,
	};
}
