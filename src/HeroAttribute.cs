/*
 * Holds NowMaxLevel, NextLevelExp and DuetSkillId; DeepClone copies all three into a new value,
 * the same result as assigning the struct.
 */
using inch.dramevo;


/// <summary>
/// 用于保存可以当做数值同步的英雄属性值
/// </summary>
[System.Serializable]
public struct HeroAttribute
{
    public byte NowMaxLevel;
    public ushort NextLevelExp;
    public ushort DuetSkillId;
    public HeroAttribute DeepClone()
    {
        HeroAttribute TempData = new HeroAttribute();
        TempData.NowMaxLevel = NowMaxLevel;
        TempData.NextLevelExp = NextLevelExp;
        TempData.DuetSkillId = DuetSkillId;
        return TempData;
    }

}
