/*
 * Keeps the host stunned while the buff lasts. Act enters the stun state and attaches a
 * frame-animation stun marker; Remove exits the state and removes the marker.
 */
using inch.dramevo;
using Harmonic;
using UnityEngine;

//伊莉雅BUFF---眩晕
public class IlyinaStunBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);

        float startTime = 0.0f;

        Spawner item_stun = new Spawner("Efx/SheetAni/Frame_Stun");
        // Registered under the buff ID so that Remove can find it through context.buffStatus.ID.
        self.AddBuffEfx(buffStatus.ID, item_stun);
        PerformHandler ph_stun = new PerformHandler(item_stun, self.getPerformer().getGameObject());
        // Placed 0.25 above the model's idle height; Follow keeps it attached for a span of 3600.
        ph_stun.Show(startTime, self.getPerformer().getGameObject(), new UnityEngine.Vector3(0f, self.ModelIdelHeight + 0.25f, 0f));
        ph_stun.Follow(startTime, 3600f);
        ph_stun.Start();
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
