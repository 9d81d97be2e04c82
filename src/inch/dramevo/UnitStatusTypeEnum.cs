/*
 * Unit states; 0, the default, is Unit_In_Idle.
 */
namespace inch.dramevo
{
	public enum UnitStatusTypeEnum
	{
		Unit_In_Idle		= 0,
		Unit_In_Combat	= 1,
		Unit_In_Defend	  = 2,
	};
}
