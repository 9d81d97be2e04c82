/*
 * Passive that reads the first buff of its skill library and adds it to the caster at level 1.
 */
using System.Collections.Generic;
using inch.dramevo;
using Harmonic;

public class CrystalIntvPsvt : SkillScript
{

    inch.dramevo.BuffInfoC ATK_BUFF_INFO;
    
	public CrystalIntvPsvt() { }


	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
		PsvtSkillItem info = context.psvSkillItem;
		System.Collections.Generic.List<inch.dramevo.BuffListItem> buff_ids = info.libInfo.BuffIDList;
		
		// An empty buff list leaves ATK_BUFF_INFO unset here, and then no buff is added.
		if (buff_ids.Count > 0)
		{
			ATK_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buff_ids[0].BuffID.GetValue());
		}
		
		
		
		if (ATK_BUFF_INFO != null)
		{
			pack.PushTask(new AddBuff(0, caster, caster, ATK_BUFF_INFO, 1));
			
		}
		
	}
	

}
