/// <summary>
/// Works the same way as BruttoMagDefBuff. It shows a defence-up effect under the buff's ID and
/// applies the stat change at the buff's level. Removal clears the effect and reverts the change.
/// </summary>
public class BruttoPhyDefBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

		GeneralEffectLib.showDefUpEffect(self,buffStatus.ID);
		LittleWhiteLib.AttrChange(self,context,buffStatus.CurrLv);
	}
	
	public override void Remove(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

		self.RemoveBuffEfx(buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
	}
}
