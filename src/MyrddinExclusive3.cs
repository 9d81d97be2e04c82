/*
 * Each hit from the caster's normal skill raises magic attack by a step multiplied by the number
 * of such hits so far. The count is kept as the KEY_CAST_COUNT parameter of a counting buff, the
 * first BuffIDList entry. Without the buff, the count starts at 1 and the buff is added; with it,
 * the stored count is read and increased by one.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class MyrddinExclusive3 : SkillScript
{
	inch.dramevo.BuffInfoC CAST_COUNT_BUFF_INFO;
	
	public MyrddinExclusive3()
	{
	}

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		PsvtSkillItem skillItem = context.psvSkillItem;
		
		if (context.damageItem.srcSkillID == self.unitAttribute.normalSkillId)
		{
			/*
			 * 1、为技能添加的BUFF设置触发参数；
			 * 2、重复施放的时候，取参数对比，修改参数；
			 */
			int castCount = 1;
			List<BuffListItem> skillBuffs = skillItem.libInfo.BuffIDList;
			if (skillBuffs.Count > 0)
			{
				CAST_COUNT_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillBuffs[0].BuffID.GetValue());
			}
			
			if (CAST_COUNT_BUFF_INFO == null)
			{
				return;
			}
			
			BuffStatus bf = self.HasBuff(CAST_COUNT_BUFF_INFO.id.GetValue());
			bool hasCast = bf.CurrLv > 0;
			if (!hasCast)
			{
				// 不存在buff，重新附加
				// 设置驱动参数
				self.GetBuffController().SetParamter(CAST_COUNT_BUFF_INFO.id.GetValue(), MyrddinExclusive3Buff.KEY_CAST_COUNT, castCount);
				
				// 添加计数Buff
				pack.PushTask(new AddBuff(0, self, self, CAST_COUNT_BUFF_INFO, 1));
			}
			else
			{
				int preCount = self.GetBuffController().GetParamter<int>(bf.ID, MyrddinExclusive3Buff.KEY_CAST_COUNT);
				castCount = preCount + 1;
				// 设置驱动参数
				self.GetBuffController().SetParamter(bf.ID, MyrddinExclusive3Buff.KEY_CAST_COUNT, castCount);
			}
			
			// 效果值=植技能满级后的基础攻击*当前释放次数；
			float addValue = calcSkillValue(context, castCount);	
			// The amount grows with every counted hit and is applied as MagicAtkPlus.
			LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.MagicAtkPlus, addValue);
		}
	}	
	
	/// <summary>
	/// The step from CalcAtkChange is multiplied by the count: a step of 20 on the third hit gives
	/// 60.
	/// </summary>
	private float calcSkillValue(SkillContext context, int count)
	{
		float baseValue = 0.0f;
		baseValue = LittleWhiteLib.CalcAtkChange(context.skillInfo, false, context.psvSkillItem.lv);
		baseValue *= count;
		return baseValue;
	}	
	
	public override int[] GetSkillEfxValues(params int[] pars)
	{
		return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
	}
}
