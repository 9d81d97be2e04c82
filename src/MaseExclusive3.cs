using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

/// <summary>
/// Answers incoming damage by stunning its source and adding extra physical damage to one later hit
/// of the caster, behind a cooldown. BuffIDList supplies three buffs in order: cooldown, stun and
/// attack. When the cooldown is not active, Cast queues the cooldown on the caster and the stun on
/// damageItem.srcUnit. It then stores the CalcDmg value as a buff parameter, queues the attack buff
/// on the caster and plays the effect.
/// </summary>
public class MaseExclusive3 : SkillScript
{
	inch.dramevo.BuffInfoC CD_BUFF_INFO;
	inch.dramevo.BuffInfoC STUN_BUFF_INFO;
	inch.dramevo.BuffInfoC ATK_BUFF_INFO;
	
	public MaseExclusive3()
	{
	}

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		// The target is the unit that dealt the damage, not context.target.
		CanPlacedUnit target = context.damageItem.srcUnit;
		PsvtSkillItem skillItem = context.psvSkillItem;
		
		List<BuffListItem> skillBuffs = skillItem.libInfo.BuffIDList;
		// A non-empty list is read at indexes 0, 1 and 2, so it must hold at least three entries
		// in that order.
		if (skillBuffs.Count > 0)
		{
			CD_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillBuffs[0].BuffID.GetValue());
			STUN_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillBuffs[1].BuffID.GetValue());
			ATK_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillBuffs[2].BuffID.GetValue());
		}
		
		// All three buffs are needed; if any one is missing, Cast ends with nothing queued.
		if (CD_BUFF_INFO == null
		    || STUN_BUFF_INFO == null
		    || ATK_BUFF_INFO == null)
		{
			return;
		}
		
		// 添加冷却Buff
		BuffStatus bf = self.HasBuff(CD_BUFF_INFO.id.GetValue());
		bool newCast = bf.CurrLv < 1;
		if (newCast)
		{
			// 上次BUFF已经结束,可以重新释放
			
			// 添加冷却Buff
			pack.PushTask(new AddBuff(0, self, self, CD_BUFF_INFO, 1));				

			// 添加眩晕Buff
			pack.PushTask(new AddBuff(0, self, target, STUN_BUFF_INFO, 1));	
			
			// 添加攻击Buff			
			float atkValue = calcSkillValue(context);						
			// 添加驱动参数
			self.GetBuffController().SetParamter(ATK_BUFF_INFO.id.GetValue(), MaseExclusive3Buff3.KEY_ATK_ADD_VALUE, atkValue);
			pack.PushTask(new AddBuff(0, self, self, ATK_BUFF_INFO, 1));

			// 播放技能效果
			playEffect(self);
		}
	}	
	
	private void playEffect(CanPlacedUnit self)
	{
		//  范的特效
		Harmonic.Spawner spawn2 = new Harmonic.Spawner("Efx/Skill/Mase_Buff");
		Harmonic.PerformHandler performTask2 = new Harmonic.PerformHandler(spawn2, self.getPerformer().getGameObject());
		performTask2.Show(0, self.getPerformer().getGameObject(), new Vector3(0,0,0));
		performTask2.Destroy(1.5f, false);
		performTask2.Start();	
	}	
	
	private float calcSkillValue(SkillContext context)
	{
		float baseValue = LittleWhiteLib.CalcDmg(context.caster, context.skillInfo, true, context.psvSkillItem.lv);       
		return baseValue;
	}	
	
	/// <summary>
	/// Returns the stun LifeSpan, the damage value and the cooldown LifeSpan in that order, reading
	/// BuffIDList the same way Cast does.
	/// </summary>
	public override int[] GetSkillEfxValues(params int[] pars)
	{
		ushort skillId = (ushort) pars[2];
		byte lv = (byte) pars[3];
		int[] values = new int[3];
		
		SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillId);
		SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());	
		if (libInfo.BuffIDList.Count > 0)
		{
			CD_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
			STUN_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue());
			ATK_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[2].BuffID.GetValue());
		}
		
		values[0] = (int)STUN_BUFF_INFO.LifeSpan.GetValue();
		values[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillId, lv);
		values[2] = (int)CD_BUFF_INFO.LifeSpan.GetValue();
		
		return values;		
	}	
}
