/*
 * Does a basic arrow attack on one target: playAttack queues the draw, flight, trail, impact and
 * sound effects and returns the arrival time. That time is then used as the delay of the single
 * DoDamage. IlyinaBaseValue fills the damage fields in the pooled context before the damage is
 * queued.
 */
using System;
using inch.dramevo;
using Harmonic;
using UnityEngine;
using Object = System.Object;

/// <summary>
/// Skill_ID:Z00008. 伊利娜普攻
/// </summary>
public class IlyinaAtk : SkillScript
{
    public IlyinaAtk() { }

    #region Interface

    public override void Cast(SkillContext context)
    {
        var caster = context.caster;
        var target = context.target;
        var skillInfo = context.skillInfo;

        // The damage delay comes from the effect timeline, so a farther target is hit later.
        var releaseTime = playAttack(caster, target);

        var damageContext = DamageFactory.DamageContextPool.GetObject();
        damageContext.srcUnit = caster;
        damageContext.target = target;
        damageContext.srcSkillID = skillInfo.id.GetValue();

        IlyinaBaseValue.calcDamage(ref damageContext);

        pack.PushTask(new DoDamage(releaseTime, damageContext));
    }

    #endregion

    #region playAttack

    /// <summary>
    /// Returns the delay until the arrow lands: 0.1 start, plus 0.7 held in the hand, plus the
    /// flight time (centre distance / 18). At a distance of 9 the flight takes 0.5, so damage comes
    /// at 1.3.
    /// </summary>
    private float playAttack(CanPlacedUnit caster, CanPlacedUnit target)
    {
        //播放动画
        caster.getPerformer().getAnimController().PlayAttack();
        caster.SetRigid(1.38f);

        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Ilyina_Attack", 0.36f, 0.6f));

        var distance = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
        // Uses the centre-to-centre distance, with no unit volumes taken off.
        var travelTime = distance / 18f;

        var Anim1 = 0.7f;
        var Damtime = 0.1f;

        var spawner_1 = new Spawner("Efx/Skill/Arrow");
        var performHandler_1 = new PerformHandler(spawner_1, caster.getPerformer().getGameObject());
        performHandler_1.Show(0f, caster.GetSocket("RightHand"), Vector3.zero);
        performHandler_1.Follow(0f, Anim1, caster.GetSocket("RightHand"));
        performHandler_1.PointAt(0f, caster.GetSocket("RightHand"), new Vector3(-1f, -0.2f, -0.2f)
                                 , 0f, Anim1);
        // The flight starts only after the 0.7 hold, along a Hermite curve whose shaping arguments
        // grow with the distance.
        performHandler_1.HermiteCurve(Anim1, travelTime, target.GetSocket("Socket_001"), Vector3.zero
                                      , distance * 0.4f, 0.6f
                                      , distance * 0.8f, -0.45f, true);
        performHandler_1.Destroy(Anim1 + travelTime, false);
        pack.PushTask(new HandlerStart(Damtime, performHandler_1));

        // The trail is queued at 0.8, when the hold ends, so it starts its own curve at 0 in its
        // timeline and moves in step with the arrow's flight.
        Damtime += Anim1;

        var spawner_2 = new Spawner("Efx/Skill/Arrow_Trail");
         var performHandler_2 = new PerformHandler(spawner_2, caster.getPerformer().getGameObject());
        performHandler_2.Show(0f, caster.GetSocket("RightHand"), Vector3.zero);
        performHandler_2.HermiteCurve(0f, travelTime, target.GetSocket("Socket_001"), Vector3.zero
                                      , distance * 0.4f, 0.6f
                                      , distance * 0.8f, -0.45f, false);
        performHandler_2.Destroy(travelTime + 0.5f, false);
        pack.PushTask(new HandlerStart(Damtime, performHandler_2));

        // Damtime now marks the landing, where the blood splash is shown.
        Damtime += travelTime;

        var spawner_3 = new Spawner("Efx/SheetAni/Frame_BloodSplash_01");
        var performHandler_3 = new PerformHandler(spawner_3, target.getPerformer().getGameObject());
        performHandler_3.Show(0f, target.GetSocket("Socket_001"), Vector3.zero); 
        pack.PushTask(new HandlerStart(Damtime, performHandler_3));

        // The hit sound starts 0.08 before the landing.
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_ArrowHitStone", Damtime - 0.08f, 0.65f));

        // Uses the same 0.7 as the hold in the hand.
        pack.MarkAsUnstoppable(0.7f);

        return Damtime;
    }

    #endregion playAttack
}

#region IlyinaAtk baseValue;

/// <summary>
/// Holds the damage rule for the attack, kept apart from the effect code.
/// </summary>
internal class IlyinaBaseValue
{
    public IlyinaBaseValue() { }

    public static void calcDamage(ref DamageContext context)
    {
        // Set before CalcDmg, so the value is already on the context it receives.
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
    }
}

#endregion IlyinaAtk baseValue;
