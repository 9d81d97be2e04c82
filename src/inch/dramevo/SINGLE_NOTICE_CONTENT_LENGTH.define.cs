/*
 * Exposes the integer 120 as the compile-time constant value, and nothing else.
 */
namespace inch.dramevo
{
	public class SINGLE_NOTICE_CONTENT_LENGTH
	{
		public const int value = 120;
	}
}
