/*
 * Static formulas for a cloned unit's stats and gift bonuses. Each stat helper adds half of the
 * given unit's own stat to the library change for that stat at the given level. For example, a
 * library change of 40 on Attack 200 gives 40 + 100 = 140.
 */
using System.Collections.Generic;
using inch.dramevo;


internal class ChaosClonedValue
{

    public ChaosClonedValue() { }

	public static float calcAtK(CanPlacedUnit hero, SkillInfoC info, byte Lv)
	{
		float sum = LittleWhiteLib.CalcAtkChange(hero, info, true, Lv);
        sum += hero.Attack * 0.5f;
		return sum;
	}
	public static float calcHP(CanPlacedUnit hero, SkillInfoC info, byte Lv)
	{
		float sum = LittleWhiteLib.CalcHpChange(hero, info, Lv);
        sum += hero.FullHp * 0.5f;
		return sum;
	}
	public static float calcDef(CanPlacedUnit hero, SkillInfoC info, byte Lv)
	{
		float sum = LittleWhiteLib.CalcDefChange(hero, info, true, Lv);
        sum += hero.Defence * 0.5f;
		return sum;
	}
	public static float calcMagDef(CanPlacedUnit hero, SkillInfoC info, byte Lv)
	{
		// Differs from calcDef only in passing false to CalcDefChange and in adding half of
		// MagicDefence.
		float sum = LittleWhiteLib.CalcDefChange(hero, info, false, Lv);
        sum += hero.MagicDefence * 0.5f;
		return sum;
	}
	

	

	public static float calcAtKAdd(float NowAtk, byte level, List<DWORD> values)
	{
		// Linear in level: values 5 and 2 at level 3 give 5 + 2*3 = 11.
		float temp = (float)(values[0].GetValue() + values[1].GetValue() * level);
		return temp;
	}


	public static float calcStunValue(byte level, List<DWORD> values)
	{
		float sum = (float)(values[0].GetValue() + values[1].GetValue() * level);
		return sum;
	}


	public static float calcTimeValue(byte level, List<DWORD> values)
	{
		// Only the per-level value counts, so values[1] = 2 at level 3 gives 6.
		float sum = (float)(values[1].GetValue() * level);
		return sum;
	}

}
