/*
 * Applies an attribute change scaled by the buff's current level. Remove undoes the change and
 * clears the effect registered under the buff's ID.
 */
using inch.dramevo;


//高辛烷值产生的魔防
public class HighOctaneMagicDefBuff : BuffScript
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
        LittleWhiteLib.RemoveAttrChange(self, context);

        self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
