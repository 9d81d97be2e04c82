/*
 * Computes the skill result from the passive skill item and applies it to the caster as a
 * MagicAtkRatio change through LittleWhiteLib.AttrChange, with no buff and no effect.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class MagicAtkUp : SkillScript
{
    public override void Cast(SkillContext context){        
        CanPlacedUnit Caster = context.caster;
        float buffValue = calcSkillValue(context);
        LittleWhiteLib.AttrChange(Caster, context, AttrEnhanceType.MagicAtkRatio, buffValue);       
    }

    private float calcSkillValue(SkillContext context)
    {
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        float result = TelvaTorLib.calcPsvtSkillResult(psvtSkillItem, true);        
        return result;
    }

}
