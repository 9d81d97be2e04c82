using UnityEngine;


public class ActorCleric : ActorBase
{
    public ActorCleric()
        : base()
    {

    }

    public override void EnterWorld()
    {
        // Both the base switch and its EnterWorldEnd run first, so the cleric's despawn time is
        // set after EnterWorldEnd has already run once.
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
