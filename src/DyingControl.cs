/*
 * Resolves the skill's first linked buff into STUN_BUFF, plays a curse effect at the caster and
 * queues an area task around the caster's cell. If the skill has no linked buff, nothing happens.
 * The task calls aoeOp, which queues STUN_BUFF at level 1 for each unit that is not Air-type, is
 * an enemy, is alive, allows the buff and passes a stun roll. The roll gives
 * LittleWhiteLib.CalcStun the caster's StunTendency scaled by the skill result.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;
using Harmonic;

//死亡操控
public class DyingControl : SkillScript
{
    private PsvtSkillItem _psvtSkillItem;//技能信息

    /// <summary>
    /// Shared between Cast and aoeOp; aoeOp uses whatever the latest Cast stored.
    /// </summary>
    private BuffInfoC STUN_BUFF;
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit Caster = context.caster;
        _psvtSkillItem = context.psvSkillItem;
        PsvtSkillItem curBuffSkill = context.psvSkillItem;
        SkillInfoC infoC = curBuffSkill.info;
        STUN_BUFF = TelvaTorLib.getBuffBySkill(infoC, 0);
        if(STUN_BUFF == null){
            return;
        }

        playEffect(Caster);
        pack.PushTask(new GenericAOE(0, Caster, _psvtSkillItem.info, Caster.getCell(),
                TelvaTorLib.getAoeCells(4, 2), new AoeBase.AoeOpType(aoeOp), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));  
    }    
    
    private void aoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units){        
        foreach (CanPlacedUnit unit in Units)
        {
            // Air units, which stand on no cell, are never stunned.
            if (unit.unitAttribute.DefenceType != (int)DefenceTypeEnum.DefenceType_Air)
            {
                if (unit.sideType != caster.sideType && unit.healthState == HealthStateEnum.HealthState_Alive && LittleWhiteLib.CanAddBuff(unit, info))
                {
                    bool isStun = calcIsStun(caster, unit);
                    if (isStun)
                    {                          
                        pack.PushTask(new AddBuff(0, caster, unit, STUN_BUFF, 1) );
                    }
                }
            }
        }
    }

    private void playEffect(CanPlacedUnit unit)
    {
        Spawner spawner = new Spawner("Efx/PropertyEquipment/Curse");
        PerformHandler performer = new PerformHandler(spawner, spawner.GetActualObject());
        performer.Show(0, unit.getPerformer().getPosition(), Vector3.zero);
        performer.Destroy(2);
        performer.Start();
    }

    private bool calcIsStun(CanPlacedUnit caster, CanPlacedUnit target)
    {
        bool ret = false;
        float result = TelvaTorLib.calcPsvtSkillResult(_psvtSkillItem, true);  
        // The scaled tendency is cast to uint, which drops the fraction. For example, StunTendency
        // 30 times 0.55 gives 16.5, which is passed as 16.
        ret = LittleWhiteLib.CalcStun(caster, target, (uint)(caster.StunTendency * result));
        return ret;
    }
}
