/// <summary>
/// When the unit is hit, queues an immediate task that forces the unit to target the attacker of
/// that hit.
/// </summary>
public class ElectricWallAtkBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        CanPlacedUnit target = context.damageContext.srcUnit;

        float delayTime = 0;
        pack.PushTask(new SetForceTarget(delayTime, self, target));
	}
	
	public override void Remove(BuffContext context)
    {
    }
}
