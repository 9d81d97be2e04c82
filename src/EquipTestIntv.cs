/*
 * Passes the caster's normal skill ID and 6 to TelvaTorLib.modSkillCastCount; that call is the
 * whole effect of Cast.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class EquipTestIntv : SkillScript {

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit Caster = context.caster;
		int count = TelvaTorLib.modSkillCastCount(Caster, Caster.unitAttribute.normalSkillId, 6);
	}
}
