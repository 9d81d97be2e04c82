/// <summary>
/// On a chance roll, cuts the incoming physical and magic damage by a ratio from the passive skill
/// and plays a defence effect on the caster. The cut is written as a negative adjustment to the
/// extra damage fields of the shared damage context.
/// </summary>
public class ReduceDamageByValue : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.damageItem.srcUnit;
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;

        // isHit(5) gates the whole effect; on a miss there is no reduction and no effect.
        if (LittleWhiteLib.isHit(5))
        {
            calcSkillValue(context);
            playEffect(caster);
        }
    }

    private void playEffect(CanPlacedUnit unit)
    {
        //NOTE:此处实现与boss战略无关，已经走placeUnit和PerformHandler通用接口了
        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/PropertyEquipment/Defense_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(efx, efx.GetActualObject());

        handler.Show(0, unit.getPerformer().getPosition(), UnityEngine.Vector3.zero);
        handler.Follow(0, 1, unit.getPerformer().getGameObject());
        handler.Destroy(1, false);

        TelvaTorLib.startHandler(unit, efx, handler);
    }

    /// <summary>
    /// 受到的伤害减少，在skillInfo表设效果。固定属性值，不需要在initSkill里初始化。
    /// </summary>
    private void calcSkillValue(SkillContext context)
    {      
        DamageContext dmg = context.damageItem;
        float skillRatio = TelvaTorLib.calcPsvtSkillResult(context.psvSkillItem, true);

        // Example: base 80 plus extra 20 physical with a ratio of 0.25 gives 25 to subtract,
        // leaving extra at -5 and the physical total at 75.
        float reducedPhysicsDmg = (dmg.basePhysicsDmg + dmg.extraPhysicsDmg) * skillRatio;
        float reducedMagicDmg = (dmg.baseMagicDmg + dmg.extraMagicDmg) * skillRatio;

        //reduce target's dmg
        dmg.extraPhysicsDmg -= reducedPhysicsDmg;
        dmg.extraMagicDmg -= reducedMagicDmg;
    }
}
