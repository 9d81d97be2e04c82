/*
 * Plays a basic melee attack with two impact sounds, then queues one damage hit on the target,
 * computed by BruttoBaseValue and delayed by the time playAttack returns.
 */
using inch.dramevo;
using Harmonic;

public class BruttoAtk : SkillScript
{
    public override void Cast(SkillContext context)
    {
        var Caster = context.caster;
        var Target = context.target;
        SkillInfoC Info = context.skillInfo;

        Caster.getPerformer().getAnimController().PlayAttack();

        float nextTime = playAttack(Caster, Target, Info);

        var DamageContext = DamageFactory.DamageContextPool.GetObject();
        DamageContext.srcUnit = Caster;
        DamageContext.target = Target;
        DamageContext.srcSkillID = Info.id.GetValue();

        BruttoBaseValue.calcDamage(DamageContext);

        pack.PushTask(new DoDamage(nextTime, DamageContext));
    }

    /// <summary>
    /// Queues the clash and stone sounds at 0.39 seconds, holds the caster rigid for 1.5 seconds
    /// and returns a fixed hit delay of 0.5 seconds.
    /// </summary>
    private float playAttack(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info)
    {
        float ret = 0.5f;
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_Clash", 0.39f, 0.8f));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_AxVStone", 0.39f, 1.0f));
        caster.getPerformer().getAnimController().PlayAttack();
        caster.SetRigid(1.5f);
        return ret;
    }
}
