/// <summary>
/// Applies the passive skill's computed value as a flat cut to extra physical damage when the
/// target's defence type is 7, matching on defence type instead of unit type.
/// </summary>
public class ResistTower : SkillScript
{
    public override void Cast(SkillContext context)
    {
        //UnitsType和unitAttribute的DefenceType是一对多的关系
        if (context.target.unitAttribute.DefenceType == 7)
            calcSkillValue(ref context);
    }

    private void calcSkillValue(ref SkillContext context)
    {
        float ratio = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, false);
        context.damageItem.extraPhysicsDmg -= ratio;
    }
}
