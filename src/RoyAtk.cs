/*
 * Melee strike that plays the attack animation, schedules swing sounds and hit effects, and then
 * queues damage. The damage is timed to the blood splash. playAttack returns the time that Cast
 * uses as the DoDamage delay. RoyBaseValue fills the pooled damage context at level 1.
 */
using UnityEngine;
using Harmonic;

public class RoyAtk : SkillScript
{
    public RoyAtk()
    {
    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        inch.dramevo.SkillInfoC info = context.skillInfo;
        caster.getPerformer().getAnimController().PlayAttack();
        // The returned 0.42 s matches the blood-splash start, so the damage lands with the visual.
        float fTime = playAttack(caster, target, info);

        // The context comes from a shared pool rather than being constructed new.
        DamageContext damageContext = DamageFactory.DamageContextPool.GetObject();
        damageContext.srcUnit = caster;
        damageContext.target = target;
        damageContext.srcSkillID = info.id.GetValue();
        RoyBaseValue.calcDamage(damageContext);
        pack.PushTask(new DoDamage(fTime, damageContext));
    }

    /** 表现 **/
    private float playAttack(CanPlacedUnit caster, CanPlacedUnit target, inch.dramevo.SkillInfoC info)
    {
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_Clash", 0.39f, 0.8f));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_AxVStone", 0.39f, 1f));
        // The caster is held rigid for 1.1 s, well past the 0.42 s hit.
        caster.SetRigid(1.1f);

        Spawner spawner;
        PerformHandler handler;
        
        float fTime = 0.31f;
        int duration = caster.getPerformer().getAnimController().PlayAttack();
        // The extra Roy_41 flash is spawned only when PlayAttack returns 0. It follows Socket_002
        // for 0.12 s and is then destroyed.
        if (duration == 0)
        {
            spawner = new Spawner("Efx/Skill/Roy_41");
            handler = new PerformHandler(spawner, 
                caster.getPerformer().getGameObject());
            handler.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
            handler.Follow(0, 0.12f, caster.GetSocket("Socket_002"));
            handler.Destroy(0.12f, false);
            pack.PushTask(new HandlerStart(fTime, handler));
        }

        fTime = 0.42f;
        spawner = new Spawner("Efx/SheetAni/Frame_BloodSplash_01");
        handler = new PerformHandler(spawner,
           target.getPerformer().getGameObject());
        handler.Show(0, target.GetSocket("Socket_001"), Vector3.zero);
        pack.PushTask(new HandlerStart(fTime, handler));

        return fTime;
    }
}

/// <summary>
/// 【普】
/// </summary>
class RoyBaseValue
{
    public RoyBaseValue()
    {
    }

    public static void calcDamage(DamageContext context)
    {
        // Whether defence is ignored comes from the source unit. The base damage is then computed
        // with level 1, the same arguments RoketAtk uses.
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, 
            1);
    }
}
