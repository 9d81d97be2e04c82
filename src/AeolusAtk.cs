/*
 * Plays a single-target attack in which a projectile effect flies from a caster socket to the
 * target, then queues physical damage timed to its arrival. playAttack queues the visuals and
 * sounds and returns the arrival delay. AeolusBaseValue fills the pooled damage context before
 * DoDamage is queued with that delay.
 */
using UnityEngine;
using inch.dramevo;
/*
 * 攻击自己作为目标的物理攻击技能
 */
public class AeolusAtk : SkillScript{
	
	public AeolusAtk(){
		
	}
	public override void Cast(SkillContext context){
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC Info = context.skillInfo;

		float pDelay = playAttack(caster, target, Info);

		DamageContext curDC = DamageFactory.DamageContextPool.GetObject();
		curDC.srcUnit = caster;
		curDC.target = target;
		curDC.srcSkillID = Info.id.GetValue();

		AeolusBaseValue.calcDamage( curDC );

        pack.PushTask(new DoDamage(pDelay, curDC));
	}

	private float playAttack(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info)
	{
		float pDelay = 0;
		caster.getPerformer().getAnimController().PlayAttack();
		caster.SetRigid(1.27f);
		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_LightBall_FLY", 0.36f, 0.8f));

		// Flight time is distance / 20, so a target 10 away gives 0.5. The projectile starts at
		// 0.5, and the hit effect, hit sound and damage all land at 0.5 + 0.5 = 1.0.
		float effPlayTime = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
		effPlayTime /= 20f;
		pDelay = 0.5f;
		Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Aeolus_Attack");
		Harmonic.PerformHandler ph = new Harmonic.PerformHandler(sp, caster.getPerformer().getGameObject() );
		ph.Show(0f, caster.GetSocket("Socket_002"), Vector3.zero);
		ph.LinearChasing(0f, effPlayTime, target.getPerformer().getGameObject(), Vector3.zero, true);
		ph.HaltPs(effPlayTime);
		ph.Destroy(effPlayTime + 3f, false);
		pack.PushTask(new HandlerStart(pDelay, ph) );
		pDelay += effPlayTime;

		sp = new Harmonic.Spawner("Efx/Skill/Aeolus_Hit");
		ph = new Harmonic.PerformHandler(sp, caster.getPerformer().getGameObject() );
		ph.Show(0f, target.getPerformer().getGameObject(), Vector3.zero);
		ph.Destroy(3f, false);
		pack.PushTask(new HandlerStart(pDelay, ph) );
		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_SmallLightBall", pDelay, 0.8f));

		return pDelay;
	}
}


class AeolusBaseValue{
	public AeolusBaseValue(){
	}

	/// <summary>
	/// Sets only the direct-damage flag and basePhysicsDmg, at level 1. The physical callers here
	/// pass true as CalcDmg's second flag, while AcidTrapAtk's magic path passes false. srcUnit,
	/// target and srcSkillID must be set before the call.
	/// </summary>
	public static void calcDamage(DamageContext context){
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
	}
}
