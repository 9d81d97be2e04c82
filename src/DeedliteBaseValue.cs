/*
 * Fills a damage context for the Deedlite shot: its ignore-defence flag from the source unit, and
 * physical base damage at level 1.
 */
using inch.dramevo;


class DeedliteBaseValue
{
    public static void calcDamage(DamageContext context)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
    }

}
