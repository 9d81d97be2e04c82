/*
 * Static formulas that turn a unit's stats, a skill level and a list of configured values into
 * heal, attack, defence and stun results. The four attack and defence helpers share one shape: the
 * average of two of the unit's stats scaled by values[2], plus values[0], plus values[1] per
 * level. Each of them returns 0 when the list is empty.
 */
using System.Collections.Generic;
using inch.dramevo;


internal class ArriettySkillValue
{

    public ArriettySkillValue() { }

	public static float calcHealValue(CanPlacedUnit hero, SkillInfoC info, byte Skill_Level)
	{
		float sum = 0;

		// Takes the library heal for this skill and level and returns one sixth of it, so a
		// library heal of 600 yields 100.
		sum = LittleWhiteLib.CalcHeal(hero, info, false, Skill_Level) / 6;
		return sum;
	}



	public static float calcPhysicalAtk(CanPlacedUnit hero, byte level, List<DWORD> values)
	{
		float sum = 0;
		if (values.Count > 0)
		{
			// Example: Attack 100 and MagicAttack 60 average to 80; with values 10, 5 and 2 at
			// level 3 the sum is 80*2 + 10 + 5*3 = 185.
			sum = (float)(((hero.Attack + hero.MagicAttack) / 2) * values[2].GetValue() + values[0].GetValue() + values[1].GetValue() * level);
		}
		return sum;
	}


	public static float calcMagicAtk(CanPlacedUnit hero, byte level, List<DWORD> values)
	{
		float sum = 0;
		if (values.Count > 0)
		{
			sum = (float)(((hero.Attack + hero.MagicAttack) / 2) * values[2].GetValue() + values[0].GetValue() + values[1].GetValue() * level);
		}
		return sum;
	}


	public static float calcPhysicalDef(CanPlacedUnit hero, byte level, List<DWORD> values)
	{
		float sum = 0;
		if (values.Count > 0)
		{
			sum = (float)(((hero.Defence + hero.MagicDefence) / 2) * values[2].GetValue() + values[0].GetValue() + values[1].GetValue() * level);
		}
		return sum;
	}

	public static float calcMagicDef(CanPlacedUnit hero, byte level, List<DWORD> values)
	{
		float sum = 0;
		if (values.Count > 0)
		{
			sum = (float)(((hero.Defence + hero.MagicDefence) / 2) * values[2].GetValue() + values[0].GetValue() + values[1].GetValue() * level);
		}
		return sum;
	}



	public static bool calcIsStun(CanPlacedUnit caster, CanPlacedUnit target, byte level, List<DWORD> values)
	{
		bool sum = false;
		if (values != null && values.Count > 0)
		{
			// The chance passed to CalcStun is values[0] plus values[1] per level; a null or empty
			// list returns false without calling CalcStun.
			sum = LittleWhiteLib.CalcStun(caster, target, (values[0].GetValue() + values[1].GetValue() * level));
		}
		return sum;
	}

}
