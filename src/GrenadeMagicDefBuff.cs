/*
 * Raises the host's magic defense by a flat value stored as a buff parameter under this buff's ID,
 * not by the buff level. Remove undoes the attribute change and then clears the buff's effect.
 */
using inch.dramevo;


//分散手榴弹魔防buff
public class GrenadeMagicDefBuff : BuffScript
{
    public static string KEY_MAGIC_DEF_VALUE     = "KEY_MAGIC_DEF_VALUE";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        float basePowerSpear = self.GetBuffController().GetParamter<float>(buffStatus.ID, KEY_MAGIC_DEF_VALUE);
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.MagicDefPlus, basePowerSpear);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        LittleWhiteLib.RemoveAttrChange(self, context);
        self.RemoveBuffEfx(buffStatus.ID);
    }
}
