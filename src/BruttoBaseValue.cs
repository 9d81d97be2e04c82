/*
 * Fills a damage context for a basic physical hit: the direct-damage flag, then the base physical
 * damage.
 */
using inch.dramevo;

class BruttoBaseValue
{
    public static void calcDamage(DamageContext context)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);

        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, (byte)1);
    }
}
