/*
 * Shared formulas for Mase: magic damage setup, the stun roll and the gift bleed and weaken
 * values.
 */
using inch.dramevo;
using JokerConfig;
using System.Collections.Generic;
using UnityEngine;

internal class MaseIntvValue
{
	public static void calcSkillDamage(DamageContext context, byte Skill_Level)
	{
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);

		context.baseMagicDmg = LittleWhiteLib.CalcDmg(context, false, true, Skill_Level);
        
	}

	public static bool calcIsStun(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info, byte level)
	{
		bool isStun = false;
		isStun = LittleWhiteLib.CalcStun(caster, target, info.id.GetValue(), (ushort)0, level);
		return isStun;
	}

	public static float calcGiftBLOODValue(CanPlacedUnit caster, byte level, List<DWORD> values)
	{
		// values[0] is a base, [1] a per-level step and [2] an attack percent. For example, Attack
		// 200, values 50, 10, 20 and level 3 give (40+50+30)*1.5/6 = 30.
		float hp = ((float)caster.Attack * ((float)values[2].GetValue() / 100f) + (float)values[0].GetValue() + (float)(values[1].GetValue() * (int)level)) *1.5f / 6f;
		return hp;
	}

	public static float calcGiftWeakValue(CanPlacedUnit caster, byte level, List<DWORD> values)
	{
		// Values 5 and 2 at level 3 give 11, returned as -11.
		float percent = (float)(values[0].GetValue() + values[1].GetValue() * (int)level);
		return -percent;
	}
}
