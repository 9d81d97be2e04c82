/*
 * Ranking kinds: only RTE_ARENA, so RTE_COUNT is 1.
 */
namespace inch.dramevo
{
	public enum RankTypeEnum
	{
		RTE_ARENA		= 0,
		RTE_COUNT		= 1,
	};
}
