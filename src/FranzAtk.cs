/*
 * Performs a hero's normal attack on one target: it plays the attack animation, a hit effect and
 * two sounds, then queues a single damage hit. playAttack returns the moment of the visible hit so
 * that Cast can delay DoDamage to match it.
 */
using inch.dramevo;

/// <summary>
/// 弗兰兹普通攻击
/// </summary>
public class FranzAtk : SkillScript
{
	
	public FranzAtk() {}

	public override void Cast(SkillContext context)
	{				
		CanPlacedUnit hero = context.caster;
		CanPlacedUnit monster = context.target;
		SkillInfoC skill = context.skillInfo;
		
		// Returns 0.48 s or 0.55 s, depending on which attack animation played.
		float attackTime = playAttack(hero, monster);		
		
		DamageContext damageContext = DamageFactory.DamageContextPool.GetObject();
		damageContext.srcUnit = hero;
		damageContext.target = monster;		
		damageContext.srcSkillID = skill.id.GetValue();
		
		FranzBaseValue.calcDamage(ref damageContext);
		
		pack.PushTask( new DoDamage(attackTime, damageContext) );					
	}

	/// <summary>
	/// 播放特效动画
	/// </summary>
	/// <param name="caster"></param>
	/// <param name="target"></param>
	/// <returns>返回伤害产生的时间</returns>
	private float playAttack(CanPlacedUnit caster, CanPlacedUnit target)
	{
		caster.SetRigid(1.35f);
		float attackAnimTime = 0f;

		Harmonic.Spawner spw;
		Harmonic.PerformHandler performer;
		int index = caster.getPerformer().getAnimController().PlayAttack();
		// PlayAttack reports which animation played. Index 0 hits at 0.48 s and any other index at
		// 0.55 s.
		if (index == 0)
		{
			attackAnimTime = 0.48f;
		}
		else
		{
			attackAnimTime = 0.55f;
		}

		spw = new Harmonic.Spawner("Efx/Skill/Franz_08");
		performer = new Harmonic.PerformHandler(spw, target.getPerformer().getGameObject());
		performer.Show(0f, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero);
		performer.Destroy(2.5f);
		pack.PushTask(new HandlerStart(attackAnimTime, performer));

		// Both sounds are timed back from the hit; for index 0 they play at 0.12 s and 0.40 s.
		pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Franz_Attack", attackAnimTime - 0.36f, 1f));
		pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_AxVStone", attackAnimTime - 0.08f, 1f));

		return attackAnimTime;
	}
}


internal class FranzBaseValue
{
	/// <summary>
	/// 计算英雄的伤害
	/// </summary>
	public static void calcDamage(ref DamageContext context)
	{
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		// directDmg is set first from IsIgnoreDefByPAB, then base physical damage is computed with
		// a fixed level of 1.
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
	}
}
