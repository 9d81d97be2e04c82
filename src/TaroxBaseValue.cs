/*
 * Fills a damage context's ignore-defence flag and its magic base damage; srcUnit must already be
 * set.
 */
using inch.dramevo;
using UnityEngine;


class TaroxBaseValue
{
    public TaroxBaseValue()
    {
    }

    public static void calcDamage(DamageContext context)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.baseMagicDmg = LittleWhiteLib.CalcDmg(context, false, false, 1);
    }

}
