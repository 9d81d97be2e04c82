/*
 * Exposes the integer 16 as the compile-time constant value, and nothing else.
 */
namespace inch.dramevo
{
	public class MAX_CUSTOM_KEY_VALUE
	{
		public const int value = 16;
	}
}
