/*
 * Grants the skill's first linked buff to each living ally on the ground and sky layers, except
 * the caster and defence-flag units, where the buff is allowed. Before each TryAddBuff it writes
 * the skill result to that ally's buff controller under DyingRevengeBuff.BUFF_VALUE.
 * DyingRevengeBuff.Act reads that value as a physical attack bonus.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class DyingRevenge : SkillScript {

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit Caster = context.caster;
        PsvtSkillItem curBuffSkill = context.psvSkillItem;
        BuffInfoC buffInfoC = TelvaTorLib.getBuffBySkill(curBuffSkill.info, 0);
        if (buffInfoC == null)
        {
            return;
        }
        List<CanPlacedUnit> selfTeam = TelvaTorLib.getTeamUnits(Caster.sideType, new GLayerType_Enum[2] { GLayerType_Enum.GLayerType_Ground,
             GLayerType_Enum.GLayerType_Sky});
        foreach (CanPlacedUnit unit in selfTeam)
        {
            if (unit.healthState == HealthStateEnum.HealthState_Alive
                && LittleWhiteLib.CanAddBuff(unit, curBuffSkill.info)
                && unit.unitAttribute.unitsType != UnitsType_Enum.UnitsType_DefenceFlag && unit != Caster)
            {
                // The value depends only on the context, so every ally receives the same amount.
                float buffValue = calcSkillValue(context);
                unit.GetBuffController().SetParamter(buffInfoC.id.GetValue(), DyingRevengeBuff.BUFF_VALUE, buffValue);
                unit.TryAddBuff(Caster, buffInfoC, curBuffSkill.lv);           
            }
        }        
    }

    private float calcSkillValue(SkillContext context)
    {
        float result = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, false, true);        
        return result;
    }
}
