/*
 * Declares MAX_CUSTOM_DATA_LENGTH, whose compile-time constant value is 4096.
 */
namespace inch.dramevo
{
	public class MAX_CUSTOM_DATA_LENGTH
	{
	    public const int value = 4096;
	}
}
