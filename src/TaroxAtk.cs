/*
 * Fires a chasing lightning projectile at a living target and queues the damage for when it
 * arrives. playEffect schedules the flight and hit effects and returns the arrival time, which
 * Cast uses as the DoDamage delay.
 */
using inch.dramevo;
using UnityEngine;

public class TaroxAtk : SkillScript
{
    public TaroxAtk()
    {
    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;
        if (target.healthState == HealthStateEnum.HealthState_Alive)
        {
            pack.MarkAsUnstoppable(0.7f);
            // Damage is computed now but applied at o, the arrival time returned by playEffect.
            float o = playEffect(caster, target, info);
            DamageContext context2 = DamageFactory.DamageContextPool.GetObject();
            context2.srcUnit = caster;
            context2.target = target;
            context2.srcSkillID = info.id.GetValue();
            TaroxBaseValue.calcDamage(context2);
            pack.PushTask(new DoDamage(o, context2));
        }
    }

    private float playEffect(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info)
    {
        caster.getPerformer().getAnimController().PlayAttack();
        caster.SetRigid(2f);

        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_LightningBall_FLY", 0.36f, 0.8f));

        float t = 0f;
        float num1 = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
        // Flight time grows by 1 s per 20 units of distance, and num2 ends at 0.8 s, the launch
        // time. For example, 40 units give a 2 s flight, a hit at 2.8 s, and a 2/30 ≈ 0.07 s delay
        // inside the hit effect.
        num1 /= 20f;
        float num2 = 0.3f;
        float num3 = num1 / 30f;
        num2 += 0.5f;

        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Thunder_Fly");
        Harmonic.PerformHandler ax = new Harmonic.PerformHandler(sp, caster.getPerformer().getGameObject());
        ax.Show(0f, caster.GetSocket("Socket_002"), Vector3.zero);
        ax.LinearChasing(0f, num1 / 1f, target.getPerformer().getGameObject(), Vector3.zero);
        ax.SetEnable(num1, GameHelper.FindGameObjectRecursive(sp.GetActualObject(), "Myrddin_01_I"), false);
        ax.HaltPs(num1);
        ax.Destroy(num1, false);

        pack.PushTask(new HandlerStart(num2, ax));

        // num2 becomes the arrival time, which is used for the hit effect, its sound and, through
        // the return value, the damage.
        num2 += num1;

        sp = new Harmonic.Spawner("Efx/Skill/Thunder_Hit");
        ax = new Harmonic.PerformHandler(sp, target.getPerformer().getGameObject());
        ax.Show(num3, target.GetSocket("Socket_001"), Vector3.zero);
        ax.PointAt(num3, caster.GetSocket("Socket_002"), Vector3.zero);
        ax.Destroy(2.5f, false);

        pack.PushTask(new HandlerStart(num2, ax));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_SmallLightningBall", num2, 0.8f));

        return num2;
    }
}
