/*
 * Applies the passive skill result to the caster as a MagicDefRatio change through
 * LittleWhiteLib.AttrChange, with no buff or visual effect.
 */
using UnityEngine;
using inch.dramevo;

public class MagicDefUp : SkillScript
{

    public override void Cast(SkillContext context){        
        CanPlacedUnit Caster = context.caster;
        float buffValue = calcSkillValue(context);
        LittleWhiteLib.AttrChange(Caster, context, AttrEnhanceType.MagicDefRatio, buffValue);
    }

    private float calcSkillValue(SkillContext context)
    {
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        float result = TelvaTorLib.calcPsvtSkillResult(psvtSkillItem, true);
        return result;
    }
}
