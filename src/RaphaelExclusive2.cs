/*
 * Cast only applies the caster's attribute change through LittleWhiteLib.AttrChange with true.
 */
using UnityEngine;
using inch.dramevo;

public class RaphaelExclusive2 : SkillScript
{
	public RaphaelExclusive2()
	{
	}

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		LittleWhiteLib.AttrChange(self, context, true);
	}	
}
