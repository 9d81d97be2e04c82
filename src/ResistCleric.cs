/// <summary>
/// 种类为Cleric的singleUnit受到的攻击减少。
/// </summary>
public class ResistCleric : SkillScript
{
    public override void Cast(SkillContext context)
    {
        if (context.target.unitAttribute.unitsType == inch.dramevo.UnitsType_Enum.UnitsType_Cleric)
            calcSkillValue(ref context);
    }

    private void calcSkillValue(ref SkillContext context)
    {
        float ratio = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, false);
        // Only Cleric targets reach here; the passive skill's value is taken straight off extra
        // physical damage, without scaling by the hit's size.
        context.damageItem.extraPhysicsDmg -= ratio;
    }
}
