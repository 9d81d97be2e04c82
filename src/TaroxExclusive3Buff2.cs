/*
 * Buff that acts on incoming damage while its holder lacks the cooldown buff. It then cancels all
 * magic damage, heals the holder by that amount, applies the cooldown buff and plays an effect.
 * The cooldown buff ID is read from the buff controller parameter that TaroxExclusive3 stores
 * under this buff's ID.
 */
using inch.dramevo;
using UnityEngine;

/// <summary>
/// 反魔法Buff
/// </summary>
public class TaroxExclusive3Buff2 : BuffScript {
	public const string KEY_CDBUFF_ID_VALUE = "KEY_CDBUFF_ID_VALUE";

	BuffInfoC CD_BUFF_INFO = null;

	public override void Act(BuffContext context) {
		CanPlacedUnit self = context.self;
		BuffStatus bs = context.buffStatus;

		// The parameter is read on every act, so it must have been set before the buff first acts.
		ushort hp_buff_id = self.GetBuffController().GetParamter<ushort>(bs.ID, KEY_CDBUFF_ID_VALUE);

		CD_BUFF_INFO = DataReaderClassEx<
				inch.dramevo.BuffInfoC,
				BuffInfoC_Reader>.getInstance().getInfo(hp_buff_id);

		if(CD_BUFF_INFO == null) {
			return;
		}

		BuffStatus buffStatus = self.HasBuff(CD_BUFF_INFO.id.GetValue());

		// A CurrLv below 1 means the cooldown buff is absent, so the absorb can fire.
		if(buffStatus.CurrLv < 1) {
			DamageContext damageCtx = context.damageContext;
			if((damageCtx.baseMagicDmg + damageCtx.extraMagicDmg) > 0) {
				pack.PushTask(new AddBuff(0, self, self, CD_BUFF_INFO, 1));
				// The heal is computed before the damage fields are zeroed; for example, 80 base
				// plus 20 extra magic damage heals 100 and leaves 0 magic damage.
				pack.PushTask(new DoHeal(0f, self, self, bs.ID, damageCtx.baseMagicDmg + damageCtx.extraMagicDmg));
				damageCtx.baseMagicDmg = 0;
				damageCtx.extraMagicDmg = 0;
				playEffect(self, context.damageContext.srcUnit);
			}
		}
	}

	private void playEffect(CanPlacedUnit self, CanPlacedUnit target) {
		Harmonic.Spawner spawner = new Harmonic.Spawner("Efx/Skill/Thunder_Buff");
		Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, self.getPerformer().getGameObject());
		handler.Show(0, self.getPerformer().getGameObject(), new Vector3(0, 0, 0));
		handler.Follow(0,3,self.getPerformer().getGameObject());
		handler.Destroy(2f, false);
		handler.Start();
	}

	public override void Remove(BuffContext context) {
		LittleWhiteLib.RemoveAttrChange(context.self, context);
	}
}
