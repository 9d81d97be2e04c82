/*
 * Reward content kinds 0 to 13, counted by RCT_NUM at 14.
 */
namespace inch.dramevo
{
	public enum RewardContentType
	{
		RCT_DIAMOND	= 0,
		RCT_CRYSTAL	= 1,
		RCT_GOLD = 2,
		RCT_ITEM = 3,
		RCT_HERO = 4,
		RCT_EXPERIENCE = 5,
		RCT_SHIELD_TIME = 6,
		RCT_RANDPACK = 7,					//随机包
		RCT_PVPSTAMINA = 8, 
		/// <summary>
		/// RCT_NONE is 9, not 0, so a default value means RCT_DIAMOND.
		/// </summary>
		RCT_NONE	= 9,
		RCT_BUFF = 10,
		RCT_CONFRATERNITY_SECRETRUINS = 11,
		RCT_WINERES = 12,
		RCT_PVESTAMINA = 13,
		RCT_NUM = 14,
	};
}
