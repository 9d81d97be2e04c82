/*
 * Holds the protocol version as a single integer constant.
 */
namespace inch.dramevo
{
    public class Proto_ProtoVersion
    {
        public const int version = 0x1b60;
    }
}
