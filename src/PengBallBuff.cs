/*
 * Applies this buff's attribute change at its current level, and Remove reverts it with the same
 * context.
 */
using inch.dramevo;
using UnityEngine;

public class PengBallBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
    }

    public override void Remove(BuffContext context)
    {
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
