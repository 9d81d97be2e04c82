/*
 * Raises the host's physical and magic attack by flat amounts stored as buff parameters under this
 * buff's ID. On removal it clears the buff's effect and undoes the attribute change.
 */
using inch.dramevo;

//分散手榴弹
public class GrenadeDisturbBuff : BuffScript
{
    public static string KEY_PHYSICAL_ATK_VALUE = "KEY_PHYSICAL_DEF_VALUE";
    public static string KEY_MAGIC_ATK_VALUE = "KEY_MAGIC_DEF_VALUE";

    public override void Act (BuffContext context)
    {
        CanPlacedUnit self = context.self;
        CanPlacedUnit caster = context.damageContext.srcUnit;
        BuffStatus buffStatus = context.buffStatus;
        float initDmg = context.damageContext.basePhysicsDmg;
        float basePhysicSpear = 0;

        // Both values are looked up by this buff's ID, so each applied instance reads its own
        // parameters.
        float physicalAtkValue = self.GetBuffController().GetParamter<float>(buffStatus.ID, KEY_PHYSICAL_ATK_VALUE);
        float magicAtkValue    = self.GetBuffController().GetParamter<float>(buffStatus.ID, KEY_MAGIC_ATK_VALUE);

        // Two separate AttrChange calls, one per attribute type, each with the flat value read
        // above.
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.PhysicAtkPlus, physicalAtkValue);
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.MagicAtkPlus, magicAtkValue);
    }

    public override void Remove (BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        self.RemoveBuffEfx(buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }
}
