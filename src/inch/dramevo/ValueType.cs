/*
 * Inside inch.dramevo this name hides System.ValueType. It holds only HVT_NONE, so HVT_COUNT is 1.
 */
namespace inch.dramevo
{
	public enum ValueType
	{
		HVT_NONE  	 = 0, 
		HVT_COUNT 	= 1,
	};
}
