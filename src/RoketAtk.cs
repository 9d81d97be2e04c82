/*
 * Fires a rocket at a single target and schedules its damage to land when the missile visual
 * arrives. Cast checks the target, then calls PlayEffect, which builds the sound and effect
 * timeline on the shared pack. PlayEffect also sets the fTime field to the impact time. Cast reads
 * fTime afterwards as the DoDamage delay, so PlayEffect must run first.
 */
using UnityEngine;
using Harmonic;

public class RoketAtk : SkillScript
{
    /// <summary>
    /// Time offset shared by PlayEffect and Cast. After PlayEffect it holds 0.5 plus the flight
    /// time, and Cast uses it as the damage delay.
    /// </summary>
    float fTime=0;
    public RoketAtk()
    {
    }


    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        inch.dramevo.SkillInfoC info = context.skillInfo;
        // The cast does nothing, not even the visuals, unless the target's healthState is exactly
        // 0.
        if (target.healthState != 0) return;
        PlayEffect(caster, target);
        DamageContext damageContext=new DamageContext();
        damageContext.srcUnit = caster;
        damageContext.target = target;
        damageContext.srcSkillID = info.id.GetValue();
        // Whether the hit ignores defence is decided from the caster alone. The base physical
        // damage is then computed from the filled context with level 1.
        damageContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
        damageContext.basePhysicsDmg = GetBaseDmg(damageContext);
        pack.PushTask(new DoDamage(fTime, damageContext));
    }

    void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        float dis;
        Spawner spawner = null;
        PerformHandler handler;

        // Flight time grows linearly with distance, at 20 units per second. For example, a
        // distance of 30 gives dis = 1.5 s.
        dis = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
        dis = dis / 20f;
        pack.PushTask(new PlaySkillSound(caster, "Audio/Defense/Audio_Unit_FlakCannon_Attack", 0.38f, 1f));
        //炮口1
        GameObject bodyObj = caster.getPerformer().getBodyHandler().GetGameObject("Body");
        spawner = new Spawner(bodyObj);
        handler = new PerformHandler(spawner,
            caster.getPerformer().getGameObject());
        handler.PointAtPlane(0, target.GetSocket("Socket_001"), 
            Vector3.zero, 0.4f, 0, POINT_AT_PLANE.XZ);
        pack.PushTask(new HandlerStart(fTime, handler));
        
        // The missile and the muzzle flash start 0.5 s in, after the body has turned toward the
        // target over 0.4 s.
        fTime = 0.5f;
        //子弹1
        spawner = new Spawner("Efx/Skill/MissileTower_01");
        handler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
        handler.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
        handler.LinearMove(0, dis, target.GetSocket("Socket_001"), 
            Vector3.zero, true, 1f);
        // At arrival time dis, the child object MissileTower_01_II is switched off. The spawned
        // missile lingers until dis + 1.5 s before it is destroyed.
        handler.SetEnable(dis, 
            GameHelper.FindGameObjectRecursive(spawner.GetActualObject(), "MissileTower_01_II"), false);
        handler.Destroy(dis + 1.5f, false);
        pack.PushTask(new HandlerStart(fTime, handler));

        //炮口2
        spawner = new Spawner("Efx/Skill/MissileTower_03");
        handler = new PerformHandler(spawner,
            caster.getPerformer().getGameObject());
        handler.Show(fTime, caster.GetSocket("Socket_003"), Vector3.zero);
        handler.ConstraitForward(fTime, 0, caster.GetSocket("Socket_003"),
            FAxis.Forward);
        handler.Destroy(fTime + 4, false);
        handler.Start();

        // The impact time becomes 0.5 + dis, e.g. 2.0 for dis = 1.5. The impact effect, the hit
        // sound and the damage in Cast all key off this value.
        fTime += dis;

        //子弹2
        spawner = new Spawner("Efx/Skill/MissileTower_02");
        handler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
        handler.Show(0, target.GetSocket("Socket_001"), Vector3.zero);
        handler.PointAt(0, caster.GetSocket("Socket_002"), Vector3.zero, 0f, 0);
        handler.Destroy(3, false);
        pack.PushTask(new HandlerStart(fTime, handler));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_ArrowHitStone", fTime-0.05f, 0.65f));
        // For 0.5 s the pack cannot be interrupted and the caster is held rigid, covering the turn
        // and launch.
        pack.MarkAsUnstoppable(0.5f);
        caster.SetRigid(0.5f);
    }

    float GetBaseDmg(DamageContext context)
    {
        return LittleWhiteLib.CalcDmg(context, false, true, 
            1);
    }
}
