/*
 * Extends ActorBase's world entry for the Cleric type: after the base type settings it sets
 * UnspawnUnitTime to 2000, then calls EnterWorldEnd, which ActorBase leaves to subclasses.
 */
using UnityEngine;


public class ActorCleric : ActorBase
{
    public ActorCleric()
        : base()
    {

    }

    public override void EnterWorld()
    {
        base.EnterWorld();
        switch (unitAttribute.unitsType)
        {
            case inch.dramevo.UnitsType_Enum.UnitsType_Cleric:
                UnspawnUnitTime = 2000;
                break;
        }
        base.EnterWorldEnd();
    }


    protected override void OnDying()
    {
        base.OnDying();
        switch (unitAttribute.unitsType)
        {
            case inch.dramevo.UnitsType_Enum.UnitsType_Cleric:
                break;
        }
    }
}
