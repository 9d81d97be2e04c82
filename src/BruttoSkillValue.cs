/*
 * Computes linear gift values from the level alone; calcHeal does not use the caster or the
 * values. Level 3 gives a heal of 179, a shield of 3020 and an offset limit of 302.
 */
using inch.dramevo;
using System.Collections.Generic;
/// <summary>
/// 布鲁托第二技能数值计算类
/// </summary>
class BruttoSkillValue
{
    public static float calcHeal(CanPlacedUnit caster, byte level, List<DWORD> values)
    {
        float heal = 122 + 19 * level;
        return heal;
    }

    public static float calcShieldValue(byte level)
    {
        return 2180 + 280 * level;
    }

    public static float calcOffsetLimit(byte level)
    {
        return 218 + 28 * level;
    }
}
