/*
 * Applies this buff's attribute change at its current level. Remove reverts it through
 * RemoveAttrChange with the same context.
 */
using inch.dramevo;
using UnityEngine;


public class PumpkinHeadPhyAtkDownBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        // How much changes is set by this buff's data and CurrLv.
        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        LittleWhiteLib.RemoveAttrChange(self, context);
    }

    private void playHealEffect(CanPlacedUnit unit)
    {
    }
}
