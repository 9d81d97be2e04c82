/*
 * Turns damage from the caster's normal skill into a heal, gated by a cooldown buff taken from the
 * first BuffIDList entry. When that buff is not active, Cast queues it, loads the caster's team
 * into _units and picks a heal target through the chain tryGetOtherHero, tryGetSelf, tryGetUnit.
 * It then computes the amount and queues DoHeal after the flight time that playEffect returns.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class MargareteExclusive3 : SkillScript
{
	inch.dramevo.BuffInfoC CD_BUFF_INFO;
	/// <summary>
	/// _caster and _units are set in Cast just before the target search. The try methods read only
	/// these fields, so both must be filled first.
	/// </summary>
	private CanPlacedUnit _caster;
	private List<CanPlacedUnit> _units;
		
	public MargareteExclusive3()
	{
	}
	
	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		PsvtSkillItem skillItem = context.psvSkillItem;
		
		// Only damage whose source skill is the caster's normal skill triggers the heal.
		if (context.damageItem.srcSkillID == self.unitAttribute.normalSkillId)
		{
			// 为技能添加的BUFF设置触发参数；
			List<BuffListItem> skillBuffs = skillItem.libInfo.BuffIDList;
			if (skillBuffs.Count > 0)
			{
				CD_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillBuffs[0].BuffID.GetValue());
			}
			
			if (CD_BUFF_INFO == null)
			{
				return;
			}
			
			// 检查触发条件
			BuffStatus bf = self.HasBuff(CD_BUFF_INFO.id.GetValue());
			// A level below 1 means the cooldown is not active. The cooldown buff is queued first,
			// so hits during its lifetime skip this block.
			if (bf.CurrLv < 1)
			{	
				// 添加冷却Buff
				pack.PushTask(new AddBuff(0, self, self, CD_BUFF_INFO, 1));
				
				// 范围是整个战场；
				_units = TelvaTorLib.getTeamUnits(self.sideType, GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky);
				_caster = self;
				
				// 找到需要治疗的目标
				CanPlacedUnit healTarget = tryGetOtherHero();
				
				// 计算治疗效果值
				float hpValue = calcSkillValue(context);
				
				// 播放效果
				float waitSec = playEffect(context.damageItem.target, healTarget);
				
				// 添加治疗
				pack.PushTask(new DoHeal(waitSec, self, healTarget, context.skillInfo.id.GetValue(), hpValue));
			}
		}
	}	
	
	/// <summary>
	/// Search order: the nearest wounded hero or boss other than the caster. Otherwise the caster,
	/// if wounded. Otherwise the nearest wounded other unit that is neither hero nor boss and whose
	/// DefenceType is not 7. Failing all of these, the caster even at full HP.
	/// </summary>
	private CanPlacedUnit tryGetOtherHero()
	{
		List<CanPlacedUnit> lossHpHeroUnits = new List<CanPlacedUnit>();
		foreach (CanPlacedUnit targetUnit in _units)
		{
			if (targetUnit.IsHero || targetUnit.IsBoss)
			{
				if (targetUnit != _caster && checkIsLossHp(targetUnit))
				{
					lossHpHeroUnits.Add(targetUnit);
				}
			}
		}
		
		if (lossHpHeroUnits.Count > 0)
		{
			return TelvaTorLib.getNearlyUnit(_caster, lossHpHeroUnits);
		}
		else
		{
			return tryGetSelf();
		}		
	}	
	
	private CanPlacedUnit tryGetSelf()
	{
		if (checkIsLossHp(_caster))
		{
			return _caster;
		}
		else
		{
			return tryGetUnit();
		}
	}
	
	private CanPlacedUnit tryGetUnit()
	{
		List<CanPlacedUnit> lossHpOther = new List<CanPlacedUnit>();
		foreach (CanPlacedUnit targetUnit in _units)
		{
			if (!targetUnit.IsHero && !targetUnit.IsBoss && targetUnit.unitAttribute.DefenceType != 7)
			{
				if (targetUnit != _caster && checkIsLossHp(targetUnit))
				{
					lossHpOther.Add(targetUnit);
				}
			}
		}
		
		if (lossHpOther.Count > 0)
		{
			return TelvaTorLib.getNearlyUnit(_caster, lossHpOther);
		}
		else
		{
			return _caster;
		}
	}	
	
	/// <summary>
	/// Wounded means HP strictly below FullHp; a unit at exactly full HP is not chosen.
	/// </summary>
	private bool checkIsLossHp(CanPlacedUnit unit)
	{
		if (unit.unitAttribute.HP < unit.FullHp)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	private float playEffect(CanPlacedUnit self, CanPlacedUnit target)
	{
		float waitSec = 0.0f;
		float originWaitSec = 0.0f;
		
		// 特效
		Harmonic.Spawner spawn;
		Harmonic.PerformHandler performTask;
		
		// Flight time is distance / 10. Units 30 apart give 3 s of chasing, and the heal is
		// delayed by the same 3 s.
		float dis = Vector3.Distance(self.getPerformer().getPosition(), target.getPerformer().getPosition());
		dis = dis / 10;
		originWaitSec = dis / 5;
		
		//	头掉血特效
		float hurtWaitSec = 1.05f - 0;
		spawn = new Harmonic.Spawner("Efx/Skill/Margarete_Hp_Attack");
		performTask = new Harmonic.PerformHandler(spawn, self.getPerformer().getGameObject());
		// The first effect starts at the socket of the unit that was hit, which is passed in as
		// self. It chases the heal target, halts at dis and is destroyed at dis + 1.
		performTask.Show(0, self.GetSocket("Socket_001"), Vector3.zero);
		performTask.LinearChasing( 0, dis, target.getPerformer().getGameObject(), new Vector3(0, 1.7f, 0), true);
		performTask.HaltPs(dis);
		performTask.Destroy(dis + 1f, false);					
		pack.PushTask(new HandlerStart(waitSec, performTask));		
		
		waitSec = waitSec + dis;
		
		//  目标吸血特效
		spawn = new Harmonic.Spawner("Efx/Skill/Margarete_Hp");
		performTask = new Harmonic.PerformHandler(spawn, target.getPerformer().getGameObject());
		performTask.Show(waitSec, target.getPerformer().getGameObject(), Vector3.zero);
		performTask.Destroy(2.5f, false);					
		performTask.Start();		
		
		return waitSec;		
	}	
	
	private float calcSkillValue(SkillContext context)
	{
		// The heal is 30% of the summed damage, capped by CalcHeal: damage of 500 gives 150, cut
		// to 120 if CalcHeal returns 120.
		float baseValue = DamageFactory.SumDamage(context.damageItem) * 0.3f;     
		float maxValue = LittleWhiteLib.CalcHeal(context.caster, context.skillInfo, false, context.psvSkillItem.lv);
		if (baseValue > maxValue)
		{
			baseValue = maxValue;
		}
		return baseValue;
	}
	
	public override int[] GetSkillEfxValues(params int[] pars)
	{
		return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
	}	
}
