/*
 * Runs summoned units. On entering the world, the HP bar is switched on. A PengBall with a known
 * summoner starts at half its full HP, and a PengBall never finishes through EnterWorldEnd here,
 * while other summon types do. On dying, only the Treant adds an effect: a material fade of its
 * body and shadow.
 */
using UnityEngine;
using AI;
using inch.dramevo;

public class ActorSummon : ActorBase
{
    private enum UnitBuff
    {
        CurrentAtkBuff = 1007,
        CurrentHpBuff = 1008,

        PengBallBuff = 1003,

        MagicCircleBuff = 1009,
        MagicCircleHealBuff = 1020,

        TreeManStun = 1012,
        TreeMan = 1010,
        TreeManInviBuff = 1013,

        MagicCircleAtkBuff = 2023,
        MagicCircleDefBuff = 2022,

        PumpkinHeadSuicideBuff = 1016,
        PumpkinHeadHitBuff = 1017,
        PumpkinHeadCreateBuff = 1018,
    }

    /// <summary>
    /// Copy of SummonMaster taken when the unit enters the world.
    /// </summary>
    private CanPlacedUnit SMaster;
    private int GListCount = 3;

    public ActorSummon() : base()
    {
    }

    public override void EnterWorld()
    {
        base.EnterWorld();

        // Set before EnterWorldEnd, so the final setup step sees the HP bar request.
        NeedHpBar = true;

        SMaster = SummonMaster;
        if (SMaster != null)
        {
            UnitsType_Enum type = (UnitsType_Enum)unitAttribute.unitsType;
            switch (type)
            {
                case UnitsType_Enum.UnitsType_PengBall:
                {
                    // Example: a full HP of 800 starts the PengBall at 400, and the bar is
                    // refreshed at once to show it; this only happens when a summoner is set.
                    unitAttribute.HP = FullHp / 2f;

                    ShowHPbar();
                }
                    break;

                case UnitsType_Enum.UnitsType_MagicCircle:
                {
                   
                }
                    break;

                case UnitsType_Enum.UnitsType_Treant:
                {
                        
                }
                    break;

                case UnitsType_Enum.UnitsType_Pumpkin:
                {
                   
                }
                    break;
            }
        }

        if (unitAttribute.unitsType == UnitsType_Enum.UnitsType_PengBall)
        {
            //不会调用EnterWorldEnd
        

        }
        else
        {
            // Every summon type except PengBall finishes setup here, whether or not it has a
            // summoner.
            base.EnterWorldEnd();
        }
    }

    protected override void OnDying()
    {
        base.OnDying();

        UnitsType_Enum type = (UnitsType_Enum)unitAttribute.unitsType;

        switch (type)
        {
            case UnitsType_Enum.UnitsType_Treant:
                {
                    // All three Treant changes share the 1.1 offset: body emission goes to 0.7,
                    // while body _Sizzile and shadow _Alpha go to 0, with second arguments of 1, 2
                    // and 1.5.
                    float _TimingOffset = 1.1f;
                    Harmonic.MaterialHandler Eles = new Harmonic.MaterialHandler(getPerformer().getGameObject());

                   
                    Eles.MaterialParamChange(_TimingOffset, 1f, "Body", "_Emission", 0.7f);
                    Eles.MaterialParamChange(_TimingOffset, 2f, "Body", "_Sizzile", 0f);
                    Eles.MaterialParamChange(_TimingOffset, 1.5f, "Shadow", "_Alpha", 0f);
                    Eles.Start();
                }
                break;
        }
    }

}
