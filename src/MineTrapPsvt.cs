/*
 * Passive skill: Cast applies the caster's attribute changes, and shown values come from
 * CalcSkillValue.
 */
using inch.dramevo;

public class MineTrapPsvt : SkillScript
{
	public override void Cast(SkillContext context)
	{
		// 获得参数
		CanPlacedUnit caster = context.caster;
		LittleWhiteLib.AttrChange(caster, context, true);
	}

    public override int[] GetSkillEfxValues(params int[] pars)
    {
       return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
    }
}
