/// <summary>
/// On a chance roll during the caster's normal attack, heals the caster by a share of the hit's
/// summed damage and plays a vampire effect. The heal is queued as a DoHeal task with the passive
/// skill item's id as its source.
/// </summary>
public class SuckBlood : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;

        //概率发动吸血
        if (LittleWhiteLib.isHit(10)
            && context.damageItem.srcSkillID == caster.unitAttribute.normalSkillId)  //must be normalAtk
        {
            float finalDamage = DamageFactory.SumDamage(context.damageItem);
            float healValue = calcSkillValue(context, finalDamage);
            pack.PushTask(new DoHeal(0, caster, caster, psvtSkillItem.id, healValue));
            playEffect(caster);
        }
    }

    /// <summary>
    /// caculate this skill value , do your own logic no need to consider the extra enchance
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    private float calcSkillValue(SkillContext context, float finalDamage)
    {
        PsvtSkillItem psvtSkillItem = context.psvSkillItem;
        // Example: a summed damage of 200 with a ratio of 0.1 heals 20.
        float healValue = finalDamage * TelvaTorLib.calcPsvtSkillResult(psvtSkillItem, true);

        return healValue;
    }

    private void playEffect(CanPlacedUnit unit)
    {
        //NOTE:此处实现与boss战略无关，已经走placeUnit和PerformHandler通用接口了
        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/PropertyEquipment/Vampire_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(efx, efx.GetActualObject());

        handler.Show(0, unit.getPerformer().getPosition(), UnityEngine.Vector3.zero);
        handler.Follow(0, 0, unit.getPerformer().getGameObject());
        // Show and Follow start at time 0, and Destroy is scheduled with a time argument of 1, so
        // the effect is short-lived.
        handler.Destroy(1, false);

        TelvaTorLib.startHandler(unit, efx, handler);
    }
}
