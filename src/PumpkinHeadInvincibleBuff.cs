/*
 * Act makes the carrier invincible and attaches an effect at the model's origin that follows it.
 * Remove exits the invincible state and clears the effect by the buff ID. The heal-effect method
 * it calls has an empty body.
 */
using inch.dramevo;
using UnityEngine;


using Harmonic;
public class PumpkinHeadInvincibleBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        // The state entered here is the one Remove exits, so both must name the same state.
        self.getUnitStateCtrl().enterState(UNIT_STATE.US_INVINCIBLE, -1);
        this.playHealEffect(self);
        float delayInSecond = 0f;
        Spawner spawner = new Spawner("Efx/Skill/Jack_Invincible");
        self.AddBuffEfx(buffStatus.ID, spawner);
        PerformHandler handler = new PerformHandler(spawner, self.getPerformer().getGameObject());
        // A zero offset places the effect at the model's pivot, unlike the stun buffs, which lift
        // it above the idle height.
        handler.Show(delayInSecond, self.getPerformer().getGameObject(), new Vector3(0f, 0f, 0f));
        handler.Follow(delayInSecond, 3600f);
        handler.Start();
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.getUnitStateCtrl().exitState(UNIT_STATE.US_INVINCIBLE);
        self.RemoveBuffEfx(context.buffStatus.ID);
    }

    private void playHealEffect(CanPlacedUnit unit)
    {
    }
}
