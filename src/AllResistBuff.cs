/*
 * Buff side of AllResist: Act reads the value stored for this buff's id under BUFF_VALUE and
 * applies it as a change to both the physical and the magic defence ratio, then shows a defence-up
 * effect. Remove drops the buff's effect and undoes the attribute changes.
 */
using inch.dramevo;
using UnityEngine;

public class AllResistBuff : BuffScript
{
    public AllResistBuff()
    {
    }

    /// <summary>
    /// AllResist.Cast writes under this key, and both must use the same key and buff id for Act to
    /// find the value.
    /// </summary>
    public static string BUFF_VALUE = "allresist_buff_value";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;

        float _attrChangeTime = 0;

        //--------------------------------- 存入参数表中 Start ---------------------------------
        float _skillDesignVal = _self.GetBuffController().GetParamter<float>(_buffStatus.ID, BUFF_VALUE);//技能动态获取值
        //--------------------------------- 存入参数表中 End ---------------------------------
        LittleWhiteLib.AttrChange(_self, context, AttrEnhanceType.PhysicDefRatio, _skillDesignVal);
        LittleWhiteLib.AttrChange(_self, context, AttrEnhanceType.MagicDefRatio, _skillDesignVal);
        GeneralEffectLib.showDefUpEffect(_self, _buffStatus.ID, _attrChangeTime);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        _self.RemoveBuffEfx(context.buffStatus.ID);
        LittleWhiteLib.RemoveAttrChange(context.self, context);
    }
}
