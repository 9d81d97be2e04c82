/*
 * Holds only HRT_NONE at 0, so HRT_COUNT is 1.
 */
namespace inch.dramevo
{
	public enum ReasonType
	{
		HRT_NONE  	 	= 0,
		HRT_COUNT 		= 1,
	};
}
