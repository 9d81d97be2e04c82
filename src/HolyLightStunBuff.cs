/*
 * Puts the host into the stun state and shows the shared stun effect under the buff's ID. Remove
 * exits the state and clears that effect.
 */
using inch.dramevo;
using Harmonic;
using UnityEngine;

//圣光眩晕
public class HolyLightStunBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);
        float time = 0.0f;

        GeneralEffectLib.showStunEffect(self, buffStatus.ID, 0.0f);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;

        self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
