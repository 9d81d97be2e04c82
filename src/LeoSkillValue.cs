/*
 * Damage and stun formulas for Leo's ultimate: skill-level-scaled physical hits, flat true extra
 * damage, and a level-scaled stun check.
 */
#define UNITY_EDITOR
using System.Collections.Generic;
using inch.dramevo;

//【里奥】	⬡No.4⬡	⬢18级⬢
//【魔力无双】
//【Intv】
class LeoSkillValue
{
	public static void calcSkillDamage(ref DamageContext context, byte Skill_Level)
	{
		//directDmg为true，使用真实攻击，暴击也为真实打击
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		// Unlike the normal attack, the skill level is passed to the damage helper.
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, Skill_Level);
	}
	
	/// <summary>
	/// 额外伤害，真实攻击，去物防
	/// </summary>
	/// <param name="context">Context.</param>
	/// <param name="level">Level.</param>
	public static void calcExtraDamage(ref DamageContext context, byte level)
	{
		// Flat damage that does not read the caster's stats: level 1 gives 522 and level 3 gives
		// 666. directDmg makes it true damage.
		context.basePhysicsDmg = 450 + 72 * level;
		context.directDmg = true;
	}

	public static bool calcIsStun(CanPlacedUnit caster, CanPlacedUnit target, byte level, List<DWORD> values)
	{
		bool _b = false;
		// With a null or empty value list the check is skipped and false is returned without
		// calling CalcStun.
		if ((values != null) && (values.Count > 0)) {
			// The value passed is 420 + 14 per level, so level 2 passes 448.
			_b = LittleWhiteLib.CalcStun(caster, target, 420u + 14u * level);
		}
		
		return _b;
	}
}
