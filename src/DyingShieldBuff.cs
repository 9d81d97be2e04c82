/*
 * Counts down a per-unit hit budget that DyingShield stores. On each Act, a positive count keeps
 * the unit invincible, and zero ends invincibility and removes the shield effect. A negative count
 * returns early. Otherwise the count is decremented and written back.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;
using System;

public class DyingShieldBuff : BuffScript {

    public const string BUFF_VALUE = "dyingshieldk_buff_value";

    public override void Act(BuffContext context)
    {        
        CanPlacedUnit self = context.self;
        CanPlacedUnit enemy = context.damageContext.srcUnit;
        BuffStatus buffStatus = context.buffStatus;
        float dmg = context.damageContext.basePhysicsDmg;
        UInt16 atkSkillID = context.damageContext.srcSkillID;

        float delay = 0;

        int maxAttackTimes = self.GetBuffController().GetParamter<int>(buffStatus.ID, BUFF_VALUE);

            if (maxAttackTimes < 0){
                return;
            }
            if (maxAttackTimes > 0)
            {
                self.getUnitStateCtrl().enterState(UNIT_STATE.US_INVINCIBLE, -1);
            }
            else
            {
                self.getUnitStateCtrl().exitState(UNIT_STATE.US_INVINCIBLE);
                self.RemoveBuffEfx(context.buffStatus.ID);
            }
          

        // Trace starting from a stored 2: Act sees 2 (invincible, stores 1), then 1 (invincible,
        // stores 0), then 0 (leaves the state, stores -1). Every later call returns early.
        maxAttackTimes--;
        self.GetBuffController().SetParamter(buffStatus.ID, BUFF_VALUE, maxAttackTimes);     
    }

    public override void Remove(BuffContext context)
    {
        
    }
}
