/// <summary>
/// Applies the stat change at a fixed level of 1 rather than the buff's level, and reverts it on
/// removal.
/// </summary>
public class CurrentAtkBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
		LittleWhiteLib.AttrChange(self,context,1);
	}
	
	public override void Remove(BuffContext context)
	{
        LittleWhiteLib.RemoveAttrChange(context.self, context);
	}
}
