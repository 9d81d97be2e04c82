/*
 * Fills a damage context's defence-ignore flag and base physical damage from its source unit.
 */
using UnityEngine;
using inch.dramevo;
class VidarBaseValue{
	public static void calcDamage(ref DamageContext context){
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context,false, true);
	}
}
