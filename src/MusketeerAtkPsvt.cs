/*
 * Passive part of the musket skill. Cast writes a physical-defence weaken value, taken from the
 * skill info and the passive level, into the damage item. GetSkillEfxValues reads the skill ID
 * from pars[2] and the level from pars[3].
 */
using System;
using inch.dramevo;

public class MusketeerAtkPsvt : SkillScript
{
    public MusketeerAtkPsvt()
    {

    }
    
    public override void Cast(SkillContext context)
    {
        DamageContext aContext = DamageFactory.DamageContextPool.GetObject();
        aContext.srcSkillID = context.skillInfo.id.GetValue();
        context.damageItem.weakenPhyDef = LittleWhiteLib.CalcWeaken(context.skillInfo, context.psvSkillItem.lv);
    }

    public override Int32[] GetSkillEfxValues(params Int32[] pars)
    {
        return LittleWhiteLib.CalcSkillValue((UInt16)pars[2], (byte)pars[3]);
    }
}
