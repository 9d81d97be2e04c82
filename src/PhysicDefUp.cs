/*
 * Applies the passive skill result to the caster as a PhysicDefRatio change through
 * LittleWhiteLib.AttrChange, with no buff or visual effect.
 */
using UnityEngine;
using inch.dramevo;

public class PhysicDefUp : SkillScript
{

    public override void Cast(SkillContext context){        
        CanPlacedUnit Caster = context.caster;
        float buffValue = calcSkillValue(context);
        LittleWhiteLib.AttrChange(Caster, context, AttrEnhanceType.PhysicDefRatio, buffValue);
    }

    private float calcSkillValue(SkillContext context)
    {
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        float result = TelvaTorLib.calcPsvtSkillResult(psvtSkillItem, true);        
        return result;
    }
}
