/*
 * Leo's normal attack. Cast plays a projectile and hit effect and gets back the landing time. If
 * the caster has buff 4025 above level 0, it queues a LineAOE along the skill's attack range at
 * that time. lineOP then damages each enemy in the line, with damage falling off by hit order.
 * Otherwise Cast builds one pooled damage context for the target, fills it through
 * LeoBaseValue.calcDamage, and queues DoDamage at the landing time.
 */
#define UNITY_EDITOR

using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;


//【里奥】	⬡No.4⬡	⬢18级⬢
//【梅林的试炼】
//【Atk】
//造成特效子弹伤害，若获得里奥魔力无双被动技能，则子弹射穿敌人一条线
public class LeoAtk : SkillScript
{
	/// <summary>
	/// Buff id that turns the single shot into a piercing line attack.
	/// </summary>
	private const UInt16 LINE_ATK_BUFF = 4025; //线性攻击
	public override void Cast(SkillContext context)
	{
		//参与单位
		CanPlacedUnit _caster = context.caster;
		CanPlacedUnit _target = context.target;
		SkillInfoC _skillInfo = context.skillInfo;
		
		float baseTime = playNormalAttackEffect(_caster, _target, _skillInfo);
		
		// HasBuff returns a status, and a current level above 0 means the line buff is active.
		if ( _caster.HasBuff(LINE_ATK_BUFF).CurrLv > 0 ) {
			// The line waits the full landing time, so damage arrives with the hit effect, like
			// the single-target branch.
			pack.PushTask(new LineAOE(baseTime, _caster, _skillInfo, _target, _caster, (float)_skillInfo.AtkRange.GetValue(), 1,
				                      lineOP, GLayerType_Enum.GLayerType_Ground));
		} else {		
			//计算伤口值
			DamageContext _damageContext = DamageFactory.DamageContextPool.GetObject();
			_damageContext.srcUnit = _caster;
			_damageContext.target = _target;
			_damageContext.srcSkillID = _skillInfo.id.GetValue();
			
			LeoBaseValue.calcDamage(ref _damageContext);
			
			pack.PushTask(new DoDamage(baseTime, _damageContext));
		}
	}

	public void lineOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units) {
		// The filter works on the list by ref, so it may change which units the loop sees.
		LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
		
		// count advances only for enemies, so allies in the line do not use up a falloff step, and
		// the first enemy hit takes full damage.
		int count = 0;
		
		foreach (var unit in Units) {
			if (unit.sideType != caster.sideType) {
				//计算伤口值
				DamageContext _damageContext = DamageFactory.DamageContextPool.GetObject();
				_damageContext.srcUnit = caster;
				_damageContext.target = unit;
				_damageContext.srcSkillID = info.id.GetValue();
				
				LeoBaseValue.calcLineOp(ref _damageContext, count);

				// Delay 0 because the LineAOE already waited for the projectile.
				pack.PushTask(new DoDamage(0, _damageContext));
				count++;
			}
		}
	}
	
	
	/// <summary>
	/// Returns the landing time: 0.82 seconds of animation plus the flight time. The hit effect,
	/// the impact sound and the damage all use it.
	/// </summary>
	private float playNormalAttackEffect(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info)
	{
		//动画时间
		float fTime = 0.82f;
		
		int attIndex = caster.getPerformer().getAnimController().PlayAttack();
		caster.SetRigid(2);
		
		pack.PushTask(new PlaySkillSound( caster, "Audio/Normal/Audio_CHR_LightBall_FLY", 0.36f, 0.8f));
		
		//飞行时间	
		float distance = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());	
		// Flight time is distance divided by 20, so 40 units flies for 2.0 seconds.
		distance = distance / 20.0f;
		
		Harmonic.Spawner efx_caster = new Harmonic.Spawner("Efx/Skill/Myrddin_01");
		Harmonic.PerformHandler performer_caster = new Harmonic.PerformHandler (efx_caster, caster.getPerformer().getGameObject());
		performer_caster.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
		performer_caster.LinearChasing(0, distance, target.getPerformer().getGameObject() ,Vector3.zero, true);
		// On arrival the child object "Myrddin_01_I" is disabled and its particles are halted,
		// while the rest of the effect lives 3 more seconds.
		performer_caster.SetEnable(distance, GameHelper.FindGameObjectRecursive(efx_caster.GetActualObject(), "Myrddin_01_I"), false);
		performer_caster.HaltPs(distance);
		performer_caster.Destroy(distance + 3.0f, false);
		pack.PushTask(new HandlerStart (fTime, performer_caster));
		// For a 2.0 second flight this gives 0.82 + 2.0 = 2.82 seconds.
		fTime += distance;
		
		efx_caster = new Harmonic.Spawner ("Efx/Skill/Leo_Hit");
		performer_caster = new Harmonic.PerformHandler (efx_caster, caster.getPerformer().getGameObject());	
		// The hit effect is parented to the caster's game object but shown on the target's object.
		performer_caster.Show(0, target.getPerformer().getGameObject(), Vector3.zero);
		performer_caster.Destroy(3.0f, false);
		pack.PushTask(new HandlerStart (fTime, performer_caster));
		
		// The impact sound uses the landing time as its delay, so it plays with the hit effect.
		pack.PushTask(new PlaySkillSound( caster, "Audio/Normal/Audio_CHR_SmallLightBall", fTime, 0.8f));
		
		return fTime;
	}
}
