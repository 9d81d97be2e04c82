/*
 * Each Cast sets weakenMagDef on the context's damage item to LittleWhiteLib.CalcWeaken for the
 * skill and its level, replacing any earlier value rather than adding to it.
 */
using UnityEngine;
using inch.dramevo;

public class MyrddinExclusive2 : SkillScript
{
	public MyrddinExclusive2()
	{
	}

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		PsvtSkillItem skillItem = context.psvSkillItem;
		
		// 计算技能特殊效果
		calcSkillValue(ref context);		
	}

	private void calcSkillValue(ref SkillContext context)
	{
		context.damageItem.weakenMagDef = LittleWhiteLib.CalcWeaken(context.skillInfo, context.psvSkillItem.lv);
	}		
	
	public override int[] GetSkillEfxValues(params int[] pars)
	{
		return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
	}
}
