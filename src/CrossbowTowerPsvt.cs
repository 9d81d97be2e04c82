/*
 * Passive that sets the physical-defence weakening on the current damage item and reports its
 * skill values for a given id and level.
 */
using inch.dramevo;
using Harmonic;

public class CrossbowTowerPsvt : SkillScript
{
	public CrossbowTowerPsvt() { }


	public override void Cast(SkillContext context)
	{
		DamageContext newContext = DamageFactory.DamageContextPool.GetObject();
        newContext.srcSkillID = context.skillInfo.id.GetValue();
		// Only the skill id is set on the pooled context before CalcWeaken reads it; the result
		// goes to the damage item, not to this context.
		context.damageItem.weakenPhyDef = LittleWhiteLib.CalcWeaken(newContext);
	}
	
	public override int[] GetSkillEfxValues(params int[] pars)
    {
        ushort skillId = (ushort)pars[2];
        byte lv = (byte)pars[3];

        return LittleWhiteLib.CalcSkillValue(skillId, lv);
    }
}
