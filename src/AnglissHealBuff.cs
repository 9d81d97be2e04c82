/// <summary>
/// Heals the unit each time the buff acts. CalcHeal computes the amount from the buff's configured
/// data at its current level. The heal is queued with no delay, with the unit as both source and
/// target. Removal does nothing.
/// </summary>
public class AnglissHealBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus status = context.buffStatus;
		
		AnglissHealEffect(status.Caster,self,status);
		
        inch.dramevo.BuffInfoC bi = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(status.ID);
        float hpChange = LittleWhiteLib.CalcHeal(self, bi, true, status.CurrLv);
		
		pack.PushTask(new DoHeal(0f, self, self, status.ID, hpChange));
	}
	
	public override void Remove( BuffContext context )
    {
    }
	
    private void AnglissHealEffect(CanPlacedUnit Caster,CanPlacedUnit self,BuffStatus buffStatus)
	{
		
	}
}
