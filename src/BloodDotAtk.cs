/*
 * Puts the skill's index 0 buff on the target, but only when TelvaTorLib.modSkillCastCount for the
 * caster's normal skill with 10 returns 0. The buff is added only if the target's current level of
 * it is below 1, so it is never stacked onto itself. The computed value goes into the target's
 * parameter table under the buff's id and BUFF_VALUE before AddBuff is queued.
 */
using inch.dramevo;
using UnityEngine;

public class BloodDotAtk : SkillScript
{
    /// <summary>
    /// This field is reassigned on every trigger, so it holds the buff found by the latest cast on
    /// this instance.
    /// </summary>
    private BuffInfoC buff_BloodDot;
    public BloodDotAtk()
    {
    }


    public static string BUFF_VALUE = "blooddotatk_buff_value";
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit _caster = context.caster;//技能释放者
        CanPlacedUnit _target = context.target;//技能作用者
        PsvtSkillItem _item = context.psvSkillItem;//技能item

        int _casterAttackCount = TelvaTorLib.modSkillCastCount(_caster, _caster.unitAttribute.normalSkillId, 10);
        if (_casterAttackCount == 0)
        {//攻击走满10次
            float skillValue = calcSkillValue(context);
            buff_BloodDot = TelvaTorLib.getBuffBySkill(_item.info, 0);
            if (buff_BloodDot != null)
            {
                if (_target.HasBuff(buff_BloodDot.id.GetValue()).CurrLv < 1)//目标没有BUFF的添加
                {
                    //--------------------------------- 存入参数表中 Start ---------------------------------
                    _target.GetBuffController().SetParamter(buff_BloodDot.id.GetValue(), BUFF_VALUE, skillValue);
                    //--------------------------------- 存入参数表中 End ---------------------------------
                    pack.PushTask(new AddBuff(0, _caster, _target, buff_BloodDot, _item.lv));
                }
            }
        }

    }


    private float calcSkillValue(SkillContext context)
    {
        PsvtSkillItem _item = context.psvSkillItem;
        float _value = TelvaTorLib.calcPsvtSkillResult(_item, true, true);
        return _value;
    }

}
