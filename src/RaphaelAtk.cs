/*
 * Plays a ranged basic attack in which a projectile effect flies from caster to target and damage
 * lands when the hit effect starts. Cast takes that time from playAttack, fills a pooled
 * DamageContext through RaphaelBaseValue, and queues DoDamage with it as the delay.
 */
using inch.dramevo;
using UnityEngine;

public class RaphaelAtk : SkillScript
{
    public RaphaelAtk()
    {
    }

    #region override methods

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;
        // The returned delay is when the hit effect starts, so the damage lines up with it.
        float delay = playAttack(caster, target, info);

        DamageContext damageContext = DamageFactory.DamageContextPool.GetObject();
        damageContext.srcUnit = caster;
        damageContext.target = target;
        damageContext.srcSkillID = info.id.GetValue();

        RaphaelBaseValue.calcDamage(damageContext);
        pack.PushTask(new DoDamage(delay, damageContext));
    }

    #endregion

    #region internal
    #region Play Files

    private float playAttack(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info)
    {
        float Time = 0;
        caster.getPerformer().getAnimController().PlayAttack();
        caster.SetRigid(1.34f);
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_LightBall_FLY", 0.36f, 0.8f));
        #region 攻击特效
        float distance = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
        // Flight time is distance / 20. Units 40 apart fly for 2, so the hit effect and damage
        // come at 0.82 + 2 = 2.82.
        distance = distance / 20;

        Time = 0.82f;
        Harmonic.Spawner Spawner = new Harmonic.Spawner("Efx/Skill/Raphael_Attack");
        Harmonic.PerformHandler PerHandler = new Harmonic.PerformHandler(Spawner, caster.getPerformer().getGameObject());
        PerHandler.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
        PerHandler.LinearChasing(0, distance, target.getPerformer().getGameObject(), Vector3.zero, true);
        // At arrival a named child of the projectile is hidden and its particles halted. The
        // object is destroyed 3 later.
        PerHandler.SetEnable(distance, GameHelper.FindGameObjectRecursive(Spawner.GetActualObject(), "Myrddin_01_I"), false);
        PerHandler.HaltPs(distance);
        PerHandler.Destroy(distance + 3, false);
        pack.PushTask(new HandlerStart(Time, PerHandler));
        Time += distance;
        Spawner = new Harmonic.Spawner("Efx/Skill/Raphael_Hit");
        PerHandler = new Harmonic.PerformHandler(Spawner, caster.getPerformer().getGameObject());
        PerHandler.Show(0, target.getPerformer().getGameObject(), Vector3.zero);
        PerHandler.Destroy(3, false);
        pack.PushTask(new HandlerStart(Time, PerHandler));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_SmallLightBall", Time, 0.8f));
        #endregion
        return Time;
    }

    #endregion
    #endregion
}

class RaphaelBaseValue
{
    public RaphaelBaseValue()
    {
    }

    public static void calcDamage(DamageContext context)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
    }
}
