/// <summary>
/// Each time the buff acts, shows a heal effect and heals the unit by the amount stored as a
/// per-buff parameter under KEY_HEAL_VALUE. Removal clears the effect registered under the buff's
/// ID.
/// </summary>
public class BruttoGiftHealBuff : BuffScript
{
	public const string KEY_HEAL_VALUE = "KEY_HEAL_VALUE";
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

		GeneralEffectLib.showHealEffect(self);
        float ft = self.GetBuffController().GetParamter<float>(buffStatus.ID, KEY_HEAL_VALUE);
		
		pack.PushTask(new DoHeal(0f,self, self,buffStatus.ID,ft));
	}
	
	public override void Remove(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
		
		self.RemoveBuffEfx(buffStatus.ID);
	}
}
