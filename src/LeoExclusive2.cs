/*
 * Cast only applies the caster's attribute change through LittleWhiteLib.AttrChange with true.
 */
using UnityEngine;
using inch.dramevo;

public class LeoExclusive2 : SkillScript
{
	public LeoExclusive2()
	{
	}

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		LittleWhiteLib.AttrChange(self, context, true);			
	}	
}
