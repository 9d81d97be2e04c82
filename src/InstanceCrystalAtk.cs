/*
 * Casts a single-target crystal attack and keeps its damage in step with its effects. Cast calls
 * playAtkEffect, which queues the projectile effect and the hit effect and returns the time the
 * hit effect starts. Cast then fills a pooled damage context with caster, target and skill id.
 * calcDamage sets both the physical and the magical base damage, and a DoDamage task is queued at
 * the returned time so the damage lands with the impact.
 */
#define UNITY_EDITOR

using UnityEngine;
using inch.dramevo;

//【伊藤千叶】	⬡No.7⬡	⬢48级⬢
//【水晶弹射】
//【Atk】
public class InstanceCrystalAtk : SkillScript
{
	public override void Cast(SkillContext context)
	{
		//参与单位
		CanPlacedUnit _caster = context.caster;
		CanPlacedUnit _target = context.target;
		SkillInfoC _skillInfo = context.skillInfo;
		
		// The returned time is when the hit effect is queued, so passing it to DoDamage makes
		// damage appear with the visual impact.
		float _fTime = playAtkEffect(_caster, _target);
		
		//计算伤口值
		DamageContext _damageContext = DamageFactory.DamageContextPool.GetObject();
		_damageContext.srcUnit = _caster;
		_damageContext.target = _target;
		_damageContext.srcSkillID = _skillInfo.id.GetValue();
		calcDamage(ref _damageContext);
		pack.PushTask(new DoDamage(_fTime, _damageContext));
	}
	
	
	private float playAtkEffect(CanPlacedUnit caster, CanPlacedUnit target)
	{		
		// Distance is turned into the projectile's flight time by dividing by 25, so 50 units
		// gives 2.0 seconds.
		float distance = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());	
		distance = distance / 25.0f;
		// The hit effect's own show delay is the flight time divided by 30, so a 2.0 second flight
		// gives about 0.067 seconds.
		float effect_ps_lifetime = distance / 30.0f;
		float fTime = 1.05f;
		float endTime = 0.82f;
		
		Harmonic.Spawner efx_caster = new Harmonic.Spawner("Efx/BattleScenes/Crystal_Attack_01");
		Harmonic.PerformHandler performer_caster = new Harmonic.PerformHandler (efx_caster ,caster.getPerformer().getGameObject());
		performer_caster.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
		performer_caster.LinearChasing(0, distance, target.getPerformer().getGameObject() ,new Vector3(0 ,0 ,0), true); 
		performer_caster.HaltPs(distance);
		performer_caster.Destroy(distance, false);
		// The projectile handler starts at 0.82 seconds, and the hit handler starts at that time
		// plus the flight time, for example 0.82 + 2.0 = 2.82.
		pack.PushTask(new HandlerStart(endTime, performer_caster));
		endTime += distance;
		
		Harmonic.Spawner efx_target = new Harmonic.Spawner("Efx/BattleScenes/Crystal_Hit_1");
		Harmonic.PerformHandler performer_target = new Harmonic.PerformHandler (efx_target ,target.getPerformer().getGameObject());	
		performer_target.Show(effect_ps_lifetime, target.GetSocket("Socket_001"), Vector3.zero);
		performer_target.PointAt(effect_ps_lifetime, caster.GetSocket("Socket_002"), Vector3.zero, 0, 0);
		performer_target.Destroy(2.5f, false);
		pack.PushTask(new HandlerStart(endTime, performer_target));
		
		return endTime;
	}
	
	private void calcDamage(ref DamageContext context)
	{
		// Both base values come from the same helper. The third flag selects physical (true) or
		// magical (false), so this attack deals both kinds.
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true);
		context.baseMagicDmg = LittleWhiteLib.CalcDmg(context, false, false);
	}
}
