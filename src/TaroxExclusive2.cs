/// <summary>
/// On cast, the caster gets LittleWhiteLib.AttrChange for this context. GetSkillEfxValues uses
/// pars[2] and pars[3]; GetSkillEfxAttr passes pars[0] and pars[1] to CalcExclusiveSkillValue.
/// </summary>
public class TaroxExclusive2 : SkillScript {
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
