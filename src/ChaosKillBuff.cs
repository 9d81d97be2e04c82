/// <summary>
/// Does nothing while active. When the buff is removed, the unit kills itself through Suicide.
/// </summary>
public class ChaosKillBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
	}
	
	public override void Remove( BuffContext context )
    {
        CanPlacedUnit self = context.self;
        self.Suicide();
    }
}
