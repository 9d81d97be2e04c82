/*
 * Formulas for a hero skill's damage, heal, defence gain and stun chance, built from the caster's
 * stats, a gift level and that gift's values row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using inch.dramevo;

internal class PlutoSkillValue
{
    public static void calcSkillDamage(DamageContext context, byte Skill_Level)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
    
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, Skill_Level);
    }

    /// <summary>
    /// Heal = Attack × values[2] / 100 + values[0] + values[1] × level. For example, Attack 200
    /// with values 50, 10, 30 at level 2 gives 60 + 50 + 20 = 130. A non-empty row needs at least
    /// three entries; an empty row gives 0.
    /// </summary>
    public static float calcHeal(CanPlacedUnit caster, byte level, List<DWORD> values)
    {
        float value = 0f;
        
        if(values.Count > 0)
        {
            value = caster.Attack *(values[2].GetValue() / 100f) + values[0].GetValue() + (values[1].GetValue() * level);
        }
        
        return value;
    }
    
    /// <summary>
    /// Both defence gains use the same formula: (Defence + MagicDefence) / 2 × values[2] +
    /// values[0] + values[1] × level. A null or empty row gives 0.
    /// </summary>
    public static float calcPhysicsDefUp(CanPlacedUnit caster, byte level, List<DWORD> values)
    {
        float value = 0f;
        
        if(values != null && values.Count > 0)
        {
            value = (float)((caster.Defence + caster.MagicDefence)/2 * values[2].GetValue() + values[0].GetValue() 
                             + values[1].GetValue() * level);
        }
        
        return value;
    }
    
    public static float calcMagicDefUp(CanPlacedUnit caster, byte level, List<DWORD> values)
    {
        float value = 0f;
        
        if(values != null && values.Count > 0)
        {
            value = (float)((caster.Defence + caster.MagicDefence)/2 * values[2].GetValue() + values[0].GetValue() 
                             + values[1].GetValue() * level);
        }
        
        return value;
    }
    
    /// <summary>
    /// Stun rate = values[0] + values[1] × level, for example 20 + 5 × 3 = 35, passed to
    /// LittleWhiteLib.CalcStun. A null or empty row means no stun.
    /// </summary>
    public static bool calcIsStun(CanPlacedUnit caster, CanPlacedUnit target, byte level, List<DWORD> values)
    {
        bool value = false;
        
        if(values != null && values.Count > 0)
        {
            float rate = values[0].GetValue() + values[1].GetValue() * level;
            
            value = LittleWhiteLib.CalcStun(caster, target, (UInt32)rate); 
        }
        
        return value;
    }
}
