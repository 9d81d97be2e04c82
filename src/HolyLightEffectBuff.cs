/*
 * Shows a Roy_07 effect 1.8 above the host's idle model height that follows the host for a span of
 * 3600.
 */
using inch.dramevo;
using Harmonic;
using UnityEngine;

//圣光特效
public class HolyLightEffectBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        
        Spawner pe = new Spawner("Efx/Skill/Roy_07");
        // Keyed by a hash of a fixed string instead of the buff ID, so Remove must use the same
        // string to clear it.
        self.AddBuffEfx((ushort)"Roy_Def".GetHashCode(), pe);
        PerformHandler ph = new PerformHandler(pe, self.getPerformer().getGameObject());
        ph.Show(0.0f, self.getPerformer().getGameObject(), new Vector3(0f, self.ModelIdelHeight + 1.8f, 0f));
        ph.Follow(0.0f, 3600f, self.getPerformer().getGameObject());
        ph.Start();
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.RemoveBuffEfx((ushort)"Roy_Def".GetHashCode());
    }
}
