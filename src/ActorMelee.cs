/*
 * Runs melee units. On entering the world, each of four melee types gets its own UnspawnUnitTime
 * between the base setup and EnterWorldEnd; other types keep the value they already had. On dying,
 * only the Peng type adds an effect: a scripted fade of its body and shadow materials.
 */
using UnityEngine;
using AI;
using inch.dramevo;

public class ActorMelee : ActorBase
{
    public ActorMelee()		// 声明为 melee 种类 的 Unit
    {
    }

    public override void EnterWorld()
    {
        // The type-specific value is set after base.EnterWorld and before EnterWorldEnd, so the
        // final setup step sees it.
        base.EnterWorld();

        UnitsType_Enum type = (UnitsType_Enum)unitAttribute.unitsType;
        switch (type)
        {
            case UnitsType_Enum.UnitsType_Berserker:
            {
                UnspawnUnitTime = 2000;
            }
                break;

            case UnitsType_Enum.UnitsType_Crusader:
            {
                UnspawnUnitTime = 2200;
            }
                break;

            case UnitsType_Enum.UnitsType_Titan:
            {
                UnspawnUnitTime = 3000;
            }
                break;

            case UnitsType_Enum.UnitsType_Peng:
            {
                UnspawnUnitTime = 6000;
            }
                break;
        }

        
        base.EnterWorldEnd();
    }

    protected override void OnDying()
    {
        base.OnDying();

        UnitsType_Enum type = (UnitsType_Enum)unitAttribute.unitsType;
        switch (type)
        {
            case UnitsType_Enum.UnitsType_Berserker:
            {
            }
                break;

            case UnitsType_Enum.UnitsType_Crusader:
            {
            }
                break;

            case UnitsType_Enum.UnitsType_Titan:
            {
            }
                break;

            case UnitsType_Enum.UnitsType_Peng:
            {
                    // The base dying logic runs first. Two material changes are then queued on the
                    // unit's object, driving Body's _Sizzile and Shadow's _Alpha to 0 with timing
                    // offsets of 0.5 and 1.5; Start launches them.
                    Harmonic.MaterialHandler Eles = new Harmonic.MaterialHandler(getPerformer().getGameObject());

                    Eles.MaterialParamChange(0.5f, 3f, "Body", "_Sizzile", 0f);
                    Eles.MaterialParamChange(1.5f, 2f, "Shadow", "_Alpha", 0f);

                    Eles.Start();
            }
                break;
        }
    }
}
