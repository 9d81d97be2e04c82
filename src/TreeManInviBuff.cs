/*
 * Puts the unit into the invincible state, passing -1, for as long as the buff lasts;
 * DamageFactory.CanBeDamaged returns false for units in that state. Remove takes the unit out of
 * the state.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class TreeManInviBuff : BuffScript
{
	public TreeManInviBuff()
	{

	}


    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;

        _self.getUnitStateCtrl().enterState(UNIT_STATE.US_INVINCIBLE, -1);//进入无敌状态
    }

    public override void Remove(BuffContext context)
    {
        context.self.getUnitStateCtrl().exitState(UNIT_STATE.US_INVINCIBLE);//退出无敌状态
    }

}
