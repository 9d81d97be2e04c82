/*
 * Fills a damage context: defence ignore from the source unit, and base physical damage from
 * CalcDmg at level 1.
 */
using UnityEngine;

using inch.dramevo;

internal class PlutoBaseValue
{
    public static void calcDamage(DamageContext context)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
    
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 
                                          (byte)1);
    }
}
