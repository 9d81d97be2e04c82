/*
 * Act applies this buff's attribute change at its current level. Remove clears any effect under
 * the buff ID and reverts the change through RemoveAttrChange.
 */
using inch.dramevo;
using UnityEngine;


using Harmonic;
public class MaseWeakenBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        LittleWhiteLib.AttrChange(self, context, buffStatus.CurrLv);
        this.playEffect(self);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.RemoveBuffEfx(buffStatus.ID);
        // It gets the same context that Act used, so both calls resolve the same buff.
        LittleWhiteLib.RemoveAttrChange(self, context);
    }

    private void playEffect(CanPlacedUnit unit)
    {
    }
}
