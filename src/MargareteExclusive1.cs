/*
 * Attribute skill: Cast hands the caster to LittleWhiteLib.AttrChange with true. GetSkillEfxValues
 * takes the skill id and level from pars[2] and pars[3], whereas GetSkillEfxAttr takes them from
 * pars[0] and pars[1].
 */
using UnityEngine;
using inch.dramevo;

public class MargareteExclusive1 : SkillScript
{
	public MargareteExclusive1()
	{
	}

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		calcSkillValue(self, context);
	}	
	
	private void calcSkillValue(CanPlacedUnit self, SkillContext context)
	{
		LittleWhiteLib.AttrChange(self, context, true);
	}		
	
	public override int[] GetSkillEfxValues(params int[] pars)
	{
		return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
	}
	
	public override BattleAttribute GetSkillEfxAttr(params int[] pars)
	{
		BattleAttribute battleAttr = LittleWhiteLib.CalcExclusiveSkillValue((ushort)pars[0], (byte)pars[1]);
		return battleAttr;
	}	
}
