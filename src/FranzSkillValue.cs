using inch.dramevo;
using System.Collections.Generic;

internal class FranzSkillValue
{
	/// <summary>
	/// 计算技能的英雄普通伤害
	/// </summary>
	/// <param name="context"></param>
	/// <param name="Skill_Level"></param>
	public static void calcSkillDamage(DamageContext context, byte Skill_Level)
	{
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit); 
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, Skill_Level);
	}

	/// <summary>
	/// 计算英雄额外增加的伤害
	/// </summary>
	/// <param name="hero"></param>
	/// <param name="level"></param>
	/// <param name="values"></param>
	/// <returns>伤害值</returns>
	public static float calcHeroDamage(CanPlacedUnit hero, byte level, List<DWORD> values)
	{
		float dmg = 0;

		if (values != null)
		{
			dmg = LittleWhiteLib.CalcGiftAtkValue(hero, level, values, true);
		}

		return dmg;
	}

	/// <summary>
	/// 计算是否眩晕
	/// </summary>
	/// <param name="caster">施法者</param>
	/// <param name="target">被施法者</param>
	/// <param name="info">技能信息</param>
	/// <param name="level">天赋等级</param>
	/// <returns>是否眩晕</returns>
	public static bool calcIsStun(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info, byte level)
	{
		bool canStun = false;
		canStun = LittleWhiteLib.CalcStun(caster, target, info.id.GetValue(), 0, level);

		return canStun;
	}

	/// <summary>
	/// 计算弱化的物理攻击(取基础值的百分比,类似技能减速)
	/// </summary>
	/// <param name="hero">英雄</param>
	/// <param name="level">天赋等级</param>
	/// <param name="values">天赋战斗数值表</param>
	/// <returns>弱化值</returns>
	public static float calcWeakenPhysicalAtk(CanPlacedUnit hero, byte level, List<DWORD> values)
	{
		float dmg = 0;

		if (values != null && values.Count > 0)
		{
			// With [a, b, pct] as values[0..2], the result is Attack * pct / 100 + a + b * level,
			// returned negated. For example, Attack 200 with [10, 5, 20] at level 3 gives -(40 +
			// 10 + 15) = -65. Index 2 is read, so the list needs at least three entries, although
			// only emptiness is checked.
			dmg = ((float)hero.Attack) * (((float)values[2].GetValue()) / 100) + ((float)values[0].GetValue() + (float)(values[1].GetValue() * level)); 
		}

		// Negated so the caller can add the result as a reduction.
		return -dmg;
	}
}
