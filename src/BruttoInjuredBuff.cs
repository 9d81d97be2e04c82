/// <summary>
/// Adds each incoming hit's total damage to a running sum stored under KEY_INJURED_VALUE for this
/// buff's ID. BruttoGiftHitBuff reads a tenth of that sum and resets it to zero. Removal changes
/// nothing.
/// </summary>
public class BruttoInjuredBuff : BuffScript
{
    public const string KEY_INJURED_VALUE = "KEY_INJURED_VALUE";
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        float oldValue = self.GetBuffController().GetParamter<float>(buffStatus.ID, KEY_INJURED_VALUE);
        float totalDmg = oldValue + DamageFactory.SumDamage(context.damageContext);
        self.GetBuffController().SetParamter(buffStatus.ID, KEY_INJURED_VALUE, totalDmg);
	}
	
	public override void Remove( BuffContext context )
    {
	    CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
    }
}
