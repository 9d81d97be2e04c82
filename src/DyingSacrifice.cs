/*
 * Plays an explosion effect on the caster and queues an area task around the caster's cell over
 * the ground and sky layers. The task calls aoeOp, which passes the unit list through
 * FilterUnitToOne for defence-flag units and then queues a direct DoDamage for each living enemy.
 * The skill item that Cast stores in _psvSkillItem drives the damage, which is set as base magic
 * damage.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;
using System.Collections.Generic;

//死神献祭
public class DyingSacrifice : SkillScript
{
    /// <summary>
    /// Written by Cast and read in calcSkillValue when the queued task runs.
    /// </summary>
    private PsvtSkillItem _psvSkillItem;

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit Caster = context.caster;
        _psvSkillItem = context.psvSkillItem;
        playEffect(Caster);        
        pack.PushTask( new GenericAOE(0, Caster, _psvSkillItem.info,Caster.getCell(),TelvaTorLib.getAoeCellsByBigSize(3, 2), new AoeBase.AoeOpType(aoeOp), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));   
    }

    private void aoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units) { 
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit unit in Units)
        {
            if (unit.sideType != caster.sideType && unit.healthState == HealthStateEnum.HealthState_Alive)
            {
                DamageContext sContext = DamageFactory.DamageContextPool.GetObject();
                sContext.srcUnit = caster;
                sContext.target = unit;    
                sContext.srcSkillID = info.id.GetValue();
                calcSkillValue(caster, sContext);
                pack.PushTask(new DoDamage(0, sContext));                
            }
        }            
    }

    private void playEffect(CanPlacedUnit unit) {
        Spawner spawner = new Spawner("Efx/Skill/Jack_Explosion");
        PerformHandler performer = new PerformHandler(spawner, unit.getPerformer().getGameObject());        
        performer.Show(0, unit.getPerformer().getGameObject(), Vector3.zero);
        performer.Destroy(2);
        TelvaTorLib.startHandler(unit, spawner, performer, true);
    }

    private void calcSkillValue(CanPlacedUnit caster, DamageContext context)
    {
        float result = TelvaTorLib.calcPsvtSkillResult(_psvSkillItem, true);     
        context.directDmg = true;                
        // Example: Attack 50 and MagicAttack 30 with a result of 0.4 give 32 base magic damage.
        // Physical attack feeds the sum even though the damage lands as magic.
        context.baseMagicDmg = (caster.Attack + caster.MagicAttack) * result;
    }
}
