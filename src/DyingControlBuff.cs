/*
 * Stuns the unit while the buff lasts. Act enters US_STUN with a -1 argument and shows a stun
 * effect under the buff ID. Remove exits that state and removes the effect.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class DyingControlBuff : BuffScript {

    public override void Act(BuffContext context)
    {       
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);

        float delay = 0;
        //播击晕特效
        GeneralEffectLib.showStunEffect(self, buffStatus.ID, delay);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
