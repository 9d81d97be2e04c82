/// <summary>
/// Heals the unit each time the buff acts. CalcHeal computes the amount from the buff's configured
/// data at its current level. The heal is queued with no delay, with the unit as both healer and
/// target. Removal does nothing.
/// </summary>
public class BragoCureBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        inch.dramevo.BuffInfoC bi = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffStatus.ID);
        float hpChange = LittleWhiteLib.CalcHeal(self, bi, true, buffStatus.CurrLv);
		
		pack.PushTask(new DoHeal(0f, self, self, buffStatus.ID, hpChange));
	}
	
	public override void Remove( BuffContext context )
    {
    }
}
