/// <summary>
/// Lowers extra physical damage by the passive skill's computed value when the target is a hero or
/// a boss; other targets are unaffected.
/// </summary>
public class ResistHero: SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit target = context.target;
        if (target.IsHero || target.IsBoss)
            calcSkillValue(ref context);
    }

    private void calcSkillValue(ref SkillContext context)
    {
        float ratio = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, false);
        context.damageItem.extraPhysicsDmg -= ratio;
    }
}
