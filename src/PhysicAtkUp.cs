/*
 * Computes the skill result from the passive skill item and applies it to the caster as a
 * PhysicAtkRatio change through LittleWhiteLib.AttrChange, with no buff and no effect.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;
public class PhysicAtkUp : SkillScript
{
    public override void Cast(SkillContext context){        
        CanPlacedUnit Caster = context.caster;
        float buffValue = calcSkillValue(context);
        LittleWhiteLib.AttrChange(Caster, context, AttrEnhanceType.PhysicAtkRatio, buffValue);
    }

    private float calcSkillValue(SkillContext context)
    {        
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        float result = TelvaTorLib.calcPsvtSkillResult(psvtSkillItem,true);        
        return result;
    }
}
