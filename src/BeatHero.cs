/*
 * Adds bonus damage scaled from the hit's own base damage, but only when LittleWhiteLib.isHit(10)
 * succeeds, the damage comes from the caster's normal skill, and the target is a hero or a boss.
 */
using inch.dramevo;
using UnityEngine;

public class BeatHero : SkillScript
{
    public BeatHero()
    {
    }


    public override void Cast(SkillContext context)
    {
        CanPlacedUnit _caster = context.caster;
        CanPlacedUnit _target = context.target;
        if (LittleWhiteLib.isHit(10))
        {
            if (context.damageItem.srcSkillID == _caster.unitAttribute.normalSkillId)
            {//是自身技能
                if (_target.IsHero || _target.IsBoss)
                {
                    calcSkillValue(context);
                }
            }
        }
    }

    private void calcSkillValue(SkillContext context)
    {//技能效果计算
        float _value = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true, false);
        DamageContext _damge = context.damageItem;
        // Both parts scale by the same result: base physical 100 and base magic 40 with a result
        // of 0.5 add 50 and 20.
        _damge.extraPhysicsDmg += _damge.basePhysicsDmg * _value;
        _damge.extraMagicDmg += _damge.baseMagicDmg * _value;
    }
}
