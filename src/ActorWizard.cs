/*
 * Runs wizard units through the base setup, then EnterWorldEnd. Dying runs only the base logic,
 * with no type-specific effect.
 */
using UnityEngine;
using AI;
using inch.dramevo;

public class ActorWizard : ActorBase
{

    public ActorWizard()
    {
    }

    public override void EnterWorld()
    {
        // The base setup runs before EnterWorldEnd, in the same order every other actor type uses.
        base.EnterWorld();

        UnitsType_Enum type = (UnitsType_Enum)unitAttribute.unitsType;

        switch (type)
        {
            case UnitsType_Enum.UnitsType_Wizard:
            {
                    
            }
                break;
        }

        base.EnterWorldEnd();
    }

    protected override void OnDying()
    {
        base.OnDying();

        UnitsType_Enum type = (UnitsType_Enum)unitAttribute.unitsType;

        float _ShadowScl = 1f;
        float _ShadowMove = -1f;
        float _TimingOffset = 0f;

        switch (type)
        {
            case UnitsType_Enum.UnitsType_Wizard:
            {
                    
            }
                break;
        }
    }
}
