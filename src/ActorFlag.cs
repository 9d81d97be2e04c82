/*
 * Handles defence flags and gates. A gate takes damage itself, while any other unit of this class
 * passes each hit on to the first gate found. On death, a gate plays one of two destruction
 * sequences, chosen by the defending land id. InitUnit sets UnspawnUnitTime to 4000, and
 * EnterWorld goes straight to EnterWorldEnd, so ActorBase's per-type EnterWorld settings never run
 * for this class.
 */
using UnityEngine;
using System.Collections.Generic;


public class ActorFlag : ActorBase
{
    private List<CanPlacedUnit> m_flags = new List<CanPlacedUnit>();

    public ActorFlag()
        : base()
    {

    }

    /// <summary>
    /// UnspawnUnitTime is set after base.InitUnit, so any value the base sets there is replaced.
    /// </summary>
    public override void InitUnit(ushort unitIndex, byte level, GameObject actor, bool isSummon)
    {
        base.InitUnit(unitIndex, level, actor, isSummon);
        UnspawnUnitTime = 4000;
    }

    /// <summary>
    /// Calls EnterWorldEnd directly instead of base.EnterWorld, skipping the inherited entry steps,
    /// including ActorBase's NeedHpBar and UnspawnUnitTime switch.
    /// </summary>
    public override void EnterWorld()
    {
        base.EnterWorldEnd();
    }

    /// <summary>
    /// Dead units ignore further hits. Only a gate applies damage through the base path. Other
    /// units forward the same context to a gate, and only while GameAttack.gCtl exists; otherwise
    /// the hit is dropped.
    /// </summary>
    public override void OnBeginDamaged(DamageContext context)
    {
        if (m_unitStateCtrl.hasState(UNIT_STATE.US_DEAD))
            return;

        if (unitAttribute.unitsType == inch.dramevo.UnitsType_Enum.UnitsType_Gate)
            base.OnBeginDamaged(context);
        else if (GameAttack.gCtl != null)
        {
            List<CanPlacedUnit> list = AI.AIFunctions.getUnitByType(inch.dramevo.UnitsType_Enum.UnitsType_Gate);
            // Nothing takes the damage if there is no gate.
            if (list.Count > 0)
            {
                // When several gates exist, the list order decides which one is hit; only index 0
                // is used.
                CanPlacedUnit gate = list[0];
                gate.OnBeginDamaged(context);
            }
        }
    }

    private void InnerGate_Stage_One()
    {
        float HP = unitAttribute.HP;
        float TimeCounter = 0;

        Harmonic.MaterialHandler Handler = new Harmonic.MaterialHandler(getPerformer().getGameObject());
        Vector4 fromColor = new Vector4(180, 64, 3, 255) / 192;
        Vector4 toColor = Vector4.zero;

        Handler.MaterialParamChange(TimeCounter, 0.05f, "BeingHit", "_Color", fromColor);
        Handler.MaterialParamChange(TimeCounter + 0.075f, 0.2f, "BeingHit", "_Color", toColor);
        Handler.Start();
    }

    /// <summary>
    /// Deactivates the performer first, then spawns the crystal explosion prefab at its position
    /// with no rotation, and plays the destroy sound at volume 1.0 without looping.
    /// </summary>
    private void InnerGate_Stage_Destroy()
    {
        getPerformer().setActive(false);

        Vector3 Position = getPerformer().getPosition();
        Object Crash_Boom = ResourceLoader.getInstance().Load("Efx/BattleScenes/Crystal_Explosion", ResourceLoader.ResType.prefab);
        GameObject Boom = Object.Instantiate(Crash_Boom, Position, Quaternion.identity) as GameObject;
        Boom.SetActive(true);

        MakeNoise("Audio/Normal/Audio_Battle_Destroy", 1.0f, false);
    }

    private void OutterGate_Stage_One()
    {
        float HP = unitAttribute.HP;
        
        float TimeCounter = 0;

        Harmonic.MaterialHandler Handler = new Harmonic.MaterialHandler(getPerformer().getGameObject());
        Vector4 fromColor = new Vector4(180, 64, 3, 255) / 192;
        Vector4 toColor = Vector4.zero;
        
        Handler.MaterialParamChange(TimeCounter, 0.05f, "BeingHit", "_Color", fromColor);
        Handler.MaterialParamChange(TimeCounter + 0.075f, 0.2f, "BeingHit", "_Color", toColor);
        Handler.Start();
    }

    /// <summary>
    /// Plays the Fall clip on the Ani_Grp child and the destroy sound. It then shows the door crash
    /// effect at Socket_011, attaches it to that socket on the X, Y and Z axes, and destroys it at
    /// startTime + 4. The effect steps begin when EfxHandler.Start runs.
    /// </summary>
    private void OutterGate_Stage_Destroy()
    {
        GameObject Gate = getPerformer().getBodyHandler().GetGameObject("Ani_Grp");
        Gate.animation.Play("Fall");

        MakeNoise("Audio/Normal/Audio_Battle_Destroy", 1.0f, false);

		float startTime = 0;
		
		Harmonic.Spawner Spawner = new Harmonic.Spawner("Efx/Another/Door_Crash_001");
        Harmonic.PerformHandler EfxHandler =
            new Harmonic.PerformHandler(Spawner, Spawner.GetActualObject());
		EfxHandler.Show(startTime, GetSocket("Socket_011"), Vector3.zero);
		EfxHandler.AttachToAxis(startTime, GetSocket("Socket_011"), 0, new Harmonic.CloneAxis[] 
			{Harmonic.CloneAxis.X, Harmonic.CloneAxis.Y, Harmonic.CloneAxis.Z});
		EfxHandler.Destroy(startTime + 4, false);
        EfxHandler.Start();
    }

    /// <summary>
    /// After base.OnDying, only the gate adds its own destruction: DefLandID 1 selects the falling
    /// outer gate, and any other value selects the exploding inner gate.
    /// </summary>
    protected override void OnDying()
    {
        base.OnDying();
        switch (unitAttribute.unitsType)
        {
            case inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag:
                break;
            case inch.dramevo.UnitsType_Enum.UnitsType_Gate:
                if (GameManager.UserInfoMgr.DefLandID == 1)
                {
                    OutterGate_Stage_Destroy();
                }
                else
                {
                    InnerGate_Stage_Destroy();
                }
                break;
        }
    }

}
