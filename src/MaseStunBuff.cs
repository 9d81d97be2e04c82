/*
 * Act puts the carrier into the stun state and shows the shared stun effect. Remove exits that
 * state and clears the effect stored under the buff ID.
 */
using inch.dramevo;
using UnityEngine;


using Harmonic;
public class MaseStunBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);
        float delayInSecond = 0f;
        GeneralEffectLib.showStunEffect(self, buffStatus.ID, 0f);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
