/*
 * Runs a two-shot musket attack. Cast only acts on a living target: it stiffens the caster, then
 * calls PlayEffect, which queues every muzzle, shell, hit and sound effect and sets the Flight,
 * HitA and HitB fields. Cast then queues two DoDamage tasks that use those fields, so PlayEffect
 * must run first. Each shot deals half of the LittleWhiteLib.CalcDmg result, as computed in
 * GetBaseDmg.
 */
using inch.dramevo;
using Harmonic;
using UnityEngine;

public class MusketeerAtk : SkillScript
{
    /// <summary>
    /// Shell travel time in seconds. PlayEffect sets it to the caster-to-target distance divided by
    /// 30.
    /// </summary>
    float Flight;
    /// <summary>
    /// Firing time of the first shot, in seconds after the cast. The second shot's damage is HitB
    /// plus Flight.
    /// </summary>
    float HitA;
    float HitB;

    /// <summary>
    /// Start delay passed to each HandlerStart task. PlayEffect sets it to HitA and then HitB, so
    /// each shot's effects are grouped under one delay.
    /// </summary>
    float fTime;

    public MusketeerAtk()
    {

    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit Caster = context.caster;
        CanPlacedUnit Target = context.target;
        SkillInfoC skillInfo = context.skillInfo;

        // A target that is not alive gets no animation, effects or damage at all.
        if( (Target.healthState == HealthStateEnum.HealthState_Alive))
        {
            Caster.SetRigid(1.85f);
            // This must come before the DoDamage tasks below, because it fills Flight, HitA and
            // HitB, which the damage delays are built from.
            PlayEffect(Caster, Target);
            bool bDamgeTrue = LittleWhiteLib.IsIgnoreDefByPAB(Caster);
            DamageContext aContext = DamageFactory.DamageContextPool.GetObject();
            aContext.srcUnit = Caster;
            aContext.srcSkillID = skillInfo.id.GetValue();
            aContext.target = Target;
            aContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(Caster);
            aContext.basePhysicsDmg = GetBaseDmg(aContext);
            // The second shot gets its own pooled context, cloned from the first, so each DoDamage
            // task owns a separate context with the same base damage.
            DamageContext aContext2 = DamageFactory.DamageContextPool.GetObject();
            aContext2.Clone(aContext);
            // Worked example: a distance of 15 gives Flight 0.5, so damage lands at 0.55 + 0.5 =
            // 1.05 s and 0.95 + 0.5 = 1.45 s, matching the hit effects.
            pack.PushTask(new DoDamage((HitA + Flight), aContext));
            pack.PushTask(new DoDamage((HitB + Flight), aContext2));

            DefenceTypeEnum defenceType = (DefenceTypeEnum)Target.unitAttribute.DefenceType;
        }
    }
    void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        caster.getPerformer().getAnimController().PlayAttack();

        float Dist = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
        Flight = Dist / 30.0f;
        const float SHELL_FADE_TIME = 0.05f;

        HitA = 0.55f;
        HitB = 0.95f;

        // This handler wraps the caster's own game object and turns it on the XZ plane toward the
        // target.
        Harmonic.Spawner sp = new Spawner(caster.getPerformer().getGameObject());
        Harmonic.PerformHandler ph = new PerformHandler(sp, caster.getPerformer().getGameObject());
        // Uses fTime before it is set below; each cast has its own instance (SkillLib makes a new
        // one), so it is 0 here.
        ph.PointAtPlane(fTime, target.getPerformer().getGameObject(), Vector3.zero, 0.2f, 0.7f, Harmonic.POINT_AT_PLANE.XZ);
        pack.PushTask(new HandlerStart(fTime, ph));


        fTime = HitA;

        pack.PushTask(new PlaySkillSound(caster, "Audio/Soldier/Audio_CHR_Musketeer_Attack", 0.43f, 0.4f));

        //Muzzle
        sp = new Spawner("Efx/Skill/Musketeer_01");
        ph = new PerformHandler(sp, caster.getPerformer().getGameObject());
        ph.Show(0f, caster.GetSocket("Socket_003"), Vector3.zero);
        ph.ConstraitForward(0f, 0f, caster.GetSocket("Socket_003"), FAxis.Forward);
        ph.Destroy(2.5f, false);

