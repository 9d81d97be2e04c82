/*
 * Lowers both the magic and physical attack ratios by the stored value and shows an attack-down
 * effect under the buff ID. Remove takes the effect off and reverts the attribute changes.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class DyingWeakenBuff : BuffScript
{

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        float delay = 0;
        // The value is negated here, so DyingWeaken stores a positive amount; 0.2 becomes a -0.2
        // change to each ratio.
        float buff_value = - self.GetBuffController().GetParamter<float>(buffStatus.ID, BUFF_VALUE);
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.MagicAtkRatio, buff_value);
        LittleWhiteLib.AttrChange(self, context, AttrEnhanceType.PhysicAtkRatio, buff_value);

        GeneralEffectLib.showAtkDownEffect(self, buffStatus.ID, delay);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.RemoveBuffEfx(context.buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(self, context);
    }

    #region 数值标识
    public const string BUFF_VALUE = "dyingweaken_buff_value";
    #endregion
}
