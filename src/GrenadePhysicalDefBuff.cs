/*
 * Raises the host's physical defense by a flat value stored as a buff parameter under this buff's
 * ID, not by the buff level. Remove undoes the attribute change and then clears the buff's effect.
 */
using inch.dramevo;


//分散手榴弹物防buff
public class GrenadePhysicalDefBuff : BuffScript
{
    public static string KEY_PHYSICAL_DEF_VALUE     = "KEY_PHYSICAL_DEF_VALUE";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        float basePowerSpear = self.GetBuffController().GetParamter<float>(buffStatus.ID, KEY_PHYSICAL_DEF_VALUE);
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.PhysicDefPlus, basePowerSpear);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        LittleWhiteLib.RemoveAttrChange(self, context);
        self.RemoveBuffEfx(buffStatus.ID);
    }
}
