/// <summary>
/// When the target's unit type is Wizard, subtracts the passive skill's computed value from extra
/// physical damage; magic damage stays unchanged.
/// </summary>
public class ResistWizard : SkillScript
{
    public override void Cast(SkillContext context)
    {
       if (context.target.unitAttribute.unitsType == inch.dramevo.UnitsType_Enum.UnitsType_Wizard)
            calcSkillValue(ref context);
    }

    private void calcSkillValue(ref SkillContext context)
    {
        float ratio = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, false);
        context.damageItem.extraPhysicsDmg -= ratio;
    }
}
