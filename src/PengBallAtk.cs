/*
 * Plays an attack on a living target: the attack animation, a sound from the start and a 1.55 s
 * lock on the caster. It then queues a DoDamage task 0.75 s later whose base physical damage is
 * set to 0 and whose physical-defence ignore follows IsIgnoreDefByPAB. A target that is not alive
 * gets nothing.
 */
using UnityEngine;

using inch.dramevo;

public class PengBallAtk : SkillScript
{
    public override void Cast(SkillContext context) {
        
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;

        if(target.healthState == HealthStateEnum.HealthState_Alive)
        {
            
            caster.getPerformer().getAnimController().PlayAttack();
            
            pack.PushTask(new PlaySkillSound(caster, 
                                             "Audio/Soldier/Audio_CHR_Devil_Attack", 
                                             0f, 
                                             1f));    
            
            caster.SetRigid(1.55f);
            
            float dmg = 0;
            DamageContext context1 = DamageFactory.DamageContextPool.GetObject();
            context1.srcUnit = caster;
            context1.srcSkillID = info.id.GetValue();
            context1.basePhysicsDmg = dmg;
            context1.target = target;
            context1.ignorePhysicsDef = LittleWhiteLib.IsIgnoreDefByPAB(caster);

            pack.PushTask(new DoDamage(.75f, context1));
            
        }
    }
}
