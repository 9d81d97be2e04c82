/*
 * Neither Act nor Remove changes unit state or plays an effect.
 */
using UnityEngine;
using inch.dramevo;
//死亡操控CD
public class DyingControlCDBuff : BuffScript
{    
    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
    }

    public override void Remove(BuffContext context)
    {

    }    
}
