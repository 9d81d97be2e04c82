/// <summary>
/// Puts the unit into the stun state each time the buff acts. It also shows a stun animation that
/// sits above the model's idle height and follows the unit. Remove exits the stun state and clears
/// the effect registered under the buff's ID.
/// </summary>
public class DragonStunBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
		CanPlacedUnit self = context.self;
		BuffStatus buffStatus = context.buffStatus;
		self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN,-1);
		
		float delay = 0f;
        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/SheetAni/Frame_Stun");
        
        self.AddBuffEfx(buffStatus.ID,efx);
        Harmonic.PerformHandler performer = new Harmonic.PerformHandler(efx, self.getPerformer().getGameObject());
        performer.Show(delay, self.getPerformer().getGameObject(), new UnityEngine.Vector3(0f,self.ModelIdelHeight + 0.25f, 0f));
        performer.Follow(delay, 3600f);
        performer.Start();
	}
	
	public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
		self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        self.RemoveBuffEfx( context.buffStatus.ID );
    }
}
