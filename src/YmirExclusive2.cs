/*
 * Passive skill that rolls isHit(20) and, on a hit, gives the context's target the buffs held in
 * PHY_DEF_BUFF_INFO and MAG_DEF_BUFF_INFO at level IntvSkillLv. Both buff infos come from the
 * skill library's buff list at indexes 0 and 1, and the cast stops if either is missing.
 * GetSkillEfxValues resolves the same buffs from the skill ID. It reports the first buff's
 * lifespan and the absolute value of its level-scaled buff value.
 */
using inch.dramevo;
using UnityEngine;

using System.Collections.Generic;

public class YmirExclusive2 : SkillScript {
	private BuffInfoC PHY_DEF_BUFF_INFO = null;
	private BuffInfoC MAG_DEF_BUFF_INFO = null;

	public override void Cast(SkillContext context) {
		CanPlacedUnit self = context.caster;
		CanPlacedUnit target = context.target;
		PsvtSkillItem psvSkill = context.psvSkillItem;
		// This level is the one both buffs are added at.
		byte lv = context.IntvSkillLv;

		List<BuffListItem> BuffIDList = psvSkill.libInfo.BuffIDList;
		if(BuffIDList.Count > 0) {
			PHY_DEF_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(BuffIDList[0].BuffID.GetValue());
			MAG_DEF_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(BuffIDList[1].BuffID.GetValue());
		}

		if(PHY_DEF_BUFF_INFO == null || MAG_DEF_BUFF_INFO == null) {
			return;
		}

		// One roll per cast decides both buffs, so they are added together or not at all.
		bool hit = LittleWhiteLib.isHit(20);
		if(hit) {
			// The caster is the source, but the buffs go on the context's target.
			pack.PushTask(new AddBuff(0, self, target, PHY_DEF_BUFF_INFO, lv));
			pack.PushTask(new AddBuff(0, self, target, MAG_DEF_BUFF_INFO, lv));
		}
	}

	private void calcSkillValue(CanPlacedUnit self, SkillContext context) {

	}

	public override int[] GetSkillEfxValues(params int[] pars) {
		ushort skillId = (ushort)pars[2];
		byte lv = (byte)pars[3];

		int[] fValues = new int[2];
		
		SkillInfoC skillInfo = DataReaderClassEx<
				inch.dramevo.SkillInfoC,
				SkillInfoC_Reader>.getInstance().getInfo(skillId);

		SkillLibInfoC libInfo = DataReaderClassEx<
			inch.dramevo.SkillLibInfoC,
			SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());

		List<BuffListItem> BuffIDList = libInfo.BuffIDList;
		if(BuffIDList.Count > 0) {
			PHY_DEF_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(BuffIDList[0].BuffID.GetValue());
			MAG_DEF_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(BuffIDList[1].BuffID.GetValue());
		}

		fValues[0] = (int)PHY_DEF_BUFF_INFO.LifeSpan.GetValue();
		// The absolute value is shown, so a buff value of -15 at this level is displayed as 15.
		fValues[1] = Mathf.Abs(LittleWhiteLib.CalcBuffValue(PHY_DEF_BUFF_INFO.id.GetValue(),
			lv));
		return fValues;
	}
}
