/*
 * Works out the opposing side, collects its ground and sky units and drops defence flags. For each
 * living unit that allows the buff, it stores the skill result under DyingWeakenBuff.BUFF_VALUE
 * and queues an AddBuff task at the skill's level. The buff later negates that value to lower
 * attack ratios.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

//死神衰弱
public class DyingWeaken : SkillScript {

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit Caster = context.caster;
        PsvtSkillItem curBuffSkill = context.psvSkillItem;
        float buffValue = 0f;
        BuffInfoC buffInfoC = TelvaTorLib.getBuffBySkill(curBuffSkill.info, 0);        
        if (buffInfoC == null)
        {
            return;
        }
        // Any side other than SideType_Attack treats the attack side as the enemy.
        SideTypeEnum enemySide ;
        if (Caster.sideType == SideTypeEnum.SideType_Attack)
        {
            enemySide = SideTypeEnum.SideType_Defence;
        }
        else
        {
            enemySide = SideTypeEnum.SideType_Attack;
        }
        
        List<CanPlacedUnit> enemyTeam = TelvaTorLib.getTeamUnits(enemySide, new GLayerType_Enum[2] { GLayerType_Enum.GLayerType_Ground, 
            GLayerType_Enum.GLayerType_Sky});
        TelvaTorLib.removeUnitByType(ref enemyTeam, new UnitsType_Enum[1] { UnitsType_Enum.UnitsType_DefenceFlag });
        foreach (CanPlacedUnit unit in enemyTeam)
        {            
            if (unit.healthState == HealthStateEnum.HealthState_Alive && LittleWhiteLib.CanAddBuff(unit, curBuffSkill.info))
            {
                float result = calcSkillValue(context);
                unit.GetBuffController().SetParamter(buffInfoC.id.GetValue(), DyingWeakenBuff.BUFF_VALUE, result);
                pack.PushTask(new AddBuff(0, Caster, unit, buffInfoC, curBuffSkill.lv));
            }
        }            
    }

    private float calcSkillValue(SkillContext context)
    {
        float result = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true, true);        
        return result;
    }
}
