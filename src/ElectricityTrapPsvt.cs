/*
 * Passive skill: casting applies AttrChange to the caster, and display values come from
 * CalcSkillValue.
 */
using UnityEngine;

public class ElectricityTrapPsvt : SkillScript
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
