/*
 * When a LittleWhiteLib.isHit(5) check passes, cuts the damage by a fraction of its
 * base-plus-extra totals and plays a defense effect at the caster's position. The cut is
 * subtracted from the extra parts only, so they can go negative to offset base damage.
 */
using UnityEngine;
using inch.dramevo;
using Harmonic;

//物理魔法通用技能
public class ReduceDamageByPer : SkillScript
{
    public override void Cast(SkillContext context)
    {        
        CanPlacedUnit Caster = context.caster;
        CanPlacedUnit Attacker = context.damageItem.srcUnit;
        PsvtSkillItem curBuffSkill = context.psvSkillItem;
        if (LittleWhiteLib.isHit(5))
        {            
            calcSkillValue(context);
            playEffect(Caster);
        }              
    }

    private void playEffect(CanPlacedUnit unit) {        
        Spawner resistSpawner = new Spawner("Efx/PropertyEquipment/Defense_01");
        PerformHandler resistPser = new PerformHandler(resistSpawner, resistSpawner.GetActualObject());
        resistPser.Show(0, unit.getPerformer().getPosition(), Vector3.zero);
        resistPser.Follow(0, 0f);
        resistPser.Destroy(1);
        TelvaTorLib.startHandler(unit, resistSpawner, resistPser);
    }

    private void calcSkillValue(SkillContext context)
    {
        DamageContext damageContext = context.damageItem;
        float result = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true);    
        // Example: base physical 100, extra 20 and a result of 0.25 give a cut of 30, leaving
        // extra at -10.
        float trueReducePhysicDmg = (damageContext.basePhysicsDmg + damageContext.extraPhysicsDmg) * result;
        float trueReduceMagicDmg = (damageContext.baseMagicDmg + damageContext.extraMagicDmg) * result;        
        damageContext.extraPhysicsDmg -= trueReducePhysicDmg;
        damageContext.extraMagicDmg -= trueReduceMagicDmg;
    }
}
