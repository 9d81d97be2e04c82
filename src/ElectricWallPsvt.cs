/*
 * Passive that hands its context to LittleWhiteLib.AttrChange to change the caster's attributes,
 * and reports display values from the skill ID and level in pars[2] and pars[3].
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;


/// <summary>
/// 电障,电墙被动技能
/// </summary>
public class ElectricWallPsvt : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        LittleWhiteLib.AttrChange(caster, context, true);
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }

}
