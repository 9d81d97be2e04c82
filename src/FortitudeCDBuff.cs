/*
 * Act and Remove change no unit state and play no effect.
 */
using UnityEngine;
using Harmonic;
using inch.dramevo;
//坚毅CD
public class FortitudeCDBuff : BuffScript {

    public override void Act(BuffContext context)
    {            
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;
    }

    public override void Remove(BuffContext context)
    {
     
    }

   
}
