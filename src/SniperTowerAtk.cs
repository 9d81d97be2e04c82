/*
 * Fires one lobbed shot. PlayEffect turns the tower and launches a projectile on an arc sized by
 * distance, and it leaves the landing time in fTime. Cast then queues a ground-only area hit at
 * that time, centred on the projectile. The fields sp1 and fTime carry the projectile and the time
 * from PlayEffect to Cast, so PlayEffect must run first.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;

public class SniperTowerAtk : SkillScript
{
    float fTime;
    Harmonic.Spawner sp;
    Harmonic.Spawner sp1;
    Harmonic.Spawner sp2;

    public SniperTowerAtk()
    {
    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;
        if (target.healthState == HealthStateEnum.HealthState_Alive)
        {
            PlayEffect(caster, target, info);
            // Centred on sp1's object, which PlayEffect created, and fired at the landing time
            // held in fTime.
            pack.PushTask(new GenericAOE(fTime, caster, info, sp1.GetActualObject().transform, TelvaTorLib.getAoeCells(info, 0), new AoeBase.AoeOpType(this.AoeOp), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground }));
        }
    }

    public void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (var title in Units)
        {
            // Only enemies on the ground layer are hit.
            if (title.sideType != caster.sideType && title.unitAttribute.GridLayerType == GLayerType_Enum.GLayerType_Ground)
            {
                DamageContext context = DamageFactory.DamageContextPool.GetObject();
                context.srcUnit = caster;
                context.target = title;
                context.srcSkillID = info.id.GetValue();
                context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
                context.basePhysicsDmg = GetBaseDmg(context);
                pack.PushTask(new DoDamage(0f, context));
            }
        }
    }

    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(gameGridN, Cells);
    }

    void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info)
    {
        float dis = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());

        //오차방지
        float minRange = info.MinRange.GetValue();
        float maxRange = info.MaxRange.GetValue();
        // A target closer than the minimum range is treated as lying just past it, which keeps the
        // ratios below non-negative; a target beyond the maximum range is not clamped.
        if (dis < minRange)
        {
            dis = minRange + 0.1f;
        }

        // The next three values blend linearly from minimum to maximum range, which requires max
        // to exceed min: lift goes from 2 to 1, horizontal from 1.45 to 1.25, and neck height from
        // 160 to 184. With a range of 10 to 30 and dis 20, they are 1.5, 1.35 and 172, and
        // duration is 1 + 10 × 0.06 = 1.6 s.
        float liftTimeOffset = 2f - (dis - minRange) / (maxRange - minRange);

        float xzTimeOffset = 1.45f - (1.45f - 1.25f) / (maxRange - minRange) * (dis - minRange);

        //포물선 높이
        float hpYoffset = 160 + (184 - 160) / (maxRange - minRange) * (dis - minRange);

        Vector3 rotationDir = target.getPerformer().getPosition();
        rotationDir.y = 0;
        rotationDir = rotationDir - caster.getPerformer().getPosition();

        Vector3 forwardDir = caster.getPerformer().getForwardVec();

        float rotationCost = Vector3.Angle(rotationDir, forwardDir);

        // Turning adds 1 s per 72 degrees, so a target 90 degrees off the caster's facing adds
        // 1.25 s before firing.
        float rotationTime = rotationCost / 72f;
        float coseTime = 0f;

        float duration = 1f + (dis - minRange) * 0.06f;
        caster.SetRigid(3f);

        fTime += rotationTime;
        sp = new Harmonic.Spawner(caster.getPerformer().getGameObject());
        var ax = new Harmonic.PerformHandler(sp, caster.getPerformer().getGameObject());
        ax.AxisCtrl(0f, 0.4f, caster.GetSocket("Neck").transform, Harmonic.RotateAxis.Z, hpYoffset);

        pack.PushTask(new HandlerStart(fTime, ax));

        fTime += 0.5f;
        // The unstoppable mark ends 0.1 s before launch; the attack animation starts 0.43 s before
        // launch.
        pack.MarkAsUnstoppable(fTime - 0.1f);

        pack.PushTask(new PlayAnim(fTime - 0.43f, caster.getPerformer().getGameObject(), "Ani_Mortar_Atk_01", WrapMode.Once));

        sp1 = new Harmonic.Spawner("Efx/Skill/Mortar_02");
        ax = new Harmonic.PerformHandler(sp1, caster.getPerformer().getGameObject());
        ax.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
        // The projectile arcs from Socket_002 to the target over duration; on arrival its inner
        // object is hidden and its particles halted, and it is destroyed 2.5 s later.
        ax.HermiteCurve(0, duration, target.getPerformer().getGameObject(), Vector3.zero, dis * liftTimeOffset * 3.2f, xzTimeOffset, dis * liftTimeOffset * 2.4f, xzTimeOffset * (-1), false);
        ax.SetEnable(duration, GameHelper.FindGameObjectRecursive(sp1.GetActualObject(), "Mortar_02_I"), false);
        ax.HaltPs(duration);
        ax.Destroy(duration + 2.5f);

        pack.PushTask(new HandlerStart(fTime, ax));

        coseTime = fTime + 0.01f;
        sp = new Harmonic.Spawner("Efx/Skill/Mortar_01");
        ax = new Harmonic.PerformHandler(sp, caster.getPerformer().getGameObject());
        ax.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
        ax.ConstraitForward(0f, 0f, caster.GetSocket("Socket_002"), Harmonic.FAxis.Forward);
        ax.Destroy(3f);

        pack.PushTask(new HandlerStart(coseTime, ax));

        // fTime now holds the landing time. For a target straight ahead with a 1.6 s flight on a
        // fresh instance, that is 0 + 0.5 + 1.6 = 2.1 s.
        fTime += duration;
        sp2 = new Harmonic.Spawner("Efx/Skill/Mortar_03");
        ax = new Harmonic.PerformHandler(sp2, target.getPerformer().getGameObject());
        // The impact effect, the camera shake and Cast's area hit all use this landing time.
        ax.Show(0, sp1.GetActualObject(), Vector3.zero);
        ax.Destroy(5f);

        pack.PushTask(new HandlerStart(fTime, ax));

        pack.PushTask(new DoShakeCamera("Mortar_1", 1f, fTime, true));

        pack.PushTask(new PlaySkillSound(caster, "Audio/Defense/Audio_Unit_SniperTower_Attack", 0.5f, 1f));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_BigFireBall", fTime - 0.1f, 1f));
    }

    private float GetBaseDmg(DamageContext context)
    {
        float dmg = LittleWhiteLib.CalcDmg(context, false, true, 1);
        return dmg;
    }

}
