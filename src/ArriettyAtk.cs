/*
 * Performs a basic attack: the caster throws a projectile at the target's position, a ground
 * effect plays where it lands, and an area attack on that cell damages enemies. playEffect builds
 * the timeline and returns its total length. Cast uses that length as the AOE time, so the hit
 * lines up with the landing. AoeOp is the AOE callback that applies damage to each qualifying
 * unit.
 */
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;
using Harmonic;

public class ArriettyAtk : SkillScript
{
    public ArriettyAtk()
    {

    }

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;

        // The landing point is fixed at the target's position when the cast starts.
        Vector3 LandingPos = target.getPerformer().getPosition();

        float total_time = playEffect(caster, target, LandingPos);

        Cell hitCell = GameAttack.gCtl.GetAIManager().GetGameGridN().GetCell(CellHelp.Vec3ToPos2D(LandingPos));
        // The AOE cells come from the skill info's entry at index 0. Only ground-layer units are
        // passed to AoeOp.
        pack.PushTask(new GenericAOE(total_time, caster, info, hitCell, TelvaTorLib.getAoeCells(info, 0), new AoeBase.AoeOpType(AoeOp), GLayerType_Enum.GLayerType_Ground));
    }

    public void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        // The list is filtered by reference before the loop, so the loop sees only what the filter
        // leaves.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

        foreach (CanPlacedUnit unit in Units)
        {
            // Damages only units on another side that the caster's attack type can hit.
            if (unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit, info))
            {
                // Contexts come from a pool; each is filled, run through calcDamage and handed to
                // a DoDamage task.
                DamageContext dc = DamageFactory.DamageContextPool.GetObject();
                dc.srcUnit = caster;
                dc.target = unit;
                dc.srcSkillID = info.id.GetValue();
                ArriettyBaseValue.calcDamage(dc);
                pack.PushTask(new DoDamage(0f, dc));
            }
        }
    }

    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN gameGrid = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(gameGrid, Cells);
    }

    /// <summary>
    /// Returns wind-up time plus flight time. Below 5 distance: attack 1, 0.76 wind-up and a
    /// straight flight of dist / 30 (dist 3 gives 0.1 flight, 0.86 total). Otherwise: attack 0, 0.6
    /// wind-up and a curved flight of dist / 15 (dist 9 gives 0.6 flight, 1.2 total).
    /// </summary>
    private float playEffect(CanPlacedUnit caster, CanPlacedUnit target, Vector3 LandingPos)
    {
        caster.SetRigid(1.4f);

        float entire_time = 0f;
        float time, flyTime;

        float dist = Vector3.Distance(caster.getPerformer().getPosition(), LandingPos);

        if (dist < 5f)
        {
            caster.getPerformer().getAnimController().PlayAttack(1);
            time = .76f;
            flyTime = dist / 30f;

            entire_time += time;

            // The sound starts 0.12 before the end of the wind-up: 0.64 here, 0.48 for the far
            // throw.
            pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Arrietty_Attack_1", time - .12f, .65f));

            Spawner s1 = new Spawner("Efx/Skill/Arrietty_Hu");
            PerformHandler ph1 = new PerformHandler(s1, caster.getPerformer().getGameObject());
            ph1.Show(0f, caster.GetSocket("Bone02"));
            ph1.Scale(0f, 0f, s1.GetActualObject(), ScaleAxis.X_Axis, .882f, ScaleAxis.Y_Axis, .882f, ScaleAxis.Z_Axis, .882f, Scale_Op_Type.Additive);
            ph1.AttachToAxis(0f, caster.GetSocket("Bone02"), 0f, CloneAxis.X, CloneAxis.Y, CloneAxis.Z);
            ph1.LinearMove(0f, flyTime, LandingPos, Vector3.zero);
            ph1.Destroy(flyTime);
            // The projectile handler is queued to start when the wind-up ends, rather than started
            // at once.
            pack.PushTask(new HandlerStart(entire_time, ph1));
        }
        else
        {
            caster.getPerformer().getAnimController().PlayAttack(0);
            time = .6f;
            flyTime = dist / 15f;

            entire_time += time;

            pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Arrietty_Attack_1", time - .12f, .65f));

            Spawner s1 = new Spawner("Efx/Skill/Arrietty_Hu");
            PerformHandler ph1 = new PerformHandler(s1, caster.getPerformer().getGameObject());
            ph1.Show(0f, caster.GetSocket("Bone02"));
            ph1.Scale(0f, 0f, s1.GetActualObject(), ScaleAxis.X_Axis, .504f, ScaleAxis.Y_Axis, .504f, ScaleAxis.Z_Axis, .504f, Scale_Op_Type.Additive);
            ph1.AttachToAxis(0f, caster.GetSocket("Bone02"), 0f, CloneAxis.X, CloneAxis.Y, CloneAxis.Z);
            // Both tangent-length arguments are 0.75 of the distance, so the tangents grow with
            // the throw length.
            ph1.HermiteCurve(0f, flyTime, LandingPos, Vector3.zero, dist * .75f, .6f, dist * .75f, -1.2f);
            ph1.Destroy(flyTime);
            pack.PushTask(new HandlerStart(entire_time, ph1));
        }

        // From here on, entire_time is the landing moment; it is used for the ground effect and
        // returned to Cast.
        entire_time += flyTime;

        Spawner s2 = new Spawner("Efx/Skill/Arrietty_Grd");
        PerformHandler ph2 = new PerformHandler(s2, caster.getPerformer().getGameObject());
        ph2.Show(0f, LandingPos);
        ph2.Destroy(3f);
        pack.PushTask(new HandlerStart(entire_time, ph2));

        return entire_time;
    }
}
