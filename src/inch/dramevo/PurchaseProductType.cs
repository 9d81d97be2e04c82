/*
 * Purchasable product kinds; PP_COUNT, 2, equals the number of kinds before it.
 */
namespace inch.dramevo
{
	public enum PurchaseProductType
	{
		PP_DIAMOND = 0,
		PP_MONTHCARD = 1,
		PP_COUNT = 2,
	};
}
