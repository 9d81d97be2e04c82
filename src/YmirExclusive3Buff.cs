/// <summary>
/// Shield buff. An act with no damage context resets the shield to 1000; an act with damage caps
/// the magic damage at 1000 and plays the hit effect. If the shield exceeds the capped damage, all
/// magic damage is cancelled (1000 against 300 leaves 700). Otherwise, the remaining shield is
/// subtracted from extra magic damage and the buff removes itself.
/// </summary>
public class YmirExclusive3Buff : BuffScript {
	private float _shiledValue = 0;

	public override void Act(BuffContext context) {
		CanPlacedUnit self = context.self;
		BuffStatus bs = context.buffStatus;
		DamageContext adc = context.damageContext;

		byte level = bs.CurrLv;

		if(adc == null) {
			_shiledValue = initShieldValue(context);
		} else {
			float damageValue = adc.baseMagicDmg + adc.extraMagicDmg;
			float reduceValue = calcReduceValue(damageValue, level);
			GeneralEffectLib.showShieldHitEffect(self, pack, bs.ID);
			if(_shiledValue > reduceValue) {
				adc.baseMagicDmg = 0;
				adc.extraMagicDmg = 0;
				_shiledValue -= reduceValue;
			} else {
				adc.extraMagicDmg -= _shiledValue;
				_shiledValue = 0;
				self.RemoveBuffById(bs.ID);
			}
		}
	}

	private float initShieldValue(BuffContext context) {
		float val = context.buffStatus.CurrLv;
		return 1000;
	}

	private float calcReduceValue(float totalDmg, byte level) {
		return System.Math.Min(totalDmg, 1000);
	}

	public override void Remove(BuffContext context) {
	}
}
