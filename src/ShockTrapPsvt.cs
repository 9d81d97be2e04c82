/*
 * Cast applies LittleWhiteLib.AttrChange to the caster; GetSkillEfxValues reads pars[2] and
 * pars[3], so it needs at least four arguments.
 */
using inch.dramevo;
using UnityEngine;

public class ShockTrapPsvt : SkillScript
{
    public ShockTrapPsvt()
    {
    }

    public override void Cast(SkillContext context)
    {
        var title = context.caster;
        LittleWhiteLib.AttrChange(title, context, true);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
