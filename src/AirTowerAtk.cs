/// <summary>
/// Fires a missile attack at a living target. Cast freezes the caster, then has PlayEffect queue
/// the aiming, launch, muzzle and impact visuals and sounds, then queues the physical damage.
/// PlayEffect leaves the impact time in fTime, and Cast reads it as the damage delay, so the
/// effects must be queued before the damage. The missile flies at 20 units per second, so a target
/// 10 units away is hit at 0.5 + 0.5 = 1.0 seconds.
/// </summary>
public class AirTowerAtk : SkillScript {
    float fTime;

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        inch.dramevo.SkillInfoC skillInfo = context.skillInfo;

        // A target that is not alive gets no effects and no damage.
        if (target.healthState == HealthStateEnum.HealthState_Alive)
        {
            caster.SetRigid(0.5f);
            PlayEffect(caster, target);

            float dmg =  LittleWhiteLib.CalcDmg(context.damageItem, false, true, 1);
            DamageContext damageContext = DamageFactory.DamageContextPool.GetObject();
            damageContext.srcUnit = caster;
            damageContext.target = target;
            damageContext.srcSkillID = skillInfo.id.GetValue();
            damageContext.basePhysicsDmg = dmg;

            damageContext.ignorePhysicsDef = LittleWhiteLib.IsIgnoreDefByPAB(caster);

            // fTime is now the launch delay plus the flight time set by PlayEffect, so the damage
            // lands when the missile reaches the target.
            pack.PushTask(new DoDamage(fTime, damageContext));
        }
    }

    void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        Harmonic.Spawner spawner;
        Harmonic.PerformHandler handler;

        float bulletMoveTime=UnityEngine.Vector3.Distance(caster.getPerformer().getPosition(),target.getPerformer().getPosition()) / 20;

        // fTime is reset on each call because the field still holds the impact time from the
        // previous cast.
        fTime = 0;

        pack.PushTask(new PlaySkillSound(caster,"Audio/Defense/Audio_Unit_FlakCannon_Attack",0.38f));

        UnityEngine.GameObject go= caster.getPerformer().getBodyHandler().GetGameObject("Body");

        spawner =new Harmonic.Spawner(go);
        handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
        
        handler.PointAtPlane(0,target.GetSocket("Socket_001"),UnityEngine.Vector3.zero,0.4f,0,Harmonic.POINT_AT_PLANE.XZ);
        pack.PushTask(new HandlerStart(fTime,handler));
        // The missile and muzzle effects start 0.5 seconds after the aiming handler.
        fTime = 0.5f;

        spawner = new Harmonic.Spawner("Efx/Skill/MissileTower_01");
        handler = new Harmonic.PerformHandler(spawner,caster.getPerformer().getGameObject());

        handler.Show(0,caster.GetSocket("Socket_002"),UnityEngine.Vector3.zero);
        handler.LinearMove(0,bulletMoveTime,target.GetSocket("Socket_001"),UnityEngine.Vector3.zero,true);
        handler.SetEnable(bulletMoveTime,GameHelper.FindGameObjectRecursive(spawner.GetActualObject(),"MissileTower_01_II"),false);
        handler.Destroy(bulletMoveTime + 1.5f, false);

        pack.PushTask(new HandlerStart(fTime, handler));

        spawner = new Harmonic.Spawner("Efx/Skill/MissileTower_03");
        handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
        handler.Show(fTime, caster.GetSocket("Socket_003"), UnityEngine.Vector3.zero);
        handler.ConstraitForward(fTime, 0, caster.GetSocket("Socket_003"), Harmonic.FAxis.Forward);
        handler.Destroy(fTime + 4, false);

        // This handler is started directly instead of being queued, so its 0.5 second delay is
        // built into its own Show and Destroy times.
        handler.Start();
        // From here fTime is the impact time, used by the hit effect, the hit sound and Cast's
        // damage.
        fTime += bulletMoveTime;

        spawner = new Harmonic.Spawner("Efx/Skill/MissileTower_02");
        handler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
        handler.Show(0, target.GetSocket("Socket_001"), UnityEngine.Vector3.zero);
        handler.PointAt(0, caster.GetSocket("Socket_002"), UnityEngine.Vector3.zero, 0, 0);
        handler.Destroy(3, false);
        pack.PushTask(new HandlerStart(fTime, handler));

        // The hit sound is queued 0.05 seconds before impact.
        pack.PushTask(new PlaySkillSound(caster,"Audio/Normal/Audio_CHR_ArrowHitStone",fTime-0.05f,0.65f));
        pack.MarkAsUnstoppable(0.5f);
    }

    float GetBaseDmg(CanPlacedUnit caster, CanPlacedUnit target, inch.dramevo.SkillInfoC info)
    {
        return 0;
    }
}
