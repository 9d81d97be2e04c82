/*
 * Passive skill that grants the caster the first buff in its skill library's buff list, at level
 * IntvSkillLv. If that buff info is missing, it does nothing. Display values come from
 * LittleWhiteLib.CalcSkillValue.
 */
using inch.dramevo;
using UnityEngine;

using System.Collections.Generic;

public class YmirExclusive3 : SkillScript {
	private BuffInfoC SHIELD_BUFF_INFO = null;

	public override void Cast(SkillContext context) {
		CanPlacedUnit self = context.caster;
		CanPlacedUnit target = context.target;
		PsvtSkillItem psvSkill = context.psvSkillItem;
		byte lv = context.IntvSkillLv;

		List<BuffListItem> BuffIDList = psvSkill.libInfo.BuffIDList;
		if(BuffIDList.Count > 0) {
			SHIELD_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(BuffIDList[0].BuffID.GetValue());
		}

		if(SHIELD_BUFF_INFO == null) {
			return;
		}

		// The buff goes on the caster, not the context's target.
		pack.PushTask(new AddBuff(0, self, self, SHIELD_BUFF_INFO, lv));
	}

	public override int[] GetSkillEfxValues(params int[] pars) {
		return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
	}
}
