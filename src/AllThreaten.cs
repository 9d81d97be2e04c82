/*
 * Lowers the attack of living enemy units on the ground and sky layers, with defence-flag units
 * removed first. For each enemy that passes LittleWhiteLib.CanAddBuff, the skill's computed value
 * goes into its buff parameter table under the buff's id and AllThreatenBuff.BUFF_VALUE, and then
 * the buff is queued at the skill level. The stored value is positive, and AllThreatenBuff turns
 * it into a decrease.
 */
using inch.dramevo;
using UnityEngine;
using System.Collections.Generic;

public class AllThreaten : SkillScript
{
    public AllThreaten()
    {
    }


    public override void Cast(SkillContext context)
    {//技能：所有敌人攻击力-X%
        CanPlacedUnit _caster = context.caster;
        PsvtSkillItem _item = context.psvSkillItem;
        //读取的buff信息
        BuffInfoC _buff = TelvaTorLib.getBuffBySkill(_item.info, 0);

        // Without a buff at index 0 there is no key to store the value under, so the cast does
        // nothing.
        if (_buff == null)
        {
            return;
        }
        SideTypeEnum _side;//目标地方阵营
        // Only Attack maps to Defence, and any other side value, Defence included, targets the
        // Attack side.
        if (_caster.sideType == SideTypeEnum.SideType_Attack)
        {
            _side = SideTypeEnum.SideType_Defence;
        }
        else
        {
            _side = SideTypeEnum.SideType_Attack;
        }
        List<CanPlacedUnit> _team = TelvaTorLib.getTeamUnits(_side, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky);//敌方场上对象
        //移除类型
        TelvaTorLib.removeUnitByType(ref _team, UnitsType_Enum.UnitsType_DefenceFlag);//移除兵种类型的单位

        foreach (CanPlacedUnit _unit in _team)
        {
            if (_unit.healthState == HealthStateEnum.HealthState_Alive)
            {
                if (LittleWhiteLib.CanAddBuff(_unit, _item.info))
                {
                    float skillValue = calcSkillValue(context);

                    //--------------------------------- 存入参数表中 Start ---------------------------------
                    _unit.GetBuffController().SetParamter(_buff.id.GetValue(), AllThreatenBuff.BUFF_VALUE, skillValue);
                    //--------------------------------- 存入参数表中 End ---------------------------------

                    pack.PushTask(new AddBuff(0, _caster, _unit, _buff, _item.lv));

                }
            }
        }
    }

    ////计算技能显示值与实、际值
    private float calcSkillValue(SkillContext context)
    {
        float _value = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true, true);
        return _value;
    }
}
