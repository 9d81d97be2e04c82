/*
 * Buff side of AllUpgradeAtk: Act reads the value stored for this buff's id and adds it, with its
 * sign unchanged, to both the physical and the magic attack ratio, then shows an attack-up effect.
 * Remove drops the effect and undoes the attribute changes.
 */
using inch.dramevo;
using UnityEngine;

public class AllUpgradeAtkBuff : BuffScript
{
    public AllUpgradeAtkBuff()
    {
    }

    /// <summary>
    /// This must match the key AllUpgradeAtk.Cast writes under, or Act finds no stored value.
    /// </summary>
    public const string BUFF_VALUE = "allupgradeatk_buff_value";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;

        //--------------------------------- 存入参数表中 Start ---------------------------------
        float _skillDesignVal = _self.GetBuffController().GetParamter<float>(_buffStatus.ID, BUFF_VALUE);//技能动态获取值
        //--------------------------------- 存入参数表中 End ---------------------------------
        LittleWhiteLib.AttrChange(_self, context, AttrEnhanceType.PhysicAtkRatio, _skillDesignVal);//物理攻击力增加X%
        LittleWhiteLib.AttrChange(_self, context, AttrEnhanceType.MagicAtkRatio, _skillDesignVal);//术士攻击力增加X%

        GeneralEffectLib.showAtkUpEffect(_self, _buffStatus.ID);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        _self.RemoveBuffEfx(context.buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
