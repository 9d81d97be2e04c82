/*
 * Dynamic unit attribute keys 0 to 8 without gaps; there is no count member, so the number of
 * keys, 9, appears nowhere as a value.
 */
namespace inch.dramevo
{
	public enum UnitDynamicAttrEnum
	{
		HP_ATTR			        = 0,
		EXP_ATTR		        = 1,
		LV_ATTR			        = 2,
		ENHANCE_PT_ATTR	        = 3,
		ENHANCE_TIME_ATTR       = 4,
		GIFT_LIST_ATTR		    = 5,
		HERO_STATE_ATTR		    = 6,
		ATK_ATTR				= 7,
		LAND_ID_ATTR            = 8,
	};
}
