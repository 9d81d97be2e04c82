using System;


/// <summary>
/// 线性方程随机数发生器
/// </summary>
public sealed class LERandomGen
{
    // modern compilers will probably inline those constants
    private const uint m = 2147483648; // 0x80000000
    /// <summary>
    /// Linear congruential generator: seed = (a*seed + c) mod 2^31.
    /// </summary>
    private const uint a = 1103515245; // 0x41C64E6D
    private const uint c = 12345; // 0x00003039

    // not sure of purpose for this, it makes this class less thread safe but so what...
    private static uint seed = 123456789; // any magic number here will do, to be honest.

    /// <summary>
    /// Seed 0 is ignored and the previous seed is kept.
    /// </summary>
    public static void SetSeed(uint Seed)
    {
        if (Seed == 0) return; // zero is a bad idea
        seed = Seed;
    }

    public static uint Next()
    {
        unchecked // disable overflow exception, this is what we need!
        {
            // a*seed wraps mod 2^32; because 2^31 divides 2^32, taking % m afterwards still gives
            // the correct mod 2^31 result.
            seed = (a * seed + c) % m;
            return seed;
        }
    }

    /// <summary>
    /// 获取一个随机数值（min,max）；
    /// </summary>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <returns></returns>
    public static uint Range(uint min, uint max)
    {
        // The divisor is larger than m, so the normalized value stays below 1 and the result falls
        // in [min, max). Example: Next 1073741824, range 0..100, gives 50.
        float _normalized = (float)Next() * 1.0f / 2147483650.0f;
        // If max is less than min, the unsigned subtraction wraps around.
        return min + (uint)((max - min) * _normalized);
    }
}
