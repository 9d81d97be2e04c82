/*
 * Stuns the host and shows the shared stun effect, but only if the host is alive when Act runs.
 */
using inch.dramevo;
using Harmonic;
using UnityEngine;

//高辛烷值眩晕buff
public class HighOctaneStunBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        if (self.healthState == HealthStateEnum.HealthState_Alive)
        {
            self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);

            GeneralEffectLib.showStunEffect(self, buffStatus.ID, 0.0f);
        }
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        // Exits the stun state unconditionally, even when Act skipped entering it for a host that
        // was not alive.
        self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
