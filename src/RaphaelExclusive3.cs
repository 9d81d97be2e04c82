/*
 * Cast puts the first buff of BuffIDList on the caster at once, at level IntvSkillLv. An empty
 * list reuses a buff loaded earlier; if none was loaded, nothing is added.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class RaphaelExclusive3 : SkillScript
{
	inch.dramevo.BuffInfoC HEAL_BUFF_INFO;
	
	public RaphaelExclusive3()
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
			HEAL_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(skillBuffs[0].BuffID.GetValue());
		}
		if (HEAL_BUFF_INFO == null)
		{
			return;
		}
		
		pack.PushTask(new AddBuff(0, self, self, HEAL_BUFF_INFO, skillLv));
	}	
}
