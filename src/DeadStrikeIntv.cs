/*
 * Reads the caster, target and skill from the context and tests whether the target is alive; no
 * effect, damage or task follows in either case.
 */
using inch.dramevo;
using Harmonic;

public class DeadStrikeIntv : SkillScript
{
    
	public DeadStrikeIntv() { }


	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		inch.dramevo.SkillInfoC info= context.skillInfo;
		
		
		if (target.healthState == HealthStateEnum.HealthState_Alive)
		{
		}
	}
	
}
