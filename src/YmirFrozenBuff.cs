/*
 * Keeps the unit stunned while the buff lasts: Act enters the stun state, passing -1, and shows a
 * stun effect under the buff id. Remove takes the unit out of the state and drops that effect.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class YmirFrozenBuff : BuffScript
{

    public YmirFrozenBuff()
    {
    }


    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;

        _self.getUnitStateCtrl().enterState(UNIT_STATE.US_STUN, -1);//进入眩晕状态
        GeneralEffectLib.showStunEffect(_self, _buffStatus.ID);//眩晕特效
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        _self.getUnitStateCtrl().exitState(UNIT_STATE.US_STUN);//退出状态
        _self.RemoveBuffEfx(context.buffStatus.ID);
    }
}
