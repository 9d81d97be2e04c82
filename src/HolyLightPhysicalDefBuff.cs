/*
 * Applies a level-based attribute change and shows a Roy_07 effect above the host. The effect is
 * registered under the buff's ID, so Remove clears both the effect and the attribute change.
 */
using inch.dramevo;
using Harmonic;
using UnityEngine;

//圣光物防
public class HolyLightPhysicalDefBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
        playEffect(self, buffStatus);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.RemoveBuffEfx(buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }

    /// <summary>
    /// Same effect and placement as HolyLightEffectBuff, but keyed by buffStatus.ID rather than by
    /// a string hash.
    /// </summary>
    private void playEffect(CanPlacedUnit self, BuffStatus buffStatus)
    {
        Spawner pe = new Spawner("Efx/Skill/Roy_07");
        self.AddBuffEfx(buffStatus.ID, pe);
        PerformHandler ph = new PerformHandler(pe, self.getPerformer().getGameObject());
        ph.Show(0.0f, self.getPerformer().getGameObject(), new Vector3(0f, self.ModelIdelHeight + 1.8f, 0f));
        ph.Follow(0.0f, 3600f, self.getPerformer().getGameObject());
        // Starts through TelvaTorLib rather than calling ph.Start directly.
        TelvaTorLib.startHandler(self, pe, ph, true);
    }
}
