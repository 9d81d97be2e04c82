/*
 * Shows GeneralEffectLib's attack-down effect and applies this buff's attribute change at its
 * current level. Remove clears the effect under the buff ID and reverts the change using the same
 * context.
 */
using inch.dramevo;
using UnityEngine;


using Harmonic;
public class RaphaelPhyDefDownBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        GeneralEffectLib.showAtkDownEffect(self, buffStatus.ID, 0f);
        // The size of the change comes from this buff's data and CurrLv.
        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.RemoveBuffEfx(buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }
}
