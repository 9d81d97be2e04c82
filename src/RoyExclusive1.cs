/// <summary>
/// Skill script whose cast applies LittleWhiteLib.AttrChange to the caster with this context.
/// Display values come from CalcSkillValue on pars[2] and pars[3], and the attribute from
/// CalcExclusiveSkillValue on pars[0] and pars[1].
/// </summary>
public class RoyExclusive1 : SkillScript {
	public override void Cast(SkillContext context) {
		CanPlacedUnit self = context.caster;

		calcSkillValue(self, context);
	}

	private void calcSkillValue(CanPlacedUnit self, SkillContext context) {
		LittleWhiteLib.AttrChange(self, context, true);
	}

	public override int[] GetSkillEfxValues(params int[] pars) {
		return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
	}

	public override inch.dramevo.BattleAttribute GetSkillEfxAttr(params int[] pars) {
		inch.dramevo.BattleAttribute fBaseAttr = LittleWhiteLib.CalcExclusiveSkillValue((ushort)pars[0], (byte)pars[1]);
		return fBaseAttr;
	}
}
