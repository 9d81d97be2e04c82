/*
 * Passive skill that computes a heal value from the caster, the skill info and the passive skill
 * level. It stores that value on the caster's buff controller under the heal buff's ID and grants
 * the heal buff, whose script reads the value back and heals on each act. GetSkillEfxValues
 * resolves the same buff through the skill's library info to report values for display.
 */
using System.Collections.Generic;
using inch.dramevo;

public class VidarExclusive3 : SkillScript {
	private BuffInfoC HEAL_BUFF_INFO = null;

	public override void Cast(SkillContext context) {
		CanPlacedUnit self = context.caster;
		PsvtSkillItem psvSkill = context.psvSkillItem;

		List<BuffListItem> BuffIDList = psvSkill.libInfo.BuffIDList;
		if(BuffIDList.Count > 0) {
			HEAL_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(BuffIDList[0].BuffID.GetValue());
		}

		// With no heal buff info, nothing is stored or granted.
		if(HEAL_BUFF_INFO == null) {
			return;
		}

		BuffStatus buffStatus = self.HasBuff(HEAL_BUFF_INFO.id.GetValue());
		float fHealVal = calcSkillValue(context);
		// The value is stored before AddBuff is pushed, so it is in place when the buff acts; a
		// later cast overwrites it.
		self.GetBuffController().SetParamter(HEAL_BUFF_INFO.id.GetValue(), VidarExclusive3Buff.KEY_HEAL_VALUE, fHealVal);
		pack.PushTask(new AddBuff(0, self, self, HEAL_BUFF_INFO, 1));
	}

	private float calcSkillValue(SkillContext context) {
		float val = 0;

		val = LittleWhiteLib.CalcHeal(context.caster,
			context.skillInfo,
			true,
			context.psvSkillItem.lv);

		return val;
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
			HEAL_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(BuffIDList[0].BuffID.GetValue());
		}

		// The first display value is the heal buff's Padding cast to int; the second is the heal
		// number from CalcSkillValue.
		fValues[0] = (int)HEAL_BUFF_INFO.Padding.GetValue();
		fValues[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Heal,
			skillId,
			lv);

		return fValues;
	}
}
