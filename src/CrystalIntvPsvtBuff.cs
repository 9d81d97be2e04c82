/// <summary>
/// Provides an area callback. For each unit on another side after the defence-flag filter, it plays
/// a beam from the caster to the target. It then queues direct damage equal to the caster's Attack,
/// delayed by the time the beam method returns. The beam and its material fade are both queued as
/// start tasks. Act and Remove are empty.
/// </summary>
public class CrystalIntvPsvtBuff : BuffScript
{
	private float[] castList = { 1.0f };
	private const int TARGET_COUNT = 3;
	public override void Act(BuffContext context)
	{
	}
	private void aoeOp(CanPlacedUnit caster, inch.dramevo.SkillInfoC info, System.Collections.Generic.List<CanPlacedUnit> units)
	{
		LittleWhiteLib.FilterUnitToOne(inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag, ref units);
		foreach (CanPlacedUnit target in units) 
		{
			if (target.sideType != caster.sideType) 
			{
			    float delay = playAtkEffect(caster, target);
                DamageContext dmgContext = DamageFactory.DamageContextPool.GetObject();
                dmgContext.srcUnit = caster;
                dmgContext.target = target;
			    calcDamageContext(ref dmgContext);
				pack.PushTask(new DoDamage(delay, dmgContext));
			}
		}
	}
    private float playReadyEffect(CanPlacedUnit caster)
	{
		float totalTime = 0f;
		return totalTime;
	}
    /// <summary>
    /// Returns 0.25 seconds, which the caller uses as the damage delay.
    /// </summary>
    private float playAtkEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
		float totalTime = 0f;
		Harmonic.Spawner efx = new Harmonic.Spawner("Efx/Skill/Beam_III");
		Harmonic.PerformHandler performer = new Harmonic.PerformHandler(efx, caster.getPerformer().getGameObject());
		performer.Show(0f, caster.GetSocket("Socket_002"), UnityEngine.Vector3.zero);
		performer.GetterBeam(0f, 1f, caster.GetSocket("Socket_002"), UnityEngine.Vector3.zero, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero);
		performer.Follow(0f, 3600f);
		performer.Destroy(2f, false);
		// Starting is queued as a task with delay totalTime, which is still 0 at this point.
		pack.PushTask(new HandlerStart(totalTime, performer));

		Harmonic.MaterialHandler material = new Harmonic.MaterialHandler(efx.GetActualObject());
		material.MaterialParamChange(0,0.25f,"Beam_I","_Fade",1);
		material.MaterialParamChange(1,0.25f,"Beam_I","_Fade",0f);
		pack.PushTask(new HandlerStart(totalTime, material));
		
		totalTime += 0.25f;
		return totalTime;
	}
	private void calcDamageContext(ref DamageContext context)
	{
	    // The damage copies the caster's Attack when the context is built. Marking it direct means
	    // AnglissThornsBuff does not return it.
	    context.basePhysicsDmg = context.srcUnit.Attack;
        context.directDmg = true;
	}

	public override void Remove(BuffContext context)
    {
    }
}
