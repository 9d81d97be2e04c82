/*
 * Static helpers that LineOP in both Ilyina scripts calls to turn skill and gift levels into base
 * damage, extra magic damage, defence weakening and a stun check; each one forwards to
 * LittleWhiteLib.
 */
using System.Collections.Generic;
using inch.dramevo;

internal class IlyinaSkillValue
{
    public static void calcSkillDamage(DamageContext context, byte Skill_Level) {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, Skill_Level);
    }
    
	public static float calcMagicSumDamage(CanPlacedUnit hero, byte level, List<DWORD>values)
	{
		float atk = 0f;
		// A null values list yields 0 extra damage.
		if (values != null) {
			atk = LittleWhiteLib.CalcGiftAtkValue(hero, level, values, false);
		}
		return  atk;
	}
	
    public static float calcStrikeDamage( SkillInfoC info, byte level)
	{
		float def = 0f;
		def = LittleWhiteLib.CalcWeaken(info, level);
		return def;
	} 
	
    public static bool calcIsStun(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info, byte level) {
        bool stun = false;
        stun =  LittleWhiteLib.CalcStun(caster, target, info.id.GetValue(), 0, level);
        return stun;
    }
}
