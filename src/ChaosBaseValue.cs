/*
 * Fills a damage context with the caster's ignore-defence flag and a physical base damage from the
 * shared library.
 */
using inch.dramevo;


internal class ChaosBaseValue
{

    public ChaosBaseValue() { }

	public static void calcDamage(DamageContext context)
	{
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
	}

}
