/*
 * Passive skill that heals the caster once, by the summed damage of the context's damage item plus
 * a computed heal. It then adds a buff that stops the heal from firing again while the caster
 * holds that buff, and plays a short effect. The buff info comes from the first entry of the skill
 * library's buff list.
 */
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

public class RoyExclusive3 : SkillScript {
	private BuffInfoC DONE_BUFF_INFO = null;

	public override void Cast(SkillContext context) {
		CanPlacedUnit self = context.caster;

		PsvtSkillItem psvSkill = context.psvSkillItem;

		List<BuffListItem> BuffIDList = psvSkill.libInfo.BuffIDList;
		if(BuffIDList.Count > 0) {
			DONE_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(BuffIDList[0].BuffID.GetValue());
		}

		BuffStatus buffStatus = self.HasBuff(DONE_BUFF_INFO.id.GetValue());

		// A CurrLv below 1 means the caster does not hold the done buff yet.
		if(buffStatus.CurrLv < 1) {
			float order_val = DamageFactory.SumDamage(context.damageItem);
			float fHealVal = calcSkillValue(context, order_val);
			pack.PushTask(new DoHeal(0, self, self, psvSkill.id, fHealVal));
			pack.PushTask(new AddBuff(0, self, self, DONE_BUFF_INFO, 1));

			playEffect(self);
		}
	}

	private void playEffect(CanPlacedUnit self) {
		Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Roy_Buff");
		Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, self.getPerformer().getGameObject());
		handler.Show(0, self.getPerformer().getGameObject(), new Vector3(0, 0, 0));
		handler.Destroy(1.5f, false);
		handler.Start();
	}

	private float calcSkillValue(SkillContext context, float finalDmg) {
		float hp = finalDmg;
		
		// For example, a damage sum of 300 plus a computed heal of 120 gives a heal of 420.
		hp += LittleWhiteLib.CalcHeal(context.caster,
			context.skillInfo,
			true,
			context.psvSkillItem.lv);

		return hp;
	}

	public override int[] GetSkillEfxValues(params int[] pars) {
		int[] values = new int[1];
		values[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Heal, (ushort)pars[2], (byte)pars[3]);
		return values;
	}
}
