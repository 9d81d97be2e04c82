/*
 * Plays the wizard's fireball attack and damages the area around the target when the projectile
 * lands. PlayEffect builds a timeline in the field fTime: caster glow queued first, charge effect
 * at +0.4, projectile launch at +1.05 and impact effect at +1.05 plus travel time. Cast reads
 * fTime only after PlayEffect has advanced it, so the GenericAOE fires together with the impact.
 * AoeOp then deals level-1 magic damage to reachable enemies on both ground and sky layers.
 */
using System.Collections.Generic;
using UnityEngine;
using Harmonic;
using inch.dramevo;

public class WizardAtk : SkillScript {
    /// <summary>
    /// Running timeline clock that PlayEffect only adds to. It must be read after PlayEffect in
    /// each cast.
    /// </summary>
    private float fTime = 0f;
    /// <summary>
    /// The target position is captured once, and the projectile and impact use that point even if
    /// the target moves.
    /// </summary>
    private Vector3 LandingPos;

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit unit = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;

        PlayEffect(unit, target);
        // Centred on the target's cell at cast time and delayed until impact; both ground and sky
        // units are collected.
        pack.PushTask(new GenericAOE(fTime, unit, info, target.getCell(),
            TelvaTorLib.getAoeCells(info, 0), AoeOp, new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
    }

    public void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit target in Units)
        {
            // A unit is hit only if it is on the other side and the caster's attack type can reach
            // it.
            if (target.sideType != caster.sideType
                && caster.CanAtkByAtkType(target))
            {
                DamageContext dContext = DamageFactory.DamageContextPool.GetObject();
                dContext.srcUnit = caster;
                dContext.srcSkillID = info.id.GetValue();
                dContext.target = target;
                dContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);

                dContext.baseMagicDmg = GetBaseDmg(dContext);
                pack.PushTask(new DoDamage(0, dContext));
            }
        }
    }

    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN gridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(gridN, Cells);
    }


    private void PlayEffect(CanPlacedUnit caster, CanPlacedUnit target)
    {
        caster.getPerformer().getAnimController().PlayAttack();
        LandingPos = target.getPerformer().getPosition();

        // Travel time is distance / 20. For example, 10 units apart gives 0.5 seconds, so with
        // fTime starting at 0 the impact and damage come at 1.55.
        float distance = Vector3.Distance(caster.getPerformer().getPosition(), LandingPos);
        distance = distance / 20f;
        MaterialHandler matShowHandler = new MaterialHandler(caster.getPerformer().getGameObject());
        matShowHandler.MaterialParamChange(0.2f, 0.5f, "Body", "_Intensity", 1);
        matShowHandler.MaterialParamChange(1.25f - 0.2f, 0.05f, "Body", "_Intensity", 0);
        // The glow is queued at fTime before the clock advances.
        pack.PushTask(new HandlerStart(fTime, matShowHandler));

        fTime += 0.4f;

        {
            Spawner spawn = new Spawner("Efx/Skill/Wizard_03");
            PerformHandler handler = new PerformHandler(spawn, target.getPerformer().getGameObject());
            handler.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
            handler.Follow(0, 1f, caster.GetSocket("Socket_002"));
            handler.Destroy(2.5f);

            pack.PushTask(new HandlerStart(fTime, handler));
        }

        fTime += 0.65f;
        {
            Spawner spawn_1 = new Spawner("Efx/Skill/Wizard_01");
            PerformHandler handler_1 = new PerformHandler(spawn_1, caster.getPerformer().getGameObject());
            handler_1.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);

            // The projectile starts at Socket_002 and reaches LandingPos after distance seconds.
            // Its two child objects are hidden at arrival and 0.25 later, and its particles halt
            // at arrival.
            handler_1.LinearMove(0, distance, LandingPos, Vector3.zero, false, 0.65f);

            handler_1.SetEnable(distance, GameHelper.FindGameObjectRecursive(spawn_1.GetActualObject(), "Wizard_01_I"), false);

            handler_1.SetEnable(distance + 0.25f, GameHelper.FindGameObjectRecursive(spawn_1.GetActualObject(), "Wizard_01_IIII"), false);

            handler_1.HaltPs(distance);
            handler_1.Destroy(distance + 1.5f);

            pack.PushTask(new HandlerStart(fTime, handler_1));
        }

        // The impact effect and the GenericAOE in Cast share this time.
        fTime += distance;
        {
            Spawner spawn_2 = new Spawner("Efx/Skill/Wizard_02");
            PerformHandler handler_2 = new PerformHandler(spawn_2, target.getPerformer().getGameObject());
            handler_2.Show(0, LandingPos, Vector3.zero);
            handler_2.Destroy(2.5f);
            pack.PushTask(new HandlerStart(fTime, handler_2));
        }

        // These use fixed offsets (1.05 = 1.25 − 0.2) and do not follow fTime or the travel time.
        pack.MarkAsUnstoppable(1.25f - 0.2f);
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_FireBall_FLY", 0.9f));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_SmallFireBall", 1.25f - 0.2f));
        caster.SetRigid(2f);
    }
    
    /// <summary>
    /// Magic damage at fixed level 1, with both CalcDmg flags false.
    /// </summary>
    private float GetBaseDmg(DamageContext context)
    {
        return LittleWhiteLib.CalcDmg(context, false, false, 1);
    }
}
