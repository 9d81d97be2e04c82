/*
 * Grants the caster a shield buff, the first BuffIDList entry, at level IntvSkillLv. This happens
 * only on casts where TelvaTorLib.modSkillCastCount, given the normal skill id and CAST_TIME,
 * returns 0.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class RaphaelExclusive1 : SkillScript
{	
	// 计数时间
	private const int CAST_TIME = 10;
	inch.dramevo.BuffInfoC SHIELD_BUFF_INFO;
	
	public RaphaelExclusive1()
	{
	}

	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		CanPlacedUnit target = context.target;
		PsvtSkillItem skillItem = context.psvSkillItem;
		byte skillLv = context.IntvSkillLv;		
					
		int castCount = TelvaTorLib.modSkillCastCount(self, self.unitAttribute.normalSkillId, CAST_TIME);
		if (castCount == 0)
		{			
			List<BuffListItem> skillBuffs = skillItem.libInfo.BuffIDList;
			if (skillBuffs.Count > 0)
			{
				SHIELD_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillBuffs[0].BuffID.GetValue());
			}
			
			// An empty list reuses the buff loaded by an earlier cast; if none was loaded, nothing
			// is added.
			if (SHIELD_BUFF_INFO == null)
			{
				return;
			}
			
			// 添加吸收上限：绿色护盾
			pack.PushTask(new AddBuff(0, self, self, SHIELD_BUFF_INFO, skillLv));
		}
	}
}
