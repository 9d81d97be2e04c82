/*
 * Runs one trigger: it plays a short pop-up and freeze effect, then queues three area damage waves
 * around the caster's cell, and the last wave also queues UnitSuicide for the caster. The fTime
 * field is the shared clock. PlayEffect advances it by 0.8 before Cast schedules the waves, so on
 * a fresh instance the waves land at 1.4, 3.4 and 5.4 s.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;

public class ShockTrapAtk : SkillScript
{
    float fTime;

    public ShockTrapAtk()
    {
    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;
        // Nothing is played or queued when the target is not alive.
        if (target.healthState == HealthStateEnum.HealthState_Alive)
        {
            // Must come before the waves are queued, since it moves fTime forward by 0.8.
            this.PlayEffect(caster, target);
            base.pack.PushTask(new GenericAOE(this.fTime + 0.6f, caster, info, caster.getCell(), TelvaTorLib.getAoeCells(info, 0), new AoeBase.AoeOpType(this.AoeOp1), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
            base.pack.PushTask(new GenericAOE(this.fTime + 2.6f, caster, info, caster.getCell(), TelvaTorLib.getAoeCells(info, 0), new AoeBase.AoeOpType(this.AoeOp1), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
            // The final wave uses AoeOp2, which damages like AoeOp1 and then queues the caster's
            // removal.
            base.pack.PushTask(new GenericAOE(this.fTime + 4.6f, caster, info, caster.getCell(), TelvaTorLib.getAoeCells(info, 0), new AoeBase.AoeOpType(this.AoeOp2), new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
        }
    }

    private void AoeOp1(CanPlacedUnit Caster, SkillInfoC Info, List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (var title in Units)
        {
            // Only enemies that the caster's attack type can reach are damaged; allies and
            // unreachable units are skipped.
            if (title.sideType != Caster.sideType && Caster.CanAtkByAtkType(title))
            {
                DamageContext context = DamageFactory.DamageContextPool.GetObject();
                context.srcUnit = Caster;
                context.target = title;
                context.srcSkillID = Info.id.GetValue();
                context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(Caster);
                context.baseMagicDmg = GetBaseDmg(context);
                base.pack.PushTask(new DoDamage(0f, context));
            }
        }
    }

    private void AoeOp2(CanPlacedUnit Caster, SkillInfoC Info, List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (var title in Units)
        {
            if (title.sideType != Caster.sideType && Caster.CanAtkByAtkType(title))
            {
                DamageContext context = DamageFactory.DamageContextPool.GetObject();
                context.srcUnit = Caster;
                context.target = title;
                context.srcSkillID = Info.id.GetValue();
                context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(Caster);
                context.baseMagicDmg = GetBaseDmg(context);
                base.pack.PushTask(new DoDamage(0f, context));
            }
        }
        // Queued once after the loop, 0.1 s after this wave's damage, even when no enemy was hit.
        base.pack.PushTask(new UnitSuicide(0.1f, Caster));
    }

    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(gameGridN, Cells);
    }

    private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        // Animates the caster's child named "Invisible": it drops 1 unit over 0.1 s, follows a
        // curve for 0.25 s, and is visible from fTime + 0.1 to fTime + 0.8.
        Harmonic.Spawner spawner = new Harmonic.Spawner(GameHelper.FindGameObjectRecursive(caster.getPerformer().getGameObject(), "Invisible"));
        Harmonic.PerformHandler performHandler = new Harmonic.PerformHandler(spawner, spawner.GetActualObject());
        performHandler.LinearMove(this.fTime, 0.1f, caster.getPerformer().getGameObject(), new Vector3(0f, -1f, 0f), false, 0f);
        performHandler.HermiteCurve(this.fTime + 0.1f, 0.25f, caster.getPerformer().getGameObject(), Vector3.zero, 5f, 1f, 1f, -1f, false);
        performHandler.SetEnable(this.fTime + 0.1f, spawner.GetActualObject(), true);
        performHandler.SetEnable(this.fTime + 0.8f, spawner.GetActualObject(), false);
        performHandler.Start();
        // The sounds, the freeze effect and Cast's waves all count from this advanced time.
        this.fTime += 0.8f;
        base.pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_FireBall_FLY", this.fTime, 1f));
        base.pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_Dust", this.fTime, 1f));
        spawner = new Harmonic.Spawner("Efx/Skill/Freezing_01");
        performHandler = new Harmonic.PerformHandler(spawner, caster.getPerformer().getGameObject());
        performHandler.Show(this.fTime, caster.getPerformer().getGameObject(), new Vector3(0f, 0.1f, 0f));
        // Particles stop 5 s after the freeze effect appears, and the object is destroyed 5 s
        // after that.
        performHandler.HaltPs(this.fTime + 5f);
        performHandler.Destroy(this.fTime + 10f);
        performHandler.Start();
        // On a fresh instance this is 0.8 + 4.6 = 5.4 s, the time of the last wave.
        caster.SetRigid(this.fTime + 4.6f);
    }

    private float GetBaseDmg(DamageContext context)
    {
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(context.srcSkillID);

        float dmg = LittleWhiteLib.CalcDmg(context, false, false, 1);
        // Scales the computed damage by 0.34 and divides it by the cooldown, which is re-read by
        // skill ID from the data table. For example, 100 damage with cooldown 2 gives 17 per wave.
        // The cooldown must be non-zero.
        return dmg * 0.34f / info.CoolDown.GetValue();
    }
}
