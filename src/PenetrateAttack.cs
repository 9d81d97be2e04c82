/*
 * When a LittleWhiteLib.isHit(20) check passes, sets the damage's weakenPhyDef and weakenMagDef to
 * the target's Defence and MagicDefence scaled by the skill result. It also queues a HandlerStart
 * task for a hit effect on the target's socket.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;

//穿透打击  无视目标部分防御力
public class PenetrateAttack : SkillScript
{
    public override void  Cast(SkillContext context)
    {
         if(LittleWhiteLib.isHit(20)){
        DamageContext sContext = DamageFactory.DamageContextPool.GetObject();
        sContext.srcSkillID = context.skillInfo.id.GetValue();
        CanPlacedUnit target = context.target;
        float result = calcSkillValue(context);
        // Assigns rather than adds, so any earlier reduction on this damage is replaced. For
        // example, Defence 80 with a result of 0.25 gives 20.
        context.damageItem.weakenPhyDef = target.Defence * result;
        context.damageItem.weakenMagDef = target.MagicDefence * result;

        playEffect(target);
          }
    }

    private void playEffect(CanPlacedUnit unit)
    {
        Spawner spawner = new Spawner("Efx/PropertyEquipment/Penetrate_Hit");
        PerformHandler performer = new PerformHandler(spawner, unit.getPerformer().getGameObject());
        performer.Show(0, unit.GetSocket("Socket_001"), Vector3.zero);
        performer.Destroy(2.5f);
        pack.PushTask(new HandlerStart(0, performer));
    }

    private float calcSkillValue(SkillContext context)
    {
        float result = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true);
        return result;
    }
}
