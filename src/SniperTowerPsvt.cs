/*
 * Cast applies LittleWhiteLib.AttrChange to the caster; GetSkillEfxValues casts pars[2] and
 * pars[3], so callers must pass at least four values.
 */
using inch.dramevo;
using UnityEngine;

public class SniperTowerPsvt : SkillScript
{
    public SniperTowerPsvt()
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
