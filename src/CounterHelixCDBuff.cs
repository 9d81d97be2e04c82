/*
 * Neither Act nor Remove changes any unit state or plays any effect.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class CounterHelixCDBuff : BuffScript {


    public override void Act(BuffContext context)
    {            
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
    }

    public override void Remove(BuffContext context)
    {
     
    }

 
}
