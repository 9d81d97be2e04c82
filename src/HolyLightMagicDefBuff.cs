/*
 * Applies an attribute change scaled by the buff's current level. Remove clears the effect
 * registered under the buff's ID and undoes the change.
 */
using inch.dramevo;

//圣光魔防
public class HolyLightMagicDefBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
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
