/*
 * Runs turret-class structures. On entering the world, a unit whose DefenceType is Strong enters
 * the invincible state, passing -1 as its duration argument, before EnterWorldEnd. On dying, a
 * Wall's object is disabled at offset 0, the four tower types call sink, and a Stronghold hides
 * its performer and spawns an explosion prefab where it stood.
 */
using UnityEngine;
using AI;
using inch.dramevo;

public class ActorTurret : ActorBase
{
   

    public ActorTurret()
    {
    }

    public override void EnterWorld()
    {
        base.EnterWorld();
        if (unitAttribute.DefenceType == (byte)DefenceTypeEnum.DefenceType_Strong)
        {
            // The state is entered before EnterWorldEnd, so the unit is already invincible once
            // setup completes.
            m_unitStateCtrl.enterState(UNIT_STATE.US_INVINCIBLE, -1);
        }
        
        base.EnterWorldEnd();
    }

    public override void OnBeginDamaged(DamageContext context)
    {
        base.OnBeginDamaged(context);
        if (unitAttribute.unitsType == UnitsType_Enum.UnitsType_Stronghold)
        {
        }
    }

    protected override void OnDying()
    {
        base.OnDying();
        UnitsType_Enum type = (UnitsType_Enum)unitAttribute.unitsType;
     
        switch (type)
        {
            case UnitsType_Enum.UnitsType_Wall:
                {
                    Harmonic.Spawner _Fake = new Harmonic.Spawner(getPerformer().getGameObject());
                    Harmonic.PerformHandler _FakeDel = new Harmonic.PerformHandler(_Fake, _Fake.GetActualObject());

                    // Offset 0 disables the wall's object as soon as the handler starts.
                    _FakeDel.SetEnable(0f, getPerformer().getGameObject(), false);
                    _FakeDel.Start();
                }
                break;

            case UnitsType_Enum.UnitsType_CrossbowTower:
            case UnitsType_Enum.UnitsType_AirTower:
            case UnitsType_Enum.UnitsType_SniperTower:
            case UnitsType_Enum.UnitsType_AtomTower:
                {
                    sink();
                }
                break;

            case UnitsType_Enum.UnitsType_Stronghold:
                {
                    getPerformer().setActive(false);
 
                    // The position is still readable after the performer is deactivated, and it
                    // places the explosion where the stronghold stood.
                    Vector3 _Pos = getPerformer().getPosition();
                    Object _Boomer = ResourceLoader.getInstance().Load("Efx/BattleScenes/Crystal_Explosion_2", ResourceLoader.ResType.prefab);

                    GameObject _Boom = MonoBehaviour.Instantiate(_Boomer, _Pos, Quaternion.identity) as GameObject;
                    // The clone is activated explicitly, so it shows whatever active state the
                    // prefab asset was saved with.
                    _Boom.SetActive(true);

                }
                break;
        }

    }

    private void sink()
    {
    }
}
