/*
 * Does a basic ranged attack that deals three timed hits to one target. It queues a tracer from
 * the caster's socket to the target and a hit effect, and splits the attack's base damage into
 * three DoDamage tasks at 0.03, 0.33 and 0.53.
 */
using System;
using Harmonic;
using inch.dramevo;
using UnityEngine;
using Object = System.Object;

/// <summary>
/// Skill_ID:Z00018. 陀螺仪普攻
/// </summary>
public class GyrocopteAtk : SkillScript
{
    /// <summary>
    /// An instance field that PlayEffect sets to 0.03 and never resets, so the tracer starts at 0
    /// on the first cast and at 0.03 on later casts by the same instance.
    /// </summary>
    private Single fTime = 0;

    public GyrocopteAtk() { }

    public override void Cast(SkillContext context)
    {
        var caster = context.caster;
        var target = context.target;
        var skillInfo = context.skillInfo;

        caster.SetRigid(1.1f);
        PlayEffect(caster, target);

        var damageContext = DamageFactory.DamageContextPool.GetObject();
        damageContext.srcUnit = caster;
        damageContext.target = target;
        damageContext.srcSkillID = skillInfo.id.GetValue();
        // directDmg is set first, so it is already on the context when GetBaseDmg passes the
        // context to CalcDmg.
        damageContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
        damageContext.basePhysicsDmg = GetBaseDmg(damageContext);
        pack.PushTask(new DoDamage(0.03f, damageContext));

        // Each DoDamage gets its own pooled context, filled by Clone from the first one, which
        // holds the 0.34 base.
        var damageContext1 = DamageFactory.DamageContextPool.GetObject();
        damageContext1.Clone(damageContext);
        pack.PushTask(new DoDamage(0.33f, damageContext1));

        var damageContext2 = DamageFactory.DamageContextPool.GetObject();
        damageContext2.Clone(damageContext);
        pack.PushTask(new DoDamage(0.53f, damageContext2));
    }

    private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        caster.getPerformer().getAnimController().PlayAttack();
        pack.PushTask(new PlaySkillSound(caster, "Audio/Soldier/Audio_CHR_Gyrocopter_Attack", 0.05f, 0.4f));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_BulletHitStone", 0.05f, 0.3f));

        var spawner_3 = new Spawner("Efx/Skill/Gatling_03");
        var performHandler_3 = new PerformHandler(spawner_3, caster.getPerformer().getGameObject());
        performHandler_3.Show(0f, caster.GetSocket("Socket_002"), Vector3.zero);
        performHandler_3.PointAt(0f, target.GetSocket("Socket_001"), Vector3.zero, 0, 5f);
        performHandler_3.Destroy(5f, true);
        pack.PushTask(new HandlerStart(fTime, performHandler_3));

        fTime = 0.03f;
        var spawner_4 = new Spawner("Efx/Skill/Gatling_Hit_Trine");
        var performHandler_4 = new PerformHandler(spawner_4, target.getPerformer().getGameObject());
        performHandler_4.Show(0, target.getPerformer().getGameObject(), Vector3.zero);
        performHandler_4.Destroy(3f, true);
        pack.PushTask(new HandlerStart(fTime, performHandler_4));
    }

    /// <summary>
    /// Each hit takes 0.34 of the full CalcDmg result: with a result of 100, each hit starts at 34,
    /// or 102 over the three hits.
    /// </summary>
    private float GetBaseDmg(DamageContext context)
    {
        return LittleWhiteLib.CalcDmg(context, false, true, 1) * 0.34f;
    }
}
