/*
 * Passive skill that raises the caster's FullHealthPlus attribute by a level-based amount and
 * grants the buff held in ANTIMAG_BUFF_INFO. It reads two buff infos from the skill library's buff
 * list: index 0 as the cooldown buff and index 1 as the second buff. Before that buff is pushed,
 * the cooldown buff's ID is stored on the caster's buff controller, keyed by the second buff's ID.
 * TaroxExclusive3Buff2 reads it back from there.
 */
using System.Collections.Generic;
using inch.dramevo;

public class TaroxExclusive3 : SkillScript {
	private BuffInfoC CD_BUFF_INFO = null;
	private BuffInfoC ANTIMAG_BUFF_INFO = null;

	public override void Cast(SkillContext context) {
		CanPlacedUnit self = context.caster;

		PsvtSkillItem psvSkill = context.psvSkillItem;

		List<BuffListItem> BuffIDList = psvSkill.libInfo.BuffIDList;
		if(BuffIDList.Count > 0) {
			CD_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(BuffIDList[0].BuffID.GetValue());
			ANTIMAG_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(BuffIDList[1].BuffID.GetValue());
		}

		// Without both buff infos, neither the attribute change nor the buff is applied.
		if(CD_BUFF_INFO == null || ANTIMAG_BUFF_INFO == null) {
			return;
		}

		float fHPValue = calcHPValue(context);

		// The amount comes from CalcHpChange for this skill info and the passive skill level.
		LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.FullHealthPlus, fHPValue);

		// 把冷却时间BuffID传给反魔法Buff
		self.GetBuffController().SetParamter(
			ANTIMAG_BUFF_INFO.id.GetValue(),
			TaroxExclusive3Buff2.KEY_CDBUFF_ID_VALUE,
			CD_BUFF_INFO.id.GetValue());

		// 赋予反魔法Buff
		pack.PushTask(new AddBuff(0, self, self, ANTIMAG_BUFF_INFO, 1));
	}

	private float calcHPValue(SkillContext context) {
		float val = 0;

		val = LittleWhiteLib.CalcHpChange(context.skillInfo, context.psvSkillItem.lv);
		return val;
	}

	public override int[] GetSkillEfxValues(params int[] pars) {
		return LittleWhiteLib.CalcSkillValue((ushort)pars[2], (byte)pars[3]);
	}

	public override inch.dramevo.BattleAttribute GetSkillEfxAttr(params int[] pars) {
		inch.dramevo.BattleAttribute fBaseAttr = LittleWhiteLib.CalcExclusiveSkillValue((ushort)pars[0], (byte)pars[1]);
		return fBaseAttr;
	}
}
