/*
 * Passive that applies its attribute changes to the caster through the library and reports two
 * values for display.
 */
using inch.dramevo;
using Harmonic;

public class CrusaderPsvt : SkillScript
{
	public CrusaderPsvt() { }


	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
        
		LittleWhiteLib.AttrChange(caster, context, true);
	}
	
	public override int[] GetSkillEfxValues(params int[] pars)
    {
        ushort skillId = (ushort)pars[2];
        byte lv = (byte)pars[3];

        int[] values = new int[2];

        // values[0] is the physical-defence change and values[1] the health change for the skill
        // id in pars[2] at the level in pars[3].
        values[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.PhysicDefChange, skillId, lv);
        values[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.HpChange, skillId, lv);

        return values;
    }
}
