/*
 * Monster passive: Cast takes the first buff in the passive's library list and queues it on the
 * caster itself at level 1.
 */
using inch.dramevo;
using System.Collections.Generic;

public class MonsterEffectPsvt : SkillScript
{
    private BuffInfoC EFFECT_BUFF_INFO;
	public override void Cast(SkillContext context)
	{
		CanPlacedUnit caster = context.caster;
        PsvtSkillItem psItem = context.psvSkillItem;
        List<BuffListItem> bufflist = psItem.libInfo.BuffIDList;
        // With an empty list the field keeps any buff loaded by an earlier cast.
        if (bufflist.Count > 0)
        {
            EFFECT_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(bufflist[0].BuffID.GetValue());
        }
        if (EFFECT_BUFF_INFO != null)
        {
            pack.PushTask(new AddBuff(0f, caster, caster, EFFECT_BUFF_INFO, 1));
        }
	}
}
