/*
 * Raises the physical and magic attack of living units on the caster's side, on the ground and sky
 * layers, after defence-flag units are removed. For each unit that passes
 * LittleWhiteLib.CanAddBuff, the skill's computed value goes into its buff parameter table under
 * the buff's id and AllUpgradeAtkBuff.BUFF_VALUE before the buff is queued at the skill level.
 * AllUpgradeAtkBuff.Act then reads that value back.
 */
using inch.dramevo;
using UnityEngine;
using System.Collections.Generic;

public class AllUpgradeAtk : SkillScript
{
    public AllUpgradeAtk()
    {
    }


    public override void Cast(SkillContext context)
    {//参考 「12792」前锋达人的技能效果以及江豚的技能效果
        CanPlacedUnit _caster = context.caster;
        PsvtSkillItem _item = context.psvSkillItem;
        float _attrChangeTime = 0;
        //读取buff信息
        BuffInfoC _buff = TelvaTorLib.getBuffBySkill(_item.info, 0);

        // A missing buff at index 0 ends the cast before any unit is touched.
        if (_buff == null)
        {
            return;
        }
        List<CanPlacedUnit> _team = TelvaTorLib.getTeamUnits(_caster.sideType, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky);//我方场上对象
        //移除类型
        TelvaTorLib.removeUnitByType(ref _team, UnitsType_Enum.UnitsType_DefenceFlag);//移除兵种类型的单位

        foreach (CanPlacedUnit _unit in _team)
        {
            if (_unit.healthState == HealthStateEnum.HealthState_Alive)
            {
                if (LittleWhiteLib.CanAddBuff(_unit, _item.info))
                {
                    if (_unit.unitAttribute.unitsType != UnitsType_Enum.UnitsType_DefenceFlag)//移除防御旗帜 20160513
                    {
                        float skillValue = calcSkillValue(context);
                        //--------------------------------- 存入参数表中 Start ---------------------------------
                        _unit.GetBuffController().SetParamter(_buff.id.GetValue(), AllUpgradeAtkBuff.BUFF_VALUE, skillValue);
                        //--------------------------------- 存入参数表中 End ---------------------------------
                        pack.PushTask(new AddBuff(0, _caster, _unit, _buff, _item.lv));
                    }
                }
            }
        }
    }

    private float calcSkillValue(SkillContext context)
    {//获取技能率加成（物理及魔法公用）
        // One value serves both attack types, and because it depends only on the skill item, every
        // unit in a cast gets the same number.
        float _value = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true, true);
        return _value;
    }
}
