/*
 * Deals magic damage to each enemy hero and boss on the side opposite the caster. For each one,
 * Cast fills a pooled DamageContext with a direct base magic value from LittleWhiteLib.CalcDmg,
 * called with false. It then queues DoDamage after the delay from playEffect.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

/*
 * 攻击所有敌方主将{目前每个范围内的敌方主将}
 */
public class JackExclusive3 : SkillScript
{
	public JackExclusive3()
	{
	}

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		PsvtSkillItem skillItem = context.psvSkillItem;
		
		List<CanPlacedUnit> defenders;
		if (self.sideType == SideTypeEnum.SideType_Attack)
		{
			defenders = TelvaTorLib.getTeamUnits(SideTypeEnum.SideType_Defence);
		}
		else
		{
			defenders = TelvaTorLib.getTeamUnits(SideTypeEnum.SideType_Attack);
		}
		
		// 造成伤害
		foreach (CanPlacedUnit target in defenders)
		{
			if (target.IsHero || target.IsBoss)
			{			
				// 播放释放特效
				float waitSec = playEffect(target);

				DamageContext dmgContext = DamageFactory.DamageContextPool.GetObject();
				dmgContext.srcUnit = self;
				dmgContext.target = target;
				dmgContext.srcSkillID = skillItem.id;
				
				// 伤害计算
				calcSkillValue(context, ref dmgContext);
				
				// 法术伤害
				pack.PushTask(new DoDamage(waitSec, dmgContext));
			}
		}
	}	
	
	private float playEffect(CanPlacedUnit target)
	{
		// 1.00 - 0.5 gives a fixed 0.5 s delay; no effect is spawned here.
		float waitSec = 1.00f - 0.5f;
		return waitSec;
	}	
	
	private void calcSkillValue(SkillContext context, ref DamageContext dmgContext)
	{
		// The physical variants in these files pass true and fill basePhysicsDmg; here false goes
		// with baseMagicDmg.
		float baseDmg = LittleWhiteLib.CalcDmg(context.caster, context.skillInfo, false, context.psvSkillItem.lv);
		dmgContext.baseMagicDmg = baseDmg;
		dmgContext.directDmg = true;
	}
	
	public override int[] GetSkillEfxValues(params int[] pars)
	{
		return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
	}	
}
