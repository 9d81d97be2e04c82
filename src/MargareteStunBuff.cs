/*
 * Stuns the unit carrying this buff and shows a looping effect above it. Act enters the stun state
 * and registers the effect under the buff ID. Remove exits the same state and removes the effect
 * by that ID, so both calls must see the same buff ID.
 */
using inch.dramevo;
using UnityEngine;


using Harmonic;
public class MargareteStunBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);
        float num = 0f;
        Spawner spawner = new Spawner(string.Concat("Efx/Skill/", "Margarete_Imprisonment"));
        self.AddBuffEfx(buffStatus.ID, spawner);
        PerformHandler handler = new PerformHandler(spawner, self.getPerformer().getGameObject());
        // The offset is taken from the model's idle height plus 0.25, so taller models get the
        // effect placed higher.
        handler.Show(num, self.getPerformer().getGameObject(), new Vector3(0f, self.ModelIdelHeight + 0.25f, 0f));
        handler.Follow(num, 3600f);
        handler.Start();
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
