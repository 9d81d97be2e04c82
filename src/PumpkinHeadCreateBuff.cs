/*
 * Act calls an empty effect method, so all the work happens on removal. Remove takes the carrier
 * out of the invincible state through OnExitState. It then adds another buff, looked up by a fixed
 * ID, at this buff's current level.
 */
using inch.dramevo;
using UnityEngine;

public class PumpkinHeadCreateBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
        this.playEffect(self);
    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        self.OnExitState(UNIT_STATE.US_INVINCIBLE);
        // This follow-up buff ID is fixed in code rather than read from a parameter.
        ushort buffID = 0x3f8;
        inch.dramevo.BuffInfoC info = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffID);
        self.TryAddBuff(self, info, context.buffStatus.CurrLv);
    }

    private void playEffect(CanPlacedUnit unit)
    {
    }
}
