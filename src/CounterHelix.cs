/*
 * When a LittleWhiteLib.isHit(5) check passes, queues an area task around the caster's cell over
 * the ground and sky layers and plays a rebound effect on the caster. The task later calls aoeOp
 * with the units it found. aoeOp runs the list through FilterUnitToOne for defence-flag units,
 * skips the caster's side, and queues a direct DoDamage for each remaining unit. Damage comes from
 * the _psvtSkillItem that Cast stores, so Cast must set it before the task fires.
 */
using UnityEngine;
using System.Collections.Generic;
using Harmonic;
using inch.dramevo;

public class CounterHelix : SkillScript
{

    /// <summary>
    /// Overwritten on every Cast and read later by calcSkillValue when the queued task runs.
    /// </summary>
    private PsvtSkillItem _psvtSkillItem;//技能信息

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit Caster = context.caster;
        _psvtSkillItem = context.psvSkillItem;
        if (LittleWhiteLib.isHit(5))
        {        
            pack.PushTask(new GenericAOE(0, Caster, _psvtSkillItem.info,
                Caster.getCell(), TelvaTorLib.getAoeCellsByBigSize(3, 2), new AoeBase.AoeOpType(aoeOp), 
                new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
            playEffect(Caster);
        }     
    }

    private void aoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units){
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit unit in Units)
        {
            if (unit.sideType != caster.sideType)
            {
                DamageContext sContext = DamageFactory.DamageContextPool.GetObject();
                sContext.srcUnit = caster;
                sContext.target = unit;
                sContext.srcSkillID = info.id.GetValue();
                calcSkillValue(ref sContext);
                pack.PushTask(new DoDamage(0, sContext));                
            }
        }            
    }

    private void playEffect(CanPlacedUnit unit) {
        Spawner spawner = new Spawner("Efx/PropertyEquipment/Rebound_01");
        PerformHandler performer = new PerformHandler(spawner, unit.getPerformer().getGameObject());
        performer.Show(0, unit.getPerformer().getGameObject(), new Vector3(0, 1.7f, 0));
        performer.Follow(0, 1, unit.getPerformer().getGameObject());
        performer.Destroy(1);
        TelvaTorLib.startHandler(unit, spawner, performer);
    }

    private void calcSkillValue(ref DamageContext context) {
        float result = TelvaTorLib.calcPsvtSkillResult(_psvtSkillItem, true);     
        // Example: Attack 40 and MagicAttack 20 with a result of 0.5 give 30 base physical damage.
        // directDmg is set so DoDamage treats it as direct.
        context.basePhysicsDmg = (context.srcUnit.Attack + context.srcUnit.MagicAttack) * result;
        context.directDmg = true;
    }
}
