/*
 * Buff side of AllThreaten: Act reads the value stored under BUFF_VALUE for this buff's id,
 * negates it, and applies it to both the physical and the magic attack ratio, so a stored 0.2
 * becomes -0.2 on each. It then shows an attack-down effect with time 0. Remove drops the buff's
 * effect and undoes the attribute changes.
 */
using inch.dramevo;
using UnityEngine;

public class AllThreatenBuff : BuffScript
{
    public AllThreatenBuff()
    {
    }

    public static string BUFF_VALUE = "allthreaten_buff_value";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;

        float _attrChangeTime = 0;

        //--------------------------------- 存入参数表中 Start ---------------------------------
        float _skillDesignVal = -_self.GetBuffController().GetParamter<float>(_buffStatus.ID, BUFF_VALUE);//技能动态获取值
        //--------------------------------- 存入参数表中 End ---------------------------------

        LittleWhiteLib.AttrChange(_self, context, AttrEnhanceType.PhysicAtkRatio, _skillDesignVal);
        LittleWhiteLib.AttrChange(_self, context, AttrEnhanceType.MagicAtkRatio, _skillDesignVal);
        GeneralEffectLib.showAtkDownEffect(_self, _buffStatus.ID, _attrChangeTime);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        _self.RemoveBuffEfx(context.buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
