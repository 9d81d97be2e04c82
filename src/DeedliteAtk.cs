/*
 * Deedlite's piercing shot. Cast plays the wind-up and a lance projectile, then schedules a line
 * AOE for when the projectile arrives, and LineOP damages each enemy the line covers. Flight time
 * is the caster–target distance divided by 37.5, and the AOE fires after the 0.65-second wind-up
 * plus that flight time. Damage values come from DeedliteBaseValue.calcDamage.
 */
using System.Collections.Generic;
using Harmonic;
using inch.dramevo;
using UnityEngine;

/// <summary>
/// 贯穿射击，咚伦特攻,脚本义ID：2007
/// </summary>
public class DeedliteAtk : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC skillInfo = context.skillInfo;
        float Dis = Vector3.Distance(caster.getPerformer().getPosition(), target.getPerformer().getPosition());
        // Distance becomes flight time in seconds; e.g. units 75 apart give 2, so the line AOE
        // below fires at 0.65 + 2 = 2.65.
        Dis = Dis / 37.5f;

        float PreTime = playAttack(caster, target, skillInfo, Dis);
        // The line runs from the caster to the target on the ground and sky layers, and LineOP is
        // called back with the units it covers.
        pack.PushTask(new LineAOE(PreTime + Dis, caster, skillInfo, 
            target, target, 3, 1, LineOP, 
            GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky));
    }

    public void LineOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        // The list is passed by ref so FilterUnitToOne can change which defence-flag units remain
        // before the loop.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit unit in Units)
        {
            // Only enemies the caster can hit with this skill's attack type take damage; same-side
            // units are skipped.
            if (unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit,info))
            {
                playAOEEffect(unit);

                // A pooled context is filled for each unit and handed to DoDamage at delay 0, i.e.
                // at the moment the line AOE resolves.
                DamageContext ctx = DamageFactory.DamageContextPool.GetObject();
                // 增加参数
                ctx.srcUnit = caster;
                ctx.target = unit;
                ctx.srcSkillID = info.id.GetValue() ;

                DeedliteBaseValue.calcDamage(ctx);

                pack.PushTask(new DoDamage(0, ctx ));
            }

        }
    }
    
    // 为调度测试,生成目标单位位置符号
    public void AoeCellOP1(CanPlacedUnit caster, SkillInfoC Info, List<Cell> Cells)
    {
        // Prints the given cells on the AI manager's grid; its signature matches an AOE cell
        // callback.
        GameGridN grid = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(grid, Cells);
    }

    private float playAttack(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info,float Dis)
    {
        // 表演
        caster.getPerformer().getAnimController().PlayAttack();
        // The caster is locked for 1.55 s, while the wind-up preTime is 0.65 s, which is the value
        // this method returns.
        caster.SetRigid(1.55f);
        float fTime = 0.65f;
        float preTime = 0;

        preTime += fTime;

        //播放施法音效
        pack.PushTask(new PlaySkillSound(caster, "Audio/Hero/Audio_Hero_Deedlite_Attack", 0.45f, 0.75f));
        // The hit sound plays at preTime, the same moment the lance sequence starts.
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_ArrowHitStone", preTime, 0.78f));


        Spawner spawner;
        PerformHandler handler;
        MaterialHandler tHandler;

        //收到的英雄属性
        HeroExclusiveInfo thisHeroInfo = DataReaderClassEx<HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance().getInfo(caster.unitAttribute.UnitID);
        // Evolve stage picks the lance prefab: 1 gives Lance_01, 2 gives Lance_02, anything else
        // gives Lance_03. With no hero info no projectile is shown, but Cast still schedules the
        // line AOE.
        if (thisHeroInfo != null)
        {
            byte evolveStage = thisHeroInfo.evolveStage.GetValue();
            if (evolveStage == 1) // 进阶英雄
            {
                spawner = new Spawner("Efx/Skill/Lance_01");
                handler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
                handler.Show(0, caster.GetSocket("Weapon_01"), Vector3.zero);
                handler.AttachToAxis(0, caster.GetSocket("Weapon_01"),0,CloneAxis.X,CloneAxis.Y,CloneAxis.Z);
                // The projectile flies for Dis seconds to a point offset from the target and is
                // destroyed 1.5 s after arriving; HandlerStart delays the whole sequence by
                // preTime.
                handler.LinearMove(0, Dis, target.getPerformer().getGameObject(), new Vector3(0, 0.5f, -0.5f), true, 0);
                handler.Destroy(Dis+1.5f, false);
                pack.PushTask(new HandlerStart(preTime , handler));
            } 
            else if (evolveStage == 2) // 终极英雄
            {
                spawner = new Spawner("Efx/Skill/Lance_02");
                handler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
                handler.Show(0, caster.GetSocket("Weapon_01"), Vector3.zero);
                handler.AttachToAxis(0, caster.GetSocket("Weapon_01"), 0, CloneAxis.X, CloneAxis.Y, CloneAxis.Z);
                handler.LinearMove(0, Dis, target.getPerformer().getGameObject(), new Vector3(0, 0.5f, -0.5f), true, 0);
                handler.Destroy(Dis + 1.5f, false);
                pack.PushTask(new HandlerStart(preTime , handler));
            }
            else // 基础英雄
            {
                spawner = new Spawner("Efx/Skill/Lance_03");
                handler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
                handler.Show(0, caster.GetSocket("Weapon_01"), Vector3.zero);
                handler.AttachToAxis(0, caster.GetSocket("Weapon_01"),0,CloneAxis.X, CloneAxis.Y, CloneAxis.Z);
                handler.LinearMove(0, Dis, target.getPerformer().getGameObject(), new Vector3(0, 0.5f, -0.5f), true, 0);
                handler.Destroy(Dis+1.5f, false);
                pack.PushTask(new HandlerStart(preTime , handler));
            }

        }

        pack.MarkAsUnstoppable(0.3f);

        Vector3 relaPos = target.getPerformer().getPosition() - caster.getPerformer().getPosition();

        return preTime;
    }

    private void playAOEEffect(CanPlacedUnit unit)
    {
        // 播放目标点范围特效
        Spawner spawner;
        PerformHandler handler;

        spawner = new Spawner("Efx/SheetAni/Frame_BloodSplash_01");
        handler = new PerformHandler(spawner, unit.getPerformer().getGameObject());
        // The splash is attached to the hit unit's Socket_001 and starts immediately, with no
        // destroy call here.
        handler.Show(0, unit.GetSocket("Socket_001"), Vector3.zero);
        handler.Start();
    }
    

}
