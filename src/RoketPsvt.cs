/*
 * Passive bonus that adds extra physical damage only when the damaged unit sits on the sky grid
 * layer. Against any other layer it adds 0.
 */
using System;

public class RoketPsvt : SkillScript
{
    public RoketPsvt()
    {
    }

    public override void Cast(SkillContext context)
    {
        float temp = 0;
        if (context.damageItem.target.unitAttribute.GridLayerType == GLayerType_Enum.GLayerType_Sky)
        {
            temp = LittleWhiteLib.AtkPlusValue(context.psvSkillItem.info, context.psvSkillItem.lv);
        }
        context.damageItem.extraPhysicsDmg += temp;
    }

    /// <summary>
    /// Display values come from the skill ID in pars[2] and the level in pars[3]. pars[0] and
    /// pars[1] are ignored.
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((UInt16)pars[2], (byte)pars[3]);
    }
}
