/*
 * When the target's unitsType is Berserker, adds the skill result as a flat amount to
 * extraPhysicsDmg, which DamageFactory.SumDamage adds to the base before defence. Other targets
 * are unchanged.
 */
using inch.dramevo;
using UnityEngine;

public class BeatBerserker : SkillScript
{
    public BeatBerserker()
    {
    }

    public override void Cast(SkillContext context)
    {
        if (context.target.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Berserker)
        {
            calcSkillValue(ref context);
        }
    }
	
	private void calcSkillValue(ref SkillContext context)
    {//技能效果计算
        float _value = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, false, false);
        context.damageItem.extraPhysicsDmg += _value;
    }
}
