/*
 * Direction of a score change; the default, 0, is SATE_PLUS.
 */
namespace inch.dramevo
{
	public enum ScoreAlterTypeEnum
	{
		SATE_PLUS		= 0,
		SATE_REDUCE		= 1,
	};
}
