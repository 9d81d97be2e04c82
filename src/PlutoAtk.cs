/*
 * Plays a basic attack: the attack animation, a 1.5 s lock on the caster in playAttack, and damage
 * filled in by PlutoBaseValue.calcDamage.
 */
using UnityEngine;

using inch.dramevo;

public class PlutoAtk : SkillScript
{
    public override void Cast(SkillContext context) {
        
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;
        
        caster.getPerformer().getAnimController().PlayAttack();
        
        float currTime = playAttack(caster, target, info);
        
        DamageContext context1 = DamageFactory.DamageContextPool.GetObject();
        context1.srcUnit = caster;
        context1.target = target;
        context1.srcSkillID = info.id.GetValue();
        
        PlutoBaseValue.calcDamage(context1);
        
        pack.PushTask(new DoDamage(currTime, context1));
    }//Cast
    
    /// <summary>
    /// Returns 0, so the DoDamage task in Cast has no delay.
    /// </summary>
    private float playAttack(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info)
    {
        float currTime = 0;
        
        caster.SetRigid(1.5f);
        
        return currTime;
    }//playAttack
}
