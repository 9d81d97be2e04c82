/*
 * Fills a damage context for the attack: whether defence is ignored, and its base magic damage.
 */
using inch.dramevo;

internal class ArriettyBaseValue
{
    public ArriettyBaseValue()
    {

    }

    public static void calcDamage(DamageContext context)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.baseMagicDmg = LittleWhiteLib.CalcDmg(context, false, false, 1);
    }
}
