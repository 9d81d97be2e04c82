/// <summary>
/// Act and Remove only load the unit and buff status into locals, so neither call changes any
/// state.
/// </summary>
public class BruttoTransferBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
	}
	
	public override void Remove( BuffContext context )
    {
	    CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
    }
}
