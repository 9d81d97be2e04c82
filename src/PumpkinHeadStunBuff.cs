/*
 * Act enters the stun state and shows the shared stun effect. Remove exits that state and clears
 * the effect by the buff ID that Act passed to showStunEffect.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class PumpkinHeadStunBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);
        GeneralEffectLib.showStunEffect(self, buffStatus.ID, 0f);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        // The state exited here must match the one entered in Act, or the unit stays stunned.
        self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);
        self.RemoveBuffEfx(context.buffStatus.ID);
    }

    /// <summary>
    /// Builds a spawner from Jack_Invincible under the buff ID, placed at the model's origin and
    /// following the unit. Act and Remove in this class do not call it.
    /// </summary>
    private void playEffect(CanPlacedUnit self, BuffStatus buffStatus)
    {
        float delayInSecond = 0f;
        Spawner spawner = new Spawner("Efx/Skill/Jack_Invincible");
        self.AddBuffEfx(buffStatus.ID, spawner);
        PerformHandler handler = new PerformHandler(spawner, self.getPerformer().getGameObject());
        handler.Show(delayInSecond, self.getPerformer().getGameObject(), new Vector3(0f, 0f, 0f));
        handler.Follow(delayInSecond, 3600f);
        handler.Start();
    }
}
