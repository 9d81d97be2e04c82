/*
 * Heals every living unit on the caster's side, on the ground and sky layers, by a share of that
 * unit's own full health. It skips defence-flag units and units whose DefenceType is 7 or 8. Each
 * unit that qualifies gets a DoHeal task with the skill item's id, and a heal effect is shown on
 * it at once.
 */
using inch.dramevo;
using UnityEngine;
using System.Collections.Generic;

public class AllRecoverHp : SkillScript
{
    public AllRecoverHp()
    {
    }


    public override void Cast(SkillContext context)
    {
        CanPlacedUnit _caster = context.caster;
        PsvtSkillItem _item = context.psvSkillItem;
        List<CanPlacedUnit> _team = TelvaTorLib.getTeamUnits(_caster.sideType, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky);//我方场上对象
        foreach (CanPlacedUnit _unit in _team)
        {
            if (_unit.healthState == HealthStateEnum.HealthState_Alive)
            {
                if (_unit.unitAttribute.unitsType != UnitsType_Enum.UnitsType_DefenceFlag)
                {
                    if (_unit.unitAttribute.DefenceType != 7 && _unit.unitAttribute.DefenceType != 8)
                    {
                        float skillValue = calcSkillValue(context,_unit);
                        pack.PushTask(new DoHeal(0, _caster, _unit, _item.id, skillValue));
                        GeneralEffectLib.showHealEffect(_unit);
                    }
                }
            }
        }
    }

    private float calcSkillValue(SkillContext context, CanPlacedUnit target)
    {
        float _tmp = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true, false);
        // The skill result acts as a fraction of the target's FullHp: a unit with 2000 FullHp and
        // a result of 0.1 is healed 200.
        float _heal = target.FullHp * _tmp;
        return _heal;
    }
}