        pack.PushTask(new HandlerStart(fTime, ph));

        //Shell
        if (Flight > 0.05f)
        {
            sp = new Spawner("Efx/Skill/Musketeer_02");
            ph = new PerformHandler(sp, caster.getPerformer().getGameObject());

            ph.Show(0f, caster.GetSocket("Socket_003"), Vector3.zero);
            // The shell moves from the socket along local Z by Dist minus 1 over Flight seconds,
            // stopping just short of the target.
            ph.LinearMove(0f, Flight, caster.GetSocket("Socket_003"),
                new Vector3(0f, 0f, Dist - 1.0f), false, 0.0f);
            ph.Destroy(Flight + SHELL_FADE_TIME, false);

            pack.PushTask(new HandlerStart(fTime, ph));

            Harmonic.MaterialHandler mh = new MaterialHandler(sp.GetActualObject());
            // This handler is started directly rather than through a task, so its time includes
            // fTime. The tint fades to zero over the last quarter of the flight; with Flight 0.5,
            // that is from HitA + 0.375 for 0.125 s.
            mh.MaterialParamChange(fTime + Flight * 0.75f, Flight * 0.25f, "Musketeer_02", "_TintColor", Vector4.zero);
            mh.Start();
        }
        
        //Hit
        sp = new Spawner("Efx/Skill/Musketeer_03");
        ph = new PerformHandler(sp, target.getPerformer().getGameObject());
        // The hit effect waits Flight seconds after its start, so it appears when the shell
        // arrives and points back at the firing socket.
        ph.Show(Flight, target.GetSocket("Socket_001"), Vector3.zero);
        ph.PointAt(Flight, caster.GetSocket("Socket_003"), Vector3.zero, 0f, 0f);
        ph.Destroy(2.5f, false);

        pack.PushTask(new HandlerStart(fTime, ph));

        // The second shot repeats the same sequence from Socket_002, starting at HitB.
        fTime = HitB;

        pack.PushTask(new PlaySkillSound(caster, "Audio/Soldier/Audio_CHR_Musketeer_Attack", 0.8f, 0.4f));

        //Muzzle
        sp = new Spawner("Efx/Skill/Musketeer_01");
        ph = new PerformHandler(sp, caster.getPerformer().getGameObject());
        ph.Show(0f, caster.GetSocket("Socket_002"), Vector3.zero);
        ph.ConstraitForward(0f, 0f, caster.GetSocket("Socket_002"), FAxis.Forward);
        ph.Destroy(2.5f, false);

        pack.PushTask(new HandlerStart(fTime, ph));

        //Shell
        if (Flight > 0.05f)
        {
            sp = new Spawner("Efx/Skill/Musketeer_02");
            ph = new PerformHandler(sp, caster.getPerformer().getGameObject());
            ph.Show(0f, caster.GetSocket("Socket_002"), Vector3.zero);
            ph.LinearMove(0f, Flight, caster.GetSocket("Socket_002"),
                new Vector3(0f, 0f, Dist - 1.0f), false, 0.0f);
            ph.Destroy(Flight + SHELL_FADE_TIME, false);

            pack.PushTask(new HandlerStart(fTime, ph));

            Harmonic.MaterialHandler mh = new MaterialHandler(sp.GetActualObject());
            mh.MaterialParamChange(fTime + Flight * 0.75f, Flight * 0.25f, "Musketeer_02", "_TintColor", Vector4.zero);
            mh.Start();
        }

        //Hit
        sp = new Spawner("Efx/Skill/Musketeer_03");
        ph = new PerformHandler(sp, target.getPerformer().getGameObject());
        ph.Show(Flight, target.GetSocket("Socket_001"), Vector3.zero);
        ph.PointAt(Flight, caster.GetSocket("Socket_002"), Vector3.zero, 0f, 0f);
        ph.Destroy(2.5f, false);

        pack.PushTask(new HandlerStart(fTime, ph));

        pack.MarkAsUnstoppable(0.78f);
    }

	/// <summary>
	/// Halving here lets the two shots together equal one full CalcDmg result.
	/// </summary>
	private float GetBaseDmg(DamageContext context)
	{
		return LittleWhiteLib.CalcDmg(context, false, true, (byte)1) * 0.5f;
	}
}
