/// <summary>
/// Queues the skill's first linked buff on the caster and stores the attack bonus ratio for the
/// second linked buff ahead of time, keyed by that buff's id on the caster's buff controller. If
/// either buff is missing, nothing happens. UnitPowerUpBuff reads the ratio from its caster's
/// controller, which is why the value is stored here on the caster.
/// </summary>
public class UnitPowerUp : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        inch.dramevo.SkillInfoC skillInfo = psvtSkillItem.info;
        inch.dramevo.BuffInfoC buffInfoId1 = TelvaTorLib.getBuffBySkill(skillInfo, 0);//addBuff
        inch.dramevo.BuffInfoC buffInfoId2 = TelvaTorLib.getBuffBySkill(skillInfo, 1);//effectBuff
        
        if (buffInfoId1 == null || buffInfoId2 == null)
            return;

        float bonusRatio = calcSkillValue(context);

        caster.GetBuffController().SetParamter(buffInfoId2.id.GetValue(), UnitPowerUpBuff.BUFF_VALUE, bonusRatio);

        pack.PushTask(new AddBuff(0, caster, caster, buffInfoId1,1));
    }

    /// <summary>
    /// calc buffvalue here
    /// </summary>
    /// <returns></returns>                            
    private float calcSkillValue(SkillContext context)
    {
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        float AtkEnhanceRatio = TelvaTorLib.calcPsvtSkillResult(psvtSkillItem, true);

        return AtkEnhanceRatio;
    }
}
