/*
 * Act and Remove make no change to the unit, and the class only adds the public key string
 * KEY_STUN_VALUE.
 */
using inch.dramevo;
using UnityEngine;
using Harmonic;

public class TreeManStunBuff : BuffScript
{
    public TreeManStunBuff()
    {

    }


    public override void Act(BuffContext context)
    {
        CanPlacedUnit _self = context.self;
        BuffStatus _buffStatus = context.buffStatus;
    }

    public const string KEY_STUN_VALUE = "KEY_STUN_VALUE";

    public override void Remove(BuffContext context)
    {
    }

}
