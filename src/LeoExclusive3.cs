/*
 * Cast puts the first buff of the skill library's BuffIDList on the caster at once, at level
 * IntvSkillLv.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class LeoExclusive3 : SkillScript
{
	inch.dramevo.BuffInfoC LINE_BUFF_INFO;
	
	public LeoExclusive3()
	{
	}
	
	public override void Cast(SkillContext context)
	{
		CanPlacedUnit self = context.caster;
		CanPlacedUnit target = context.target;
		PsvtSkillItem skillItem = context.psvSkillItem;
		byte skillLv = context.IntvSkillLv;		
		
		List<BuffListItem> skillBuffs = skillItem.libInfo.BuffIDList;
		if (skillBuffs.Count > 0)
		{
			LINE_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillBuffs[0].BuffID.GetValue());
		}
		// LINE_BUFF_INFO is kept from earlier casts, so an empty list reuses it; if nothing was
		// ever loaded, no buff is added.
		if (LINE_BUFF_INFO == null)
		{
			return;
		}	
		
		// 添加Buff LINE_BUFF_INFO
		pack.PushTask(new AddBuff(0, self, self, LINE_BUFF_INFO, skillLv));
	}
}
