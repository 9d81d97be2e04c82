/*
 * Ranged attack: a crystal projectile flies from the caster to a living target and physical damage
 * is applied on arrival. playEffect returns the arrival time, which Cast passes to DoDamage.
 * calcDamage fills the pooled context.
 */
using inch.dramevo;
using Harmonic;

public class CrystalAtk : SkillScript
{
	public CrystalAtk() { }

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		CanPlacedUnit target = context.target;
		SkillInfoC info = context.skillInfo;
		if (target.healthState == HealthStateEnum.HealthState_Alive)
		{
			float temp = playEffect(caster, target);
			
			caster.SetRigid(1.85f);
			bool ignoreDef = LittleWhiteLib.IsIgnoreDefByPAB(caster);
			DamageContext newContext = DamageFactory.DamageContextPool.GetObject();
			
            newContext.srcUnit = caster;
			newContext.target = target;
			newContext.srcSkillID = info.id.GetValue();
			calcDamage(ref newContext);
			pack.PushTask(new DoDamage(temp, newContext));
		}
		
		
		
	}
	
	float playEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{
		caster.getPerformer().getAnimController().PlayAttack();
		float distance = UnityEngine.Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
		// Distance becomes flight seconds at 25 units per second: 50 units give 2 seconds, so the
		// projectile starts at 0.82 and the hit effect and damage come at 2.82. fTime1, 2/30 here,
		// delays parts inside the hit effect.
		distance /= 25.0f;
		float fTime1 = distance / 30;
		float fTime2 = 1.05f;
		float fTime = 0.82F;
		Harmonic.Spawner spawner = new Spawner("Efx/BattleScenes/Crystal_Attack_01");
		Harmonic.PerformHandler handle = new PerformHandler(spawner, caster.getPerformer().getGameObject());
		handle.Show(0, caster.GetSocket("Socket_002"), UnityEngine.Vector3.zero);
		handle.LinearChasing(0, distance, target.getPerformer().getGameObject(), new UnityEngine.Vector3(0.0f, 0, 0f), true);
		handle.HaltPs(distance);
		handle.Destroy(distance, false);
		pack.PushTask(new HandlerStart(fTime, handle));
		fTime = fTime + distance;
		spawner = new Spawner("Efx/BattleScenes/Crystal_Hit_1");
		handle = new PerformHandler(spawner, target.getPerformer().getGameObject());
		handle.Show(fTime1, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero);
		handle.PointAt(fTime1, caster.GetSocket("Socket_002"), UnityEngine.Vector3.zero, 0, 0);
		handle.Destroy(2.5f, false);
		pack.PushTask(new HandlerStart(fTime, handle));
        
        // Passes 1.05 - 0.27 = 0.78 to MarkAsUnstoppable.
        pack.MarkAsUnstoppable(fTime2-0.27f);
        return fTime;
	}
	
	void calcDamage(ref DamageContext context)
	{
        // Sets ignorePhysicsDef where the other attacks set directDmg; the flag comes from the
        // caster through IsIgnoreDefByPAB.
        context.ignorePhysicsDef = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
	}
}
