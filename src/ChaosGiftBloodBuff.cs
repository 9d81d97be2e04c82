/// <summary>
/// Heals the unit by the full total of the incoming hit, because calcHealValue returns that total
/// unchanged. The heal is queued with buff ID 0 rather than this buff's ID. Removal does nothing.
/// </summary>
public class ChaosGiftBloodBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        float totalDmg = DamageFactory.SumDamage(context.damageContext);
        float healValue = calcHealValue(context, totalDmg);
        pack.PushTask(new DoHeal(0f, self, self, 0, healValue));
    }

    private float calcHealValue(BuffContext context, float totalDmg)
    {
        return totalDmg;
    }
    public override void Remove( BuffContext context )
    {
    }
}
