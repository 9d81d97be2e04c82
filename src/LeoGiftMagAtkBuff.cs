/*
 * Shows the shared attack-up effect under the buff's ID and applies a level-based attribute
 * change. Remove clears that effect by ID and undoes the attribute change.
 */
using inch.dramevo;
using Harmonic;
using UnityEngine;

//礼物魔攻
public class LeoGiftMagAtkBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        GeneralEffectLib.showAtkUpEffect(self, buffStatus.ID, 0.0f);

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
