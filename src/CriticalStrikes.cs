/*
 * Runs when a LittleWhiteLib.isHit(10) check passes and the damage comes from the caster's normal
 * skill. It raises the damage's extra physical and magic parts in proportion to its base parts and
 * plays a crit effect on the target. It edits context.damageItem in place rather than queuing new
 * damage.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;

//暴击     普通攻击时造成额外伤害。
public class CriticalStrikes : SkillScript
{

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        if (LittleWhiteLib.isHit(10) && context.damageItem.srcSkillID == caster.unitAttribute.normalSkillId)
        {
            calcSkillValue(context);
            playEffect(target);
        }
    }

    private void calcSkillValue(SkillContext context)
    {
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        float result = TelvaTorLib.calcPsvtSkillResult(psvtSkillItem, true);     
        DamageContext dContext = context.damageItem;
        // The result is added rather than assigned, so earlier extras are kept. For example, base
        // physical 100 with a result of 0.5 adds 50.
        dContext.extraPhysicsDmg += dContext.basePhysicsDmg * result;
        dContext.extraMagicDmg += dContext.baseMagicDmg * result;
    }

    private void playEffect(CanPlacedUnit unit)
    {
        Harmonic.Spawner spawner = new Spawner("Efx/PropertyEquipment/Crit_01");
        Harmonic.PerformHandler performer = new PerformHandler(spawner, unit.getPerformer().getGameObject());
        performer.Show(0, unit.GetSocket("Socket_001"), Vector3.zero);
        performer.Follow(0, 0f, unit.getPerformer().getGameObject());
        performer.Destroy(1.5f);
        TelvaTorLib.startHandler(unit, spawner, performer);
    }
}
