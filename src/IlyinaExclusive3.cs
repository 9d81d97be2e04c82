/*
 * Deals physical damage to each enemy hero and boss, and stuns those for which
 * LittleWhiteLib.CalcStun returns true. Cast walks the team opposite the caster. For each hero or
 * boss it loads the stun buff from the skill library, starts an effect, and fills a pooled
 * DamageContext through calcSkillValue. It then queues DoDamage and, when the stun check passes,
 * AddBuff, both after the delay that playEffect returns. STUN_BUFF_INFO is shared with
 * GetSkillEfxValues, which reports the damage value, the stun value and the buff LifeSpan.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class IlyinaExclusive3 : SkillScript
{
	/// <summary>
	/// Stays on the instance between calls, so a buff loaded earlier is reused when a later
	/// BuffIDList is empty.
	/// </summary>
	inch.dramevo.BuffInfoC STUN_BUFF_INFO;
	
	public IlyinaExclusive3()
	{
	}
	
	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		PsvtSkillItem skillItem = context.psvSkillItem;
		List<CanPlacedUnit> defenders;
		// The enemy is the side opposite the caster: an attacker targets the defence team, and any
		// other side targets the attack team.
		if (self.sideType == SideTypeEnum.SideType_Attack)
		{
			defenders = TelvaTorLib.getTeamUnits(SideTypeEnum.SideType_Defence);
		}
		else
		{
			defenders = TelvaTorLib.getTeamUnits(SideTypeEnum.SideType_Attack);
		}
		
		foreach (CanPlacedUnit target in defenders)
		{
			// Only heroes and bosses are hit; other enemy units are skipped.
			if (target.IsHero || target.IsBoss)
			{				
				List<BuffListItem> skillBuffs = skillItem.libInfo.BuffIDList;
				if (skillBuffs.Count > 0)
				{
					STUN_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillBuffs[0].BuffID.GetValue());
				}
				
				// Returning here ends the whole loop. Targets not yet reached get nothing, while
				// tasks already queued for earlier targets remain.
				if (STUN_BUFF_INFO == null)
				{
					return;
				}				
				
				// 播放释放特效
				float waitSec = playEffect(target);
				// The pooled context gets its source, target and skill id here, before
				// calcSkillValue fills in the damage fields.
				DamageContext dmgContext = DamageFactory.DamageContextPool.GetObject();
				dmgContext.srcUnit = self;
				dmgContext.target = target;
				dmgContext.srcSkillID = skillItem.id;
				
				// 伤害计算
				calcSkillValue(context, ref dmgContext);
				
				// 物理伤害
				pack.PushTask(new DoDamage(waitSec, dmgContext));
				
				// Damage is queued whatever this check gives. The stun uses the same waitSec, so
				// it lands with the hit.
				if (LittleWhiteLib.CalcStun(self, target, skillItem.id, 0, context.psvSkillItem.lv))
				{
					// 添加定身Buff
					pack.PushTask(new AddBuff(waitSec, self, target, this.STUN_BUFF_INFO, 1));						
				}
			}
		}		
	}
	
	/// <summary>
	/// Shows the effect 20 units above the target, moves it toward the target over 0.56 s and
	/// destroys it at 5.56 s. The fixed 0.6 s it returns falls just after the move ends.
	/// </summary>
	private float playEffect(CanPlacedUnit target)
	{
		float waitSec = 0.6f;
		float bindWaitSec = 0.56f;
	    Vector3 dex = new Vector3(0, 20, 0);
		
		Harmonic.Spawner spawn = new Harmonic.Spawner("Efx/Skill/Ilyina_12");
		Harmonic.PerformHandler performTask = new Harmonic.PerformHandler(spawn, target.getPerformer().getGameObject());
		performTask.Show(0, target.getPerformer().getGameObject(), dex);
        performTask.LinearMove( 0, bindWaitSec, target.getPerformer().getGameObject(), new Vector3(0, -0.5f, 0), false, 1.8f);
		performTask.Destroy(bindWaitSec + 5f, false);
		performTask.Start();		
		
		return waitSec;
	}	
	
	private void calcSkillValue(SkillContext context, ref DamageContext dmgContext)
	{
		// Called with true here, and the result goes to basePhysicsDmg with directDmg set.
		float baseDmg = LittleWhiteLib.CalcDmg(context.caster, context.skillInfo, true, context.psvSkillItem.lv);
		dmgContext.directDmg = true;
		dmgContext.basePhysicsDmg = baseDmg;
	}
		
	public override int[] GetSkillEfxValues(params int[] pars)
	{
		ushort skillId = (ushort) pars[2];
		byte lv = (byte) pars[3];
		int[] values = new int[3];
		
		SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillId);
		SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());	
		if (libInfo.BuffIDList.Count > 0)
		{
			STUN_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
		}
		
		values[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillId, lv);
		values[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, skillId, lv);
		// This reads the buff loaded above, or one loaded by an earlier call when the list is
		// empty, and stays zero when none is loaded.
		if (STUN_BUFF_INFO != null)
		{
			values[2] = (int)STUN_BUFF_INFO.LifeSpan.GetValue();
		}
		
		return values;		
	}	
}
