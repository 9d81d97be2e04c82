/// <summary>
/// Stuns the unit and shows a stun animation, but only if the unit is alive when the buff acts.
/// Remove exits the stun state and clears the effect whatever the health state.
/// </summary>
public class Electricity2TrapBuff : BuffScript
{
	public override void Act(BuffContext context)
	{
		CanPlacedUnit self = context.self;
		BuffStatus buffStatus = context.buffStatus;
		if ( self.healthState == HealthStateEnum.HealthState_Alive )
		{
			self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN,-1);
			
			float delay = 0f;
	        Harmonic.Spawner efx = new Harmonic.Spawner("Efx/SheetAni/Frame_Stun");
	        
	        self.AddBuffEfx(buffStatus.ID,efx);
	        Harmonic.PerformHandler performer = new Harmonic.PerformHandler(efx, self.getPerformer().getGameObject());
	        // The height here comes from the performer, not from the unit's ModelIdelHeight
	        // property. The follow time is 1, not 3600 as in the other stun buffs.
	        performer.Show(delay, self.getPerformer().getGameObject(), new UnityEngine.Vector3(0f,self.getPerformer().getModelIdleHeight() + 0.25f, 0f));
	        performer.Follow(delay, 1f);
	        performer.Start();
		}
	}
	
	public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
		self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        self.RemoveBuffEfx( context.buffStatus.ID );
    }
}
