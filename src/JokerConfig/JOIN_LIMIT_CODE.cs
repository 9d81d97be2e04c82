/*
 * Struct that holds only a constant used as a join-count sentinel.
 */
namespace JokerConfig
{
    public struct JOIN_LIMIT_CODE
    {
        public const int NO_LIMIT = -1; //无限数量加入
    }
}
