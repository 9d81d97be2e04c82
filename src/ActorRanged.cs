/*
 * Runs ranged units. On entering the world, five ranged types get per-type UnspawnUnitTime values
 * between the base setup and EnterWorldEnd; other types keep their existing value. On dying, Magon
 * and Gyrocopte play scripted sequences built from Harmonic spawners, perform handlers and
 * material handlers. Each sequence is placed on a timeline by its first argument, _TimingOffset.
 * The Magon sequence moves a ring under its shadow, fades the shadow, then sinks the whole unit.
 * The Gyrocopte sequence shows a fireball hit four times before switching the unit's object off.
 */
using UnityEngine;
using AI;
using inch.dramevo;

public class ActorRanged : ActorBase
{

    public ActorRanged()		
    {

    }

    public override void EnterWorld()
    {
        // The per-type value is set between base.EnterWorld and EnterWorldEnd, so the final setup
        // step sees it.
        base.EnterWorld();

        UnitsType_Enum type = (UnitsType_Enum)unitAttribute.unitsType;

        switch (type)
        {
            case UnitsType_Enum.UnitsType_Musketeer:
                {
                    UnspawnUnitTime = 3000;
                }
                break;

            case UnitsType_Enum.UnitsType_Wizard:
                {
                    UnspawnUnitTime = 2000;
                }
                break;

            case UnitsType_Enum.UnitsType_Magon:
                {
                    UnspawnUnitTime = 3000;
                }
                break;

            case UnitsType_Enum.UnitsType_Gyrocopte:
                {
                    UnspawnUnitTime = 2000;
                }
                break;

            case UnitsType_Enum.UnitsType_Catapult:
                {
                    UnspawnUnitTime = 4000;
                }
                break;
        }


        base.EnterWorldEnd();
    }

    protected override void OnDying()
    {
        base.OnDying();

        UnitsType_Enum type = (UnitsType_Enum)unitAttribute.unitsType;

        // The defaults give the Magon sink a move of -1 on y, with a time value of |-1 / 1| = 1;
        // changing _ShadowScl changes that time without changing the distance.
        float _ShadowScl = 1f;
        float _ShadowMove = -1f;
        float _TimingOffset = 0f;

        switch (type)
        {
            case UnitsType_Enum.UnitsType_Musketeer:
            {
            }
                break;

            case UnitsType_Enum.UnitsType_Magon:
            {
                    // The ring spawned on the Shadow socket moves along -z from offset 0.1 with a
                    // time value of 0.3. The shadow fade starts at 0.1 + 0.3 = 0.4, right after
                    // the ring move ends.
                    _TimingOffset = 0.1f;
                    Harmonic.Spawner _GenRing = new Harmonic.Spawner(GetSocket("Shadow"));
                    Harmonic.PerformHandler _Ring = new Harmonic.PerformHandler(_GenRing, _GenRing.GetActualObject());

                    _Ring.LinearMove(_TimingOffset, 0.3f, getPerformer().getGameObject(), new Vector3(0f, 0f, -1f), false, 0f);
                    _Ring.Start();

                    Harmonic.MaterialHandler _Ele0 = new Harmonic.MaterialHandler(GetSocket("Shadow"));
                    _Ele0.MaterialParamChange(_TimingOffset + 0.3f, 0.3f, "Shadow", "_Alpha", 0f);
                    _Ele0.Start();

                    // At 1.9 the whole unit object is moved down by _ShadowMove.
                    _TimingOffset = 1.9f;
                    Harmonic.Spawner _GenLinear = new Harmonic.Spawner(getPerformer().getGameObject());
                    Harmonic.PerformHandler _Linear = new Harmonic.PerformHandler(_GenLinear, _GenLinear.GetActualObject());

                    _Linear.LinearMove(_TimingOffset, Mathf.Abs(_ShadowMove / _ShadowScl), getPerformer().getGameObject(), new Vector3(0f, _ShadowMove, 0f), false, 0f);
                    _Linear.Start();
            }
                break;

            case UnitsType_Enum.UnitsType_Gyrocopte:
            {
                    _TimingOffset = 0.1f;
                    // The same fireball-hit sheet is shown four times on Socket_001, at offsets
                    // 0.1, 0.2, 0.4 and 0.8, each with its own spawner and handler that is started
                    // before the variable is reused.
                    Harmonic.Spawner _GenSheet = new Harmonic.Spawner("Efx/SheetAni/Frame_FireBall_Hit");
                    Harmonic.PerformHandler _Sheet = new Harmonic.PerformHandler(_GenSheet, _GenSheet.GetActualObject());

                    _Sheet.Show(_TimingOffset, GetSocket("Socket_001"), Vector3.zero);
                    _Sheet.Start();

                    _TimingOffset = 0.2f;
                    _GenSheet = new Harmonic.Spawner("Efx/SheetAni/Frame_FireBall_Hit");
                    _Sheet = new Harmonic.PerformHandler(_GenSheet, _GenSheet.GetActualObject());

                    _Sheet.Show(_TimingOffset, GetSocket("Socket_001"), Vector3.zero);
                    _Sheet.Start();

                    _TimingOffset = 0.4f;
                    _GenSheet = new Harmonic.Spawner("Efx/SheetAni/Frame_FireBall_Hit");
                    _Sheet = new Harmonic.PerformHandler(_GenSheet, _GenSheet.GetActualObject());

                    _Sheet.Show(_TimingOffset, GetSocket("Socket_001"), Vector3.zero);
                    _Sheet.Start();

                    _TimingOffset = 0.8f;
                    _GenSheet = new Harmonic.Spawner("Efx/SheetAni/Frame_FireBall_Hit");
                    _Sheet = new Harmonic.PerformHandler(_GenSheet, _GenSheet.GetActualObject());

                    _Sheet.Show(_TimingOffset, GetSocket("Socket_001"), Vector3.zero);
                    _Sheet.Start();

                    // At 1.2, after the last hit effect, the unit's object is disabled.
                    _TimingOffset = 1.2f;
                    _GenSheet = new Harmonic.Spawner(getPerformer().getGameObject());
                    _Sheet = new Harmonic.PerformHandler(_GenSheet, _GenSheet.GetActualObject());

                    _Sheet.SetEnable(_TimingOffset, getPerformer().getGameObject(), false);
                    _Sheet.Start();
            }
                break;

            case UnitsType_Enum.UnitsType_Catapult:
            {
            }
                break;
        }
    }
}
