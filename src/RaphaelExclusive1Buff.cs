/*
 * Damage-absorbing shield. Act with no damage context sets the shield to 1000. With a damage
 * context, it takes up to 1000 of the hit's total. If the shield stays above that amount, the
 * whole hit is absorbed; otherwise the rest of the shield is spent and the buff removed.
 */
using UnityEngine;
using inch.dramevo;

public class RaphaelExclusive1Buff : BuffScript
{	
	// 护盾值
	private float _shiledValue;
	
	public RaphaelExclusive1Buff()
	{
	}

	public override void Act(BuffContext context)
	{
		CanPlacedUnit self = context.self;
		BuffStatus bf = context.buffStatus;
		DamageContext dmgCtx = context.damageContext;
		byte lv = bf.CurrLv;
		
		if (dmgCtx == null)
		{
			// 初始化护盾值
			_shiledValue = initShieldValue(context);
		}
		else
		{
			// 计算本次吸收量
			float reduceValue = 0;
			float totalDmg = DamageFactory.SumDamage(dmgCtx);
			reduceValue = this.calcReduceValue(totalDmg, lv);
			
			// 播放效果
			GeneralEffectLib.showShieldHitEffect(self, pack, bf.ID, 0);
			
			// Shield 1000, hit 300: 1000 > 300, so the hit is zeroed and 700 remains. A later hit
			// of 700 or more breaks the shield.
			if (_shiledValue > reduceValue)
			{
				// 吸收生效
				dmgCtx.basePhysicsDmg = 0;
				dmgCtx.baseMagicDmg = 0;
				dmgCtx.extraPhysicsDmg = 0;
				dmgCtx.extraMagicDmg = 0;
				
				// 护盾减去吸收量
				_shiledValue -= reduceValue;
			}
			else
			{
				// 吸收打破，被护盾吸收的伤害正常减去
				// The shield is taken once: from the physical part first, the rest from the magic
				// part, neither part going below 0.
				float cut = Mathf.Min(dmgCtx.basePhysicsDmg + dmgCtx.extraPhysicsDmg, _shiledValue);
				// Physical 500, magic 300, shield 700: cut is 500, magic drops by 200, and 100
				// magic damage remains.
				dmgCtx.extraPhysicsDmg -= cut;
				dmgCtx.extraMagicDmg -= Mathf.Min(dmgCtx.baseMagicDmg + dmgCtx.extraMagicDmg, _shiledValue - cut);
				
				// 护盾值清零
				_shiledValue = 0;
				
				// 护盾值清零，移除buf
				self.RemoveBuffById(bf.ID);
			}
		}
	}
	
	private float initShieldValue(BuffContext context)
	{
		float lv = context.buffStatus.CurrLv;
		return 1000;
	}		
	
	private float calcReduceValue(float totalDmg, byte level)
	{
		return System.Math.Min(totalDmg, 1000);
	}


	public override void Remove(BuffContext context)
	{
        
	}	
}
