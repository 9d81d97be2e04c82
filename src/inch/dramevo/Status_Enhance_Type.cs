/*
 * Status kinds 0 to 6, with SE_Count at 7 counting them.
 */
namespace inch.dramevo
{
	public enum Status_Enhance_Type
	{
		SE_Attatk	= 0,
		SE_FullHP	= 1,
		SE_Defence	= 2,
		SE_LDSP		= 3,
		SE_MoveSpd	= 4,
		SE_MaxRadLE	= 5,
		SE_MinRadLE	= 6,
		SE_Count	= 7,
	};
}
