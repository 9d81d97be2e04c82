/*
 * Nonzero CallStatus values are distinct powers of two, so they combine as bit flags; ClosureType
 * separates Lua closures from C# ones.
 */
namespace UniLua
{
    /// <summary>
    /// 调用状态
    /// </summary>
    public enum CallStatus
    {
        CIST_NONE = 0,
        CIST_LUA = 1,
        CIST_HOOKED = 2,
        CIST_REENTRY = 4,
        CIST_YIELDED = 8,
        CIST_YPCALL = 16,
        CIST_STAT = 32,
        CIST_TAIL = 64,
    }

    /// <summary>
    /// 闭包类型
    /// </summary>
    public enum ClosureType
    {
        LUA,
        CSHARP,
    }
}
