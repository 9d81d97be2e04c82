/*
 * Adds bonus physical damage to an attack whose target is a building or machinery, using the
 * passive skill's info and level; GetSkillEfxValues reads pars[2] and pars[3].
 */
using inch.dramevo;
using UnityEngine;

public class SiegePsvt : SkillScript
{
    public SiegePsvt()
    {
    }

    public override void Cast(SkillContext context)
    {
        float addValue = 0f;
        var defenceType = (inch.dramevo.DefenceTypeEnum)context.target.unitAttribute.DefenceType;
        // Other defence types leave addValue at 0, so the addition below changes nothing.
        if (defenceType == inch.dramevo.DefenceTypeEnum.DefenceType_Build || defenceType == inch.dramevo.DefenceTypeEnum.DefenceType_Machinery)
            addValue = LittleWhiteLib.AtkPlusValue(context.psvSkillItem.info, context.psvSkillItem.lv);

        context.damageItem.extraPhysicsDmg += addValue;
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
