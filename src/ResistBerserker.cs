/// <summary>
/// 种类为Berserker的singleUnit受到的攻击减少。
/// </summary>
public class ResistBerserker: SkillScript
{
    public override void Cast(SkillContext context)
    {
         if (context.target.unitAttribute.unitsType == inch.dramevo.UnitsType_Enum.UnitsType_Berserker)
            calcSkillValue(ref context);
    }

    private void calcSkillValue(ref SkillContext context)
    {
        float ratio = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, false);
        // The computed value is subtracted directly as flat damage, not multiplied by the hit, and
        // only from the physical part; magic damage is untouched.
        context.damageItem.extraPhysicsDmg -= ratio;
    }
}
