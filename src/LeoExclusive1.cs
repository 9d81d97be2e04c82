/*
 * Each Cast subtracts a further 100 from weakenMagDef on the context's damage item, so the change
 * is relative to whatever value the item already holds.
 */
using UnityEngine;
using inch.dramevo;

public class LeoExclusive1 : SkillScript
{
	public LeoExclusive1()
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
		context.damageItem.weakenMagDef -= 100;
	}
}
