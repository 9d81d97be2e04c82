/*
 * Applies the skill result to the caster through LittleWhiteLib.AttrChange as a FullHealthRatio
 * change on each Cast. No buff is involved, and nothing here reverts the change.
 */
using UnityEngine;
using inch.dramevo;
//回满血量 按比例提升最大生命值。
public class HealthUp : SkillScript
{
    public override void Cast(SkillContext context){        
        CanPlacedUnit Caster = context.caster;        
        float buffValue = calcSkillValue(context);        
        LittleWhiteLib.AttrChange(Caster, context, AttrEnhanceType.FullHealthRatio, buffValue);        
    }

    private float calcSkillValue(SkillContext context)
    {
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        float result = TelvaTorLib.calcPsvtSkillResult(psvtSkillItem, true);
        return result;
    }
}
