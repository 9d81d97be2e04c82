/*
 * Score grades whose values rise from SSS at 0 to C at 4.
 */
namespace inch.dramevo
{
	public enum ScoreTypeEnum
	{
		SSS = 0,
		S = 1,
		A = 2,
		B = 3,
		C = 4,
	};
}
