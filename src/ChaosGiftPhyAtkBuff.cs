/// <summary>
/// Applies the stat change at a fixed level of 1 each time the buff acts. Removal does nothing.
/// </summary>
public class ChaosGiftPhyAtkBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
		LittleWhiteLib.AttrChange(self,context,1);
	}
	
	public override void Remove( BuffContext context )
    {
    }
}
