/*
 * Passive skill that shields its caster: unless the skill has no buff at index 0, it sizes the
 * shield with CalcShield from a pooled damage context and the skill level. It then stores that
 * amount on the caster's buff controller and adds the buff.
 */
using UnityEngine;
using inch.dramevo;

public class EnergyShieldPsvt : SkillScript
{
	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		PsvtSkillItem psvSkillItem = context.psvSkillItem;
		//加BUFF
		SkillInfoC skillinfo = psvSkillItem.info;
		BuffInfoC buffInfo = TelvaTorLib.getBuffBySkill(skillinfo, 0);
		if (null == buffInfo) return;
		DamageContext context2 = DamageFactory.DamageContextPool.GetObject();
		context2.srcUnit = caster;
		context2.srcSkillID = skillinfo.id.GetValue();
		float ShieldValue = GetShieldValue(context2, context.psvSkillItem.lv);
		// The amount is stored under the buff's ID before TryAddBuff runs, so it is already in
		// place when the buff is added.
		caster.GetBuffController().SetParamter(buffInfo.id.GetValue(), EnergyShieldBuff.BUFF_VALUE, ShieldValue);
		caster.TryAddBuff(caster, buffInfo, psvSkillItem.lv);
	}

	private float GetShieldValue(DamageContext context, byte Lv)
	{
		return LittleWhiteLib.CalcShield(context, Lv);
	}

	public override int[] GetSkillEfxValues(params int[] pars)
	{
		return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
	}
}
