/*
 * The electric wall's attack. Cast plays a torus effect and runs an AOE on the caster's own cell,
 * and AoeOp hits each attackable enemy in it with a beam, magic damage and a SetForceTarget task.
 * Every task is queued at fTime, which nothing in this class assigns, so all of them run at delay
 * 0.
 */
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Harmonic;


/// <summary>
/// AOE类技能模板，用于无延迟技能表演
/// </summary>
public class ElectricWallAtk : SkillScript
{
    private float fTime;

    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC skillInfo = context.skillInfo;

        PlayEffect(caster);
        // The AOE is centred on the caster's cell, uses cell set 0 and covers only the ground
        // layer.
        pack.PushTask(new GenericAOE(0, caster, skillInfo, caster.getCell(),
            TelvaTorLib.getAoeCells(skillInfo, 0), AoeOp, GLayerType_Enum.GLayerType_Ground ));

    }

    public void AoeOp(CanPlacedUnit caster, SkillInfoC info,List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit unit in Units)
        {
            // Uses the CanAtkByAtkType overload without skill info.
            if (unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit))
            {

                // Called once per hit unit, so SetRigid(1) is applied again for each target and a
                // separate beam is drawn to each.
                PlayEffect2(caster , unit);

                DamageContext ctx = DamageFactory.DamageContextPool.GetObject();

                // 增加参数
                ctx.srcUnit = caster;
                ctx.target = unit;
                ctx.srcSkillID = info.id.GetValue();
                ctx.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
                ctx.baseMagicDmg = GetBaseDmg(ctx);
                pack.PushTask(new DoDamage(fTime, ctx));
                // A SetForceTarget task with the hit unit and the caster follows the damage at the
                // same delay.
                pack.PushTask(new SetForceTarget(fTime,unit,caster));
                
            }
        }
    }

    
    // 为调度测试,生成目标单位位置符号
    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN grid = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(grid, Cells);
    }

    private void PlayEffect(CanPlacedUnit caster)
    {
        //生成特效
        Spawner spawner;
        spawner = new Spawner("Efx/Skill/Blue_Torus");
        PerformHandler Shandler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
        Shandler.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
        Shandler.Destroy(2, false);
        pack.PushTask(new HandlerStart(fTime, Shandler));

        // 播放施法音效
        pack.PushTask(new PlaySkillSound(caster, "Audio/Defense/Audio_Unit_wall_Attack", 0, 0.85f));
    }

    private void PlayEffect2(CanPlacedUnit caster , CanPlacedUnit target)
    {
        caster.SetRigid(1f);
        Spawner spawner;

        Spawner locator = new Spawner("Efx/Skill/Locator");
        PerformHandler handler = new PerformHandler(locator, target.getPerformer().getGameObject());
        // The locator sits at half the target's idle model height, and the beam uses its object as
        // the end point.
        handler.Show(0, target.getPerformer().getGameObject(), new Vector3(0, target.ModelIdelHeight * 0.5f, 0));
        handler.Destroy(1, false);
        pack.PushTask(new HandlerStart(fTime, handler));

        //蓝色电击链
        spawner = new Spawner("Efx/Skill/Beam_V");
        handler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
        handler.Show(0, caster.GetSocket("Socket_002"), Vector3.zero);
        handler.GetterBeam(0, 1f, caster.GetSocket("Socket_002"), Vector3.zero, locator.GetActualObject(), Vector3.zero);
        handler.Destroy(0.5f, false);
        pack.PushTask(new HandlerStart(fTime, handler));

        MaterialHandler mHandler = new MaterialHandler(spawner.GetActualObject());
        // On the beam material, _Num goes to 4.9 over 0.45 s, while _Fade rises to 2 over 0.15 s
        // and falls back to 0 from 0.3 to 0.45 s; the beam itself is destroyed at 0.5 s.
        mHandler.MaterialParamChange(0, 0.45f, "Beam_V", "_Num", 4.9f);
        mHandler.MaterialParamChange(0, 0.15f, "Beam_V", "_Fade", 2);
        mHandler.MaterialParamChange(0.3f, 0.15f, "Beam_V", "_Fade", 0);
        pack.PushTask(new HandlerStart(fTime, mHandler));

        //爆炸
        spawner = new Spawner("Efx/Skill/BlueDir_Hit");
        handler = new PerformHandler(spawner, target.getPerformer().getGameObject());
        handler.Show(0, target.getPerformer().getGameObject(), new Vector3(0, target.ModelIdelHeight * 0.5f, 0));
        // The hit effect faces the caster's socket, stops emitting at 0.5 s and is removed at 2 s.
        handler.PointAt(0, caster.GetSocket("Socket_002"), Vector3.zero, 0 , 0);
        handler.HaltPs(0.5f);
        handler.Destroy(2, false);
        pack.PushTask(new HandlerStart(fTime, handler));
    }

    private float GetBaseDmg(DamageContext context)
    {
        // Magic base damage at level 1.
        return LittleWhiteLib.CalcDmg(context, false, false, 1 );
    }
}
