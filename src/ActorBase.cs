using UnityEngine;


public class ActorBase : CanPlacedUnit
{
    public bool NeedHpBar = true;

    public ActorBase()
        : base()
    {

    }

    /// <summary>
    /// Despawn delay by building type; walls get 1000, towers and traps 2000, and traps hide their
    /// HP bar.
    /// </summary>
    public override void EnterWorld()
    {
        base.EnterWorld();

        switch (unitAttribute.unitsType)
        {
            case inch.dramevo.UnitsType_Enum.UnitsType_Wall:
                UnspawnUnitTime = 1000;
                break;
            case inch.dramevo.UnitsType_Enum.UnitsType_AtomTower:               
            case inch.dramevo.UnitsType_Enum.UnitsType_CrossbowTower:
            case inch.dramevo.UnitsType_Enum.UnitsType_SniperTower:
            case inch.dramevo.UnitsType_Enum.UnitsType_AirTower:
                UnspawnUnitTime = 2000;                
                break;
            case inch.dramevo.UnitsType_Enum.UnitsType_AcidTrap:
            case inch.dramevo.UnitsType_Enum.UnitsType_MineTrap:
            case inch.dramevo.UnitsType_Enum.UnitsType_ElectricityTrap:
			case inch.dramevo.UnitsType_Enum.UnitsType_ShockTrap:
            case inch.dramevo.UnitsType_Enum.UnitsType_TrackTrap:
                UnspawnUnitTime = 2000;
                NeedHpBar = false;
                break;
        }

        // A plain ActorBase ends its entry here, after the type settings; each subclass calls
        // EnterWorldEnd itself once its own settings are in place (or skips it), so it runs once.
        if (GetType() == typeof(ActorBase))
            base.EnterWorldEnd();
    }
}
