/*
 * Applies the skill's computed value straight to the caster's stunResistRatio when cast, with no
 * target, buff or parameter table involved, and nothing in this class undoes the change.
 */
using inch.dramevo;
using UnityEngine;

public class AntiStunUp : SkillScript
{
    public AntiStunUp()
    {
    }

    public override void Cast(SkillContext context)
    {//减眩效果X%
        CanPlacedUnit _caster = context.caster;
        float skillValue = calcSkillValue(context);
        LittleWhiteLib.AttrChange(_caster, context, AttrEnhanceType.stunResistRatio, skillValue);

    }

    private float calcSkillValue(SkillContext context)
    {//获取技能率加成
        PsvtSkillItem _item = context.psvSkillItem;
        float _value = TelvaTorLib.calcPsvtSkillResult(_item, true, false);
        return _value;
    }

}
