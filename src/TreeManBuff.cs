/*
 * When the buff acts, the unit it is on removes itself through Suicide, and Remove does nothing.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class TreeManBuff : BuffScript
{
    public TreeManBuff()
    {

    }


    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;

        _self.Suicide();
    }

    public override void Remove(BuffContext context)
    {

    }

}
