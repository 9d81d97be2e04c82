/// <summary>
/// 符文特性的buff效果
/// </summary>
public class UnitPowerUpBuff : BuffScript
{
    public const string BUFF_VALUE = "KEY_VALUE";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        CanPlacedUnit caster = context.buffStatus.Caster;
        BuffStatus buffStatus = context.buffStatus;

        // The ratio is read from the buff caster's controller, not the buffed unit's, so it must
        // have been stored there under this buff id before Act runs.
        float bonusRatio = caster.GetBuffController().GetParamter<float>(buffStatus.ID, BUFF_VALUE);

        // The same ratio raises both physical and magic attack ratios.
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.PhysicAtkRatio, bonusRatio);
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.MagicAtkRatio, bonusRatio);

        GeneralEffectLib.showAtkUpEffect(self, buffStatus.ID);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
		self.RemoveBuffEfx(context.buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }
}
