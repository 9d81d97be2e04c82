/*
 * Act stuns the carrier and attaches a thunder effect 0.15 above its idle height that follows it.
 * Remove exits the stun state and clears the effect by the buff ID.
 */
using inch.dramevo;
using UnityEngine;


using Harmonic;
public class TaroxStunBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);
        float delayInSecond = 0f;
        Spawner spawner = new Spawner("Efx/Skill/Thunder_Buff");
        self.AddBuffEfx(buffStatus.ID, spawner);
        PerformHandler handler = new PerformHandler(spawner, self.getPerformer().getGameObject());
        // The offset follows ModelIdelHeight, so the effect sits just above each model's head
        // whatever its size.
        handler.Show(delayInSecond, self.getPerformer().getGameObject(), new Vector3(0f, self.ModelIdelHeight + 0.15f, 0f));
        handler.Follow(delayInSecond, 3600f);
        handler.Start();
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
