/*
 * Raises the physical and magic defence of living units on the caster's side, on the ground and
 * sky layers, after defence-flag units are removed from the list. Each unit that passes
 * LittleWhiteLib.CanAddBuff gets the skill's buffs at index 0 and index 1 queued at the skill
 * level. The computed value goes into the unit's buff parameter table under the first buff's id
 * and AllResistBuff.BUFF_VALUE, where AllResistBuff.Act reads it back.
 */
using inch.dramevo;
using UnityEngine;
using System.Collections.Generic;

public class AllResist : SkillScript
{
    public AllResist()
    {
    }


    //参考 [10572]完美绵羊-欣慰技能效果，
    //结果匹配 psvt_Physic_MgDefRatio_Up（10704）
    public override void Cast(SkillContext context)
    {//说明：1、所有我方单位魔法防御+X%；2、不包括妖夫，闪光弹，拆除防御鱼先生，拆除防御塔

        CanPlacedUnit _caster = context.caster;
        PsvtSkillItem _item = context.psvSkillItem;
        //读取两个buff信息
        BuffInfoC _buff1 = TelvaTorLib.getBuffBySkill(_item.info, 0);
        BuffInfoC _buff2 = TelvaTorLib.getBuffBySkill(_item.info, 1);
        // The skill stops only when both buffs are missing; if just one is missing, the other is
        // still used below.
        if (_buff1 == null && _buff2 == null)
        {
            return;
        }
        List<CanPlacedUnit> _team = TelvaTorLib.getTeamUnits(_caster.sideType, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky);//我方场上对象
        TelvaTorLib.removeUnitByType(ref _team, UnitsType_Enum.UnitsType_DefenceFlag);//移除兵种类型的单位
        foreach (CanPlacedUnit _unit in _team)
        {
            if (_unit.healthState == HealthStateEnum.HealthState_Alive)
            {
                if (LittleWhiteLib.CanAddBuff(_unit, _item.info))//针对单位获取是否能添加buff到目标
                {
                    if (_unit.unitAttribute.unitsType != UnitsType_Enum.UnitsType_DefenceFlag)
                    {
                        // The value depends only on the skill item, so every unit in one cast gets
                        // the same number.
                        float skillValue = calcSkillValue(context);
                        //增加攻击类型buff(物理)
                        pack.PushTask(new AddBuff(0, _caster, _unit, _buff1, _item.lv));
                        // The value is stored only when the first buff exists and is keyed by that
                        // buff's id, so the buff at index 1 gets no stored value here.
                        if (_buff1 != null)
                            _unit.GetBuffController().SetParamter(_buff1.id.GetValue(), AllResistBuff.BUFF_VALUE, skillValue);
                        //增加攻击类型buff（魔法）
                        pack.PushTask(new AddBuff(0, _caster, _unit, _buff2, _item.lv));
                    }
                }
            }
        }
    }

    private float calcSkillValue(SkillContext context)
    {
        float _value = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true, true);
        return _value;
    }
}
