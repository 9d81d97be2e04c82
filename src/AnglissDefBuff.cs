/// <summary>
/// Applies a stat change at the buff's current level when the buff acts, and undoes it with the
/// matching removal call when the buff ends.
/// </summary>
public class AnglissDefBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

		LittleWhiteLib.AttrChange(self,context,buffStatus.CurrLv);
	}
	
	public override void Remove(BuffContext context)
	{
        LittleWhiteLib.RemoveAttrChange(context.self, context);
	}
}
