/*
 * Sets up FortitudeBuff on the caster. It stores a shield capacity of 10% of full HP plus the
 * skill result under BUFF_VALUE, resets the current shield under SHILED_VALUE to zero, and then
 * adds the buff. Both writes come before TryAddBuff, so the buff starts from fresh values.
 */
using UnityEngine;
using inch.dramevo;
using Harmonic;

//坚毅
public class Fortitude : SkillScript
{
    public override void Cast(SkillContext context)
    {        
        CanPlacedUnit Caster = context.caster;
        PsvtSkillItem curBuffSkill = context.psvSkillItem;
        SkillInfoC infoC = curBuffSkill.info;
        BuffInfoC info = TelvaTorLib.getBuffBySkill(infoC, 0);
        if(info == null){
            return;
        }
        float shieldValue = GetShieldValue(context);
        // Example: FullHp 1000 and a result of 50 give a capacity of 150.
        float buffValue = Caster.FullHp * 0.1f + shieldValue;
        Caster.GetBuffController().SetParamter(info.id.GetValue(), FortitudeBuff.BUFF_VALUE, buffValue);
        Caster.GetBuffController().SetParamter(info.id.GetValue(), FortitudeBuff.SHILED_VALUE, 0f);
        Caster.TryAddBuff(Caster, info, curBuffSkill.lv);
    }

    private float GetShieldValue(SkillContext context)
    {
        float result = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, false);
        return result;
    }
}
