/*
 * Act applies LittleWhiteLib's attribute change at the buff's current level and shows an
 * attack-down effect. Remove undoes the attribute change and then drops the buff's effect, in that
 * order.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;


public class TrackTrapPhyBuff : BuffScript
{
    public TrackTrapPhyBuff()
    {

    }


    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;

        LittleWhiteLib.AttrChange(_self, context, _buffStatus.CurrLv);
        GeneralEffectLib.showAtkDownEffect(_self, _buffStatus.ID);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        LittleWhiteLib.RemoveAttrChange(context.self, context);
        _self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
