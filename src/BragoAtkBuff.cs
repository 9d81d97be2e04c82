/// <summary>
/// When the buff acts, raises stats at the buff's level and shows an attack-up effect under the
/// buff's ID. On removal, clears that effect by ID and reverts the stat change.
/// </summary>
public class BragoAtkBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

		LittleWhiteLib.AttrChange(self,context,buffStatus.CurrLv);
		GeneralEffectLib.showAtkUpEffect(self,buffStatus.ID);
	}
	
	public override void Remove(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

		self.RemoveBuffEfx(buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
	}
}
