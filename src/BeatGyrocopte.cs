/*
 * When the target's unitsType is Gyrocopte, adds the skill result as a flat amount to
 * extraPhysicsDmg, which DamageFactory.SumDamage adds to the base before defence. Other targets
 * are unchanged.
 */
using inch.dramevo;
using UnityEngine;

public class BeatGyrocopte : SkillScript
{
    public BeatGyrocopte()
    {
    }

    public override void Cast(SkillContext context)
    {
        if (context.target.unitAttribute.unitsType == UnitsType_Enum.UnitsType_Gyrocopte)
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
