/*
 * Runs wall-class blockers. On entering the world, a BlockTree becomes invincible (duration
 * argument -1) and hides its HP bar, before EnterWorldEnd. Dying runs the base logic with no
 * type-specific effect.
 */
using UnityEngine;
using AI;
using inch.dramevo;

public class ActorWall : ActorBase
{

    public ActorWall()
    {
    }

    public override void EnterWorld()
    {
        base.EnterWorld();
        UnitsType_Enum type = (UnitsType_Enum)unitAttribute.unitsType;

       
        switch (type)
        {
            case UnitsType_Enum.UnitsType_BlockTree:
                {
                    // Both settings are applied before EnterWorldEnd, so the final setup step
                    // already sees an invincible unit without an HP bar.
                    m_unitStateCtrl.enterState(UNIT_STATE.US_INVINCIBLE, -1);
                    NeedHpBar = false;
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
            case UnitsType_Enum.UnitsType_Wall:
                {
                }
                break;
            case UnitsType_Enum.UnitsType_BlockTree:
                {
                }
                break;

        }

    }
}
