/*
 * Ranged magic attack: a projectile flies from the caster's socket to a living target, a hit
 * effect plays there, and magic damage is applied when the projectile arrives. PlayEffect
 * schedules both effects and stores the arrival time in FTime. Cast then uses FTime as the
 * DoDamage delay.
 */
using inch.dramevo;
using Harmonic;

public class ClericAtk : SkillScript
{
    /// <summary>
    /// Written by PlayEffect and read by Cast as the damage delay.
    /// </summary>
    private float FTime;
    public ClericAtk() { }


	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		inch.dramevo.SkillInfoC info= context.skillInfo;
		if (target.healthState == HealthStateEnum.HealthState_Alive)
		{
			// Must run before DoDamage is queued, because it sets FTime.
			PlayEffect(caster, target);
			// Set after PlayEffect's 1.62, so 1.65 is the value that remains.
			caster.SetRigid(1.65f);
			DamageContext newContext = DamageFactory.DamageContextPool.GetObject();

			newContext.srcUnit = caster;
			newContext.target = target;
			newContext.srcSkillID = info.id.GetValue();
			newContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
			newContext.baseMagicDmg = GetBaseDmg(newContext);
			pack.PushTask(new DoDamage(FTime, newContext));
		}
		
	}
	
	
	void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
		caster.SetRigid(1.62f);
		float distance = UnityEngine.Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
		// Distance becomes flight seconds at 15 units per second: 30 units give 2 seconds, the
		// projectile starts at 0.9, and the hit effect and damage come at 0.9 + 2 = 2.9. fTime2 is
		// that flight time divided by 30 and serves as a small delay inside the hit effect.
		distance /= 15.0f;
		float fTime = 0.3f;
		float fTime2 = distance / 30;
		fTime += 0.6f;
		Harmonic.Spawner spawner = new Spawner("Efx/Skill/Cleric_Attack");
		Harmonic.PerformHandler handle = new PerformHandler(spawner, caster.getPerformer().getGameObject());
		handle.Show(0, caster.GetSocket("Socket_002"), UnityEngine.Vector3.zero);
		handle.LinearChasing(0, distance/1, target.getPerformer().getGameObject(), UnityEngine.Vector3.zero, true);
		
		handle.SetEnable(distance, GameHelper.FindGameObjectRecursive(spawner.GetActualObject(), "Myrddin_01_I"), false);
		handle.HaltPs(distance);
		handle.Destroy(distance, false);
		pack.PushTask(new HandlerStart(fTime, handle));
		
		fTime += distance;
		
		spawner = new Spawner("Efx/Skill/Cleric_Hit");
		handle = new PerformHandler(spawner, target.getPerformer().getGameObject());
		handle.Show(fTime2, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero);
		handle.PointAt(fTime2, caster.GetSocket("Socket_002"), UnityEngine.Vector3.zero, 0, 0);
		handle.Destroy(2.5f, false);
		pack.PushTask(new HandlerStart(fTime, handle));
		pack.MarkAsUnstoppable(0.63f);
		caster.getPerformer().getAnimController().PlayAttack();
        FTime = fTime;
		
	}
	
	float GetBaseDmg(DamageContext context)
	{
	    return LittleWhiteLib.CalcDmg(context, false, false, 1);
	}
	
}
