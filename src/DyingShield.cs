/*
 * Gives the skill's first linked buff to each living ally on the ground and sky layers, except the
 * caster and defence-flag units, where the buff is allowed. For each ally it stores an integer hit
 * count under the key DyingShieldBuff reads, adds the buff, puts the ally into US_INVINCIBLE and
 * attaches a shield effect under the buff ID. DyingShieldBuff.Act then counts that number down and
 * ends invincibility when it reaches zero.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;
using Harmonic;
using System;

//死神护盾
public class DyingShield : SkillScript
{

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit Caster = context.caster;        
        PsvtSkillItem curBuffSkill = context.psvSkillItem;
        SkillInfoC infoC = curBuffSkill.info;
        BuffInfoC buffInfoC = TelvaTorLib.getBuffBySkill(infoC, 0);
        if(buffInfoC == null){
            return;
        }
        BuffStatus buffStatus = Caster.HasBuff(buffInfoC.id.GetValue());    
        List<CanPlacedUnit> selfTeam = TelvaTorLib.getTeamUnits(Caster.sideType, new GLayerType_Enum[2]{ GLayerType_Enum.GLayerType_Ground,
             GLayerType_Enum.GLayerType_Sky});
        foreach (CanPlacedUnit unit in selfTeam)
        {
            if (unit.healthState == HealthStateEnum.HealthState_Alive && unit != Caster && LittleWhiteLib.CanAddBuff(unit, infoC)
                && unit.unitAttribute.unitsType != UnitsType_Enum.UnitsType_DefenceFlag)
            {
                int buffValue = calcSkillValue(context);
                // This literal must equal DyingShieldBuff.BUFF_VALUE, and the value must be stored
                // as an int because the buff reads it with GetParamter<int>.
                unit.GetBuffController().SetParamter(buffInfoC.id.GetValue(), "dyingshieldk_buff_value", buffValue);
                unit.TryAddBuff(Caster, buffInfoC, curBuffSkill.lv);
                unit.getUnitStateCtrl().enterState(UNIT_STATE.US_INVINCIBLE, -1);
                playEffect(unit, buffInfoC.id.GetValue());
            }
        }
    }


    private void playEffect(CanPlacedUnit unit, UInt16 buffID) {
        Spawner spawner = new Spawner("Efx/PropertyEquipment/Shield_1");
        unit.AddBuffEfx(buffID, spawner);
        PerformHandler performer = new PerformHandler(spawner, unit.getPerformer().getGameObject());
        performer.Show(0.0f, unit.getPerformer().getGameObject(), Vector3.zero);
        performer.Follow(0.0f, 3600f);
        TelvaTorLib.startHandler(unit, spawner, performer, true);
    } 

    private int calcSkillValue(SkillContext context){
        // The skill result is floored, so 2.9 becomes 2 hits.
        int result = (int)Math.Floor(TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, false, true));
        return result;
    }
}
