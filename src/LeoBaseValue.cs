/*
 * Damage formulas for Leo's normal attack: full physical base damage for a single target, and a
 * version scaled down by hit order for the piercing line.
 */
#define UNITY_EDITOR

using System;

//【里奥】	⬡No.4⬡	⬢18级⬢
//【梅林的试炼】
//【Atk】
class LeoBaseValue
{
	public static void calcDamage(ref DamageContext context)
	{
		//directDmg为true，使用真实攻击，暴击也为真实打击
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true);
	}
	
	public static void calcLineOp(ref DamageContext context, int number)
	{
		//directDmg为true，使用真实攻击，暴击也为真实打击
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		float basedmg = LittleWhiteLib.CalcDmg(context, false, true);
		// The multiplier is 1 - 0.2 per earlier enemy with a floor of 0.2. Number 0 gives 100%, 1
		// gives 80%, 3 gives 40%, and 4 and above all give 20%.
		context.basePhysicsDmg = Math.Max(basedmg * 0.2f, basedmg * (1 - number * 0.2f));
	}
}
