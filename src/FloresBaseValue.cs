/*
 * Sets a damage context's directDmg from its source unit and its basePhysicsDmg through CalcDmg at
 * level 1.
 */
using UnityEngine;
using inch.dramevo;

internal class FloresBaseValue
{

    public static void calcDamage(DamageContext context)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
    }
}
