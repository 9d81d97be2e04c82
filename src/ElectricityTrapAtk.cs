/*
 * Runs the electric trap's attack. Against a living target it plays a drop-and-flash effect, then,
 * once that effect ends, runs a ground-and-sky AOE around the trap. The AOE may stun, deals
 * physical plus magic damage scaled by cooldown, and finally queues the trap's own suicide. fTime
 * is shared state: PlayEffect advances it, and Cast reads the advanced value as the AOE delay and
 * rigid time.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Harmonic;


/// <summary>
/// 电埚，我修改的降雷术类型为atk,增加放死亡时放一个AOE,
/// </summary>
public class ElectricityTrapAtk : SkillScript
{
    /// <summary>
    /// Only ever increased, by 0.6 per PlayEffect call, and never reset, so on a reused instance
    /// each cast's timeline starts later.
    /// </summary>
    private float fTime;

    private Byte Skill_Level;
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC skillInfo = context.skillInfo;
        // Stored on the instance for the stun roll that AoeOp makes later.
        Skill_Level = context.psvSkillItem.lv;

        if (target.healthState == HealthStateEnum.HealthState_Alive)
        {
            // 死亡才有效果
            PlayEffect(caster);
            // Queued after PlayEffect, so fTime already includes its 0.6 s; on the first cast the
            // AOE fires at 0.6 s.
            pack.PushTask(new GenericAOE(fTime, caster, skillInfo, caster.getCell(),
                TelvaTorLib.getAoeCells(skillInfo, 0), AoeOp, GLayerType_Enum.GLayerType_Ground , GLayerType_Enum.GLayerType_Sky));
            caster.SetRigid(fTime);
        }
    }

    private void AoeOp(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit unit in Units)
        {
            if (unit.sideType != caster.sideType && caster.CanAtkByAtkType(unit))
            {
                // 添加buff
                SkillLibInfoC lib = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
                // Stun is rolled separately for every library buff, and a buff is added at level 0
                // only when CanAddBuff allows it and its own roll succeeds.
                foreach (BuffListItem item in lib.BuffIDList)
                {
                    if (LittleWhiteLib.CanAddBuff(unit, info)  && IsStun(caster, unit, info.id.GetValue() , 0 , Skill_Level))
                    {
                        BuffInfoC buff = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(item.BuffID.GetValue());
                        pack.PushTask(new AddBuff(0, caster, unit, buff, 0));
                    }
                }

                DamageContext ctx = DamageFactory.DamageContextPool.GetObject();

                // 增加参数
                ctx.srcUnit = caster;
                ctx.target = unit;
                ctx.srcSkillID = info.id.GetValue();
                ctx.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster );
                // Physical and magic damage are both set on one context, each divided by the
                // skill's cooldown.
                ctx.basePhysicsDmg = GetBasePhyDmg(ctx);
                ctx.baseMagicDmg = GetBaseMagicDmg(ctx);
                pack.PushTask(new DoDamage(0, ctx ));
            }
        }

        // 死亡
        pack.PushTask(new UnitSuicide(0.1f, caster));
    }

    

    private void PlayEffect(CanPlacedUnit caster)
    {
        // Timeline: the trail falls for 0.2 s and the flash and glow last 0.4 s, then the trap and
        // blast effects appear, so fTime grows by 0.6 in total.
        float preStateTime = 0.2f;
        float tremble = 0.4f;
        //生成特效
        Spawner spawner;
        PerformHandler performHandler;
        MaterialHandler tHandler;


        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_FireBall_FLY", 0.6f, 1f));
        pack.PushTask(new PlaySkillSound(caster, "Audio/Normal/Audio_CHR_SmallFireBall", 0.6f, 1f));
        // 播放飞行
        spawner = new Spawner("Efx/Skill/EleTrap_Trail");
        performHandler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
        // The trail starts 15 units above the caster, moves onto it in 0.2 s and is destroyed 0.6
        // s after the starting fTime.
        performHandler.Show(fTime, caster.getPerformer().getGameObject(), new Vector3(0, 15, 0));
        performHandler.LinearMove(fTime, preStateTime, caster.getPerformer().getGameObject(), Vector3.zero, false, 0);
        performHandler.Destroy(fTime + preStateTime + tremble, false);
        performHandler.Start();
        fTime += preStateTime;
        
        // 闪一下
        spawner = new Spawner(caster.getPerformer().getGameObject());
        performHandler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
        GameObject obj = caster.GetSocket("Invisible");
        // The Invisible socket is shown for the 0.4 s tremble and additively scaled by 1.1 on
        // every axis over that time.
        performHandler.SetEnable(fTime, obj, true);
        performHandler.SetEnable(fTime + tremble, obj, false);
        performHandler.Scale(fTime, tremble, obj, ScaleAxis.X_Axis, 1.1f, ScaleAxis.Y_Axis, 1.1f, ScaleAxis.Z_Axis, 1.1f, Scale_Op_Type.Additive);
        performHandler.Start();

        // 透明度调整
        tHandler = new MaterialHandler(caster.getPerformer().getGameObject());
        tHandler.MaterialParamChange(fTime, tremble, "Body", "_Emission", 2.0f);
        tHandler.Start();
        fTime += tremble;

        //生成当死触发的电击train
        spawner = new Spawner("Efx/Skill/EleTrap_Atk");
        performHandler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
        performHandler.Show(fTime, caster.getPerformer().getGameObject(), new Vector3(0, 0.1f, 0));
        // Both effects start at the updated fTime; the trap effect lasts 3 s and the blast 0.4 s.
        performHandler.Destroy(fTime + 3, false);
        performHandler.Start();

        //生成当死触发的电击bang
        spawner = new Spawner("Efx/Skill/EleTrap_Blast");
        performHandler = new PerformHandler(spawner, caster.getPerformer().getGameObject());
        performHandler.Show(fTime, caster.getPerformer().getGameObject(), new Vector3(0, 0.1f, 0));
        performHandler.Destroy(fTime + 0.4f, false);
        performHandler.Start();
        

    }

    private float GetBaseMagicDmg(DamageContext context)
    {
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(context.srcSkillID );

        // E.g. a CalcDmg result of 120 with a cooldown of 4 gives 30 base magic damage; the
        // physical version below divides the same way.
        return LittleWhiteLib.CalcDmg(context, false, false, 1) / info.CoolDown.GetValue();
    }

    private float GetBasePhyDmg(DamageContext context)
    {
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(context.srcSkillID);

        return LittleWhiteLib.CalcDmg(context, false, true, 1) / info.CoolDown.GetValue();
    }

    private bool IsStun(CanPlacedUnit caster, CanPlacedUnit target, ushort skillId, ushort buffId, byte Level)
    {
        return LittleWhiteLib.CalcStun(caster, target, skillId, buffId, Level);
    }
}
