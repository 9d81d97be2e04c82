/*
 * Both hooks have empty bodies, so holding this buff alters nothing.
 */
using inch.dramevo;
using UnityEngine;

public class MineTrapAtkBuff : BuffScript
{
    public override void Act(BuffContext context)
    {
    }

    public override void Remove(BuffContext context)
    {
    }
}
