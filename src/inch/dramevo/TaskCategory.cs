/*
 * Task categories 0 to 3, counted by TC_COUNT at 4.
 */
namespace inch.dramevo
{
	public enum TaskCategory
	{
		TC_COLLECT_RESOURCES = 0,
		TC_BEGIN_PRODUCE_UNIT = 1,
		TC_CANCEL_PRODUCE_UNIT = 2,
		TC_COMPLETE_PRODUCE_UNIT = 3,
		TC_COUNT = 4,
	};
}
