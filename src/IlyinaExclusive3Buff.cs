/*
 * Stun buff: Act enters US_STUN with -1 and shows the stun effect under the buff status ID, and
 * Remove exits that state and removes the effect by the same ID.
 */
using UnityEngine;
using inch.dramevo;

public class IlyinaExclusive3Buff : BuffScript
{
	public IlyinaExclusive3Buff()
	{
	}

	public override void Act(BuffContext context)
	{
		CanPlacedUnit self = context.self;
		self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);
		
		GeneralEffectLib.showStunEffect(self, context.buffStatus.ID, 0);	
	}

	public override void Remove(BuffContext context)
	{
		CanPlacedUnit self = context.self;		
		self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
		self.RemoveBuffEfx(context.buffStatus.ID);
	}	
}
