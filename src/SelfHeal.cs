/// <summary>
/// Sets up a heal buff on the caster. It looks up the first buff linked to the skill, computes the
/// heal amount from the passive skill item, and stores it on the caster's buff controller under
/// SelfHealBuff.KEY_HEAL_VALUE for that buff id. It then queues an AddBuff at level 1. If no buff
/// is linked, the cast does nothing.
/// </summary>
public class SelfHeal : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        inch.dramevo.SkillInfoC skillInfo = psvtSkillItem.info;
        inch.dramevo.BuffInfoC buffInfoHeal = TelvaTorLib.getBuffBySkill(skillInfo, 0);

        if (buffInfoHeal == null)
            return;

        float healValue = calcSkillValue(context);

        //set param to addBuff prop
        caster.GetBuffController().SetParamter(buffInfoHeal.id.GetValue(), SelfHealBuff.KEY_HEAL_VALUE, healValue);

        pack.PushTask(new AddBuff(0, caster, caster, buffInfoHeal, 1));
    }

    /// <summary>
    /// calc value here
    /// </summary>
    /// <returns></returns>
    private float calcSkillValue(SkillContext context)
    {
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        float value = TelvaTorLib.calcPsvtSkillResult(psvtSkillItem, false);

        return value;
    }
}
