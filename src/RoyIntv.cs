/*
 * Hero skill that rushes in place, then applies one area effect. Allies get healing and defence
 * buffs, and enemies get damage and a possible stun. Cast first reads which of three gifts are
 * owned and at what levels, storing them in fields and playing each gift's aura. RushEffect then
 * schedules the visuals and sets HEAL_TIME, which delays the GenericAOE. When the AOE fires,
 * HolyLightOp reads the stored levels and buff infos. GetSkillEfxValues separately reports numbers
 * for the skill or one gift.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Harmonic;

public class RoyIntv : SkillScript
{
    private const int EffectCount = 3;
    private const int GListCount = 3;
    /// <summary>
    /// Set on each cast, then read by HolyLightOp when the AOE resolves later.
    /// </summary>
    private byte Skill_Level;
    /// <summary>
    /// Assigned by RushEffect, 1.55 s, and read by Cast right afterwards as the AOE delay, so
    /// RushEffect must run before the AOE is queued.
    /// </summary>
    private float HEAL_TIME;
    private float DMG_TIME;
    /// <summary>
    /// A gift level of 0 turns that gift's effect off in HolyLightOp and RushEffect. Levels are
    /// kept in fields between casts.
    /// </summary>
    private byte HEAL_LEVEL;
    private byte DEF_LEVEL;
    private byte STUN_LEVEL;
    private List<inch.dramevo.DWORD> HEAL_VALUES;
    private List<inch.dramevo.DWORD> DEF_VALUES;
    private List<inch.dramevo.DWORD> STUN_VALUES;
    /// <summary>
    /// Buff infos are loaded from the skill library's BuffIDList, in the order physical defence,
    /// magic defence, stun.
    /// </summary>
    private inch.dramevo.BuffInfoC DEF_PHYSICAL_BUFF_INFO;
    private inch.dramevo.BuffInfoC DEF_MAGIC_BUFF_INFO;
    private inch.dramevo.BuffInfoC STUN_BUFF_INFO;

    public RoyIntv()
    {
    }

    public override void Cast(SkillContext context)
    {
        ActorHero hero = context.caster as ActorHero;
        Vector3 HitPosition = context.position;
        inch.dramevo.SkillInfoC info = context.skillInfo;
        Skill_Level = context.IntvSkillLv;
        List<GiftAttribute> GiftInfoList = context.giftList;
        List<inch.dramevo.GiftItem> LIBGiftList = info.GiftList;
        // Gifts are matched by position only when the library lists exactly three. Index 0 is
        // heal, 1 is defence and 2 is stun. IDs that match none of them are ignored.
        if (LIBGiftList.Count == GListCount)
        {
            foreach (GiftAttribute G in GiftInfoList)
            {
                UInt16 GiftID = G.GiftID;
                byte GiftLevel = G.GiftLevel;
                inch.dramevo.GiftInfo GInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GiftID);
                // GiftLevel must be at least 1, since it indexes LvInfo at GiftLevel - 1.
                List<inch.dramevo.DWORD> GValues = GInfo.LvInfo[GiftLevel - 1].vals;
                if (GiftID == LIBGiftList[0].GiftID.GetValue())
                {
                    HEAL_LEVEL = GiftLevel;
                    HEAL_VALUES = GValues;
                    RoyGiftEffect.playRoyGiftHealEffect(hero, HEAL_LEVEL);
                }
                else if (GiftID == LIBGiftList[1].GiftID.GetValue())
                {
                    DEF_LEVEL = GiftLevel;
                    DEF_VALUES = GValues;
                    RoyGiftEffect.playRoyGiftDefEffect(hero, DEF_LEVEL);
                }
                else if (GiftID == LIBGiftList[2].GiftID.GetValue())
                {
                    STUN_LEVEL = GiftLevel;
                    STUN_VALUES = GValues;
                    RoyGiftEffect.playRoyGiftStunEffect(hero, STUN_LEVEL);
                }
            }
        }
        // RushEffect runs after the gift levels are set, because it reads HEAL_LEVEL and DEF_LEVEL
        // to add the extra effects.
        RushEffect(hero, hero.getPerformer().getPosition(), info, GiftInfoList);

        ///先查 BuffList
        inch.dramevo.SkillLibInfoC LInfo = DataReaderClassEx<inch.dramevo.SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        // The buff infos are refreshed only when exactly three buff IDs exist. Otherwise the
        // fields keep whatever they held before.
        if (LInfo.BuffIDList.Count == GListCount)
        {
            DEF_PHYSICAL_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(LInfo.BuffIDList[0].BuffID.GetValue());
            DEF_MAGIC_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(LInfo.BuffIDList[1].BuffID.GetValue());
            STUN_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(LInfo.BuffIDList[2].BuffID.GetValue());
        }
        
         
        // The AOE is centred on the hero's cell, covers ground and sky units, and runs HolyLightOp
        // on the units found.
        pack.PushTask(new GenericAOE(HEAL_TIME, hero, info, hero.getCell(), TelvaTorLib.getAoeCellsByBigSize(info, 0), new AoeBase.AoeOpType(HolyLightOp),
                new GLayerType_Enum[] { GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky }));
        
    }

    private void HolyLightOp(CanPlacedUnit Caster, inch.dramevo.SkillInfoC Info, List<CanPlacedUnit> Units)
    {
        // Units are filtered through FilterUnitToOne with UnitsType_DefenceFlag before the allies
        // and enemies are split by sideType.
        LittleWhiteLib.FilterUnitToOne(inch.dramevo.UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        foreach (CanPlacedUnit Target in Units)
        {
            if (Target.sideType == Caster.sideType)
            {
                // Allies that are not buildings or traps are healed, and only when their HP is not
                // full. Defence buffs skip the building and trap check.
                inch.dramevo.DefenceTypeEnum CasterDT = (inch.dramevo.DefenceTypeEnum)Target.unitAttribute.DefenceType;
                /// 回血
                if (HEAL_LEVEL > 0 && CasterDT != inch.dramevo.DefenceTypeEnum.DefenceType_Build&&
                    CasterDT != inch.dramevo.DefenceTypeEnum.DefenceType_Trap&&
                    Target.unitAttribute.HP !=Target.FullHp)
                {
                    float healHP = RoySkillValue.calcHeal(Caster, Info, HEAL_LEVEL);
                    pack.PushTask(new DoHeal(0, Caster, Target, Info.id.GetValue(), healHP));
                    GeneralEffectLib.showHealEffect(Target, 0);
                }
                // Both defence buffs are added together, and only when both buff infos have been
                // loaded.
                if (DEF_LEVEL > 0 && DEF_PHYSICAL_BUFF_INFO != null && DEF_MAGIC_BUFF_INFO != null)
                {
                    pack.PushTask(new AddBuff(0, Caster, Target, DEF_PHYSICAL_BUFF_INFO, DEF_LEVEL));
                    pack.PushTask(new AddBuff(0, Caster, Target, DEF_MAGIC_BUFF_INFO, DEF_LEVEL));
                }
            }
            else
            {
                ///伤害
                DamageContext damageContext = DamageFactory.DamageContextPool.GetObject();
                // Every enemy takes damage at the intervention skill level. The stun is then
                // rolled only for units that are neither buildings nor traps and that CanAddBuff
                // accepts.
                damageContext.srcUnit = Caster;
                damageContext.target = Target;
                damageContext.srcSkillID = Info.id.GetValue();
                RoySkillValue.calcSkillDamage(damageContext, Skill_Level);
                pack.PushTask(new DoDamage(0, damageContext));
                
                inch.dramevo.DefenceTypeEnum d=(inch.dramevo.DefenceTypeEnum)Target.unitAttribute.DefenceType;
                ///眩晕
                if (STUN_LEVEL > 0 && STUN_BUFF_INFO != null &&
                    d != inch.dramevo.DefenceTypeEnum.DefenceType_Build &&
                    d != inch.dramevo.DefenceTypeEnum.DefenceType_Trap &&
                    LittleWhiteLib.CanAddBuff(Target,Info))
                {
                    bool isStun = RoySkillValue.calcIsStun(Caster, Target, Info, STUN_LEVEL);
                    if (isStun)
                    {
                        pack.PushTask(new AddBuff(0, Caster, Target, STUN_BUFF_INFO, STUN_LEVEL));
                    }
                }
            }
        }
    }
    /// <summary>
    /// Prints the given cells of the AI manager's grid. It has the AoeCellOp-style signature
    /// (caster, info, cells).
    /// </summary>
    public void AoeCellOP1(CanPlacedUnit caster, inch.dramevo.SkillInfoC Info, List<Cell> Cells)
    {
        GameGridN gameGridN = GameAttack.gCtl.GetAIManager().GetGameGridN();
        GameGridNHelper.PrintCells(gameGridN, Cells);
    }
    /// <summary>
    /// HitPosition and GiftInfoList are not read here. The hero position and the gift-level fields
    /// drive everything.
    /// </summary>
    private void RushEffect(CanPlacedUnit hero, Vector3 HitPosition, inch.dramevo.SkillInfoC info, List<GiftAttribute> GiftInfoList)
    {
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        hero.SetRigid(2.35f);
        // The hero is rigid for 2.35 s and in forced-move state with the value 2350, keeping the
        // two spans in step.
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 2350);

        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Roy_Skill", 0.65f, 1f));

        Spawner spawner01, spawner, spawner02;
        PerformHandler handler;
        MaterialHandler mhandler;
        float fTime = 0f;
        //动作
        float curTime = 1.1f;
        float starTime = 0.1f;

        // Timeline: Roy_01 at 0.35 s, then Roy_02 to Roy_04 at 0.35 + 1.1 = 1.45 s, then Roy_05
        // and the gift effects at 1.45 + 0.1 = 1.55 s.
        fTime = 0.35f;
        spawner = new Spawner("Efx/Skill/Roy_01");
        handler = new PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(0, hero.getPerformer().getGameObject(), new Vector3(0, 8f, 0));
        handler.Destroy(2.5f, false);
        pack.PushTask(new HandlerStart(fTime, handler));

        fTime += curTime;
        spawner = new Spawner("Efx/Skill/Roy_02");
        handler = new PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(0, hero.getPerformer().getGameObject(), new Vector3(0, 0, 0));
        handler.Destroy(2.5f, false);
        pack.PushTask(new HandlerStart(fTime, handler));

        spawner01 = new Spawner("Efx/Skill/Roy_03");
        handler = new PerformHandler(spawner01, hero.getPerformer().getGameObject());
        handler.Show(0, hero.getPerformer().getGameObject(), Vector3.zero);
        handler.Destroy(2.5f, false);
        pack.PushTask(new HandlerStart(fTime, handler));

        spawner02 = new Spawner("Efx/Skill/Roy_04");
        handler = new PerformHandler(spawner02, hero.getPerformer().getGameObject());
        handler.Show(0, hero.getPerformer().getGameObject(), Vector3.zero);
        handler.Destroy(2.5f, false);
        handler.Start();
        pack.PushTask(new HandlerStart(fTime, handler));
        // The material handler animates Roy_04's _Sizzile over starTime (0.1 s), then _Fade from
        // 0.4 s over 0.5 s, relative to 1.45 s.
        mhandler = new MaterialHandler(spawner02.GetActualObject());
        mhandler.MaterialParamChange(0f, starTime, "Roy_04", "_Sizzile", 0f);
        mhandler.MaterialParamChange(starTime + 0.3f, 0.5f, "Roy_04", "_Fade", 0f);
        pack.PushTask(new HandlerStart(fTime, mhandler));
        
        //结束爆炸
        fTime += starTime;
        spawner = new Spawner("Efx/Skill/Roy_05");
        handler = new PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(0, hero.getPerformer().getGameObject(), Vector3.zero);
        handler.Destroy(2.5f, false);
        pack.PushTask(new HandlerStart(fTime, handler));

        // The gift-specific flourishes join the final explosion at 1.55 s only when that gift is
        // owned.
        if (HEAL_LEVEL > 0)
        {
            fTime = fTime;
            spawner = new Spawner("Efx/Skill/Roy_Tanent_1");
            handler = new PerformHandler(spawner, hero.getPerformer().getGameObject());
            handler.Show(0, hero.getPerformer().getGameObject(), Vector3.zero);
            handler.Destroy(2.5f, false);
            pack.PushTask(new HandlerStart(fTime, handler));
        }
        if (DEF_LEVEL > 0)
        {
            fTime = fTime;
            spawner = new Spawner("Efx/Skill/Roy_Tanent_2");
            handler = new PerformHandler(spawner, hero.getPerformer().getGameObject());
            handler.Show(0, hero.getPerformer().getGameObject(), Vector3.zero);
            handler.Destroy(2.5f, false);
            pack.PushTask(new HandlerStart(fTime, handler));
        }

        pack.MarkAsUnstoppable(1.17f);

        // HEAL_TIME equals the final explosion time, 1.55 s, so the AOE lands with Roy_05.
        // DMG_TIME is set to 0 here.
        HEAL_TIME = 1.55f;
        DMG_TIME = 0.0f;
    }

    public override int[] GetSkillEfxValues(params int[] pars)
    {
        // pars[0] == 0 selects the skill's own damage value. Any other value selects a gift, with
        // pars[1] as its index, pars[2] as the skill ID and pars[3] as the level.
        if (pars[0] == 0)
        {
            return GetIntvSkillValues((UInt16)pars[2], (byte)pars[3]);
        }
        else
        {
            return GetGiftEfxValues((UInt16)pars[2], pars[1], (byte)pars[3]);
        }
    }

    /// <summary>
    /// Returns a one-element array holding the damage value for the given skill and level.
    /// </summary>
    private int[] GetIntvSkillValues(UInt16 skillID, byte Level)
    {
        int[] values = new int[1];
        values[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);
        return values;
    }

    private int[] GetGiftEfxValues(UInt16 skillID, int index, byte Level)
    {
        int[] values = null;
        inch.dramevo.SkillInfoC info = DataReaderClassEx<inch.dramevo.SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        inch.dramevo.SkillLibInfoC libInfo = DataReaderClassEx<inch.dramevo.SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        ///先查 BuffList
        if (libInfo.BuffIDList.Count == GListCount)
        {
            // These loads overwrite the same fields Cast uses. Case 1 or 2 needs them to have been
            // loaded at some point to read buff data.
            DEF_PHYSICAL_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
            DEF_MAGIC_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue());
            STUN_BUFF_INFO = DataReaderClassEx<inch.dramevo.BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[2].BuffID.GetValue());
        }
        // Index 0 gives the heal value, and index 1 gives the physical defence buff value and its
        // LifeSpan. Any other index returns null.
        switch (index)
        {
            case 0:
                values = new int[1];
                values[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Heal, skillID, Level);
                break;
            case 1:
                values = new int[2];
                values[0] = LittleWhiteLib.CalcBuffValue(DEF_PHYSICAL_BUFF_INFO.id.GetValue(), Level);
                values[1] = (int)DEF_PHYSICAL_BUFF_INFO.LifeSpan.GetValue();
                break;
            // The stun order is reversed from case 1: LifeSpan comes first, then the stun value.
            case 2:
                values = new int[2];
                values[0] = (int)STUN_BUFF_INFO.LifeSpan.GetValue();
                values[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, skillID, Level);
                break;
            default:
                break;
        }
        return values;
    }
}

/// <summary>
/// 【英雄天赋】
/// </summary>
class RoyGiftEffect
{
    public RoyGiftEffect() { }

    /// <summary>
    /// Each gift effect starts immediately with its own Start call rather than being queued on a
    /// pack. Each returns without doing anything at level 0.
    /// </summary>
    public static void playRoyGiftHealEffect(CanPlacedUnit hero, byte giftLevel)
    {
        if (giftLevel > 0)
        {
            float gTime = 0.2f;
            Spawner spawner;
            PerformHandler handler;
            spawner = new Spawner("Efx/Skill/Roy_16");
            handler = new PerformHandler(spawner, hero.getPerformer().getGameObject());
            handler.Show(gTime, hero.getPerformer().getGameObject(), Vector3.zero);
            handler.Destroy(gTime + 2.5f, false);
            handler.Start();
        }
    }
    public static void playRoyGiftDefEffect(CanPlacedUnit hero, int giftLevel)
    {
        if (giftLevel > 0)
        {
            float gTime = 0.2f;
            Spawner spawner;
            PerformHandler handler;
            MaterialHandler mhandler;

            mhandler = new MaterialHandler(hero.getPerformer().getGameObject());
            // The body colour is raised to (255, 224, 128, 255) / 64 ≈ (3.98, 3.5, 2.0, 3.98) over
            // 1 s from 0.2 s. It returns to white at 1.4 s over 0.2 s.
            mhandler.MaterialParamChange(gTime, 1f, "Body", "_Color", new Vector4(255f, 224f, 128f, 255f) / 64);
            mhandler.MaterialParamChange(gTime + 1.2f, 0.2f, "Body", "_Color", Vector4.one);
            mhandler.Start();

            // The shield effect starts 0.15 s after the tint, at 0.35 s, and follows Socket_002
            // for 0.5 s.
            gTime += 0.15f;
            spawner = new Spawner("Efx/Skill/Roy_14");
            handler = new PerformHandler(spawner, hero.getPerformer().getGameObject());
            handler.Show(gTime, hero.GetSocket("Socket_002"), Vector3.zero);
            handler.Follow(gTime, 0.5f, hero.GetSocket("Socket_002"));
            handler.Destroy(gTime + 2.5f, false);
            handler.Start();
        }
    }
    public static void playRoyGiftStunEffect(CanPlacedUnit hero,byte giftLevel)
    {
        if (giftLevel > 0)
        {
            // The stun aura appears at 0.35 s and follows Socket_002 for 2 s. It is destroyed at
            // 2.85 s.
            float gTime = 0.35f;
            Spawner spawner02;
            PerformHandler handler;

            spawner02 = new Spawner("Efx/Skill/Roy_13");
            handler = new PerformHandler(spawner02, hero.getPerformer().getGameObject());
            handler.Show(gTime, hero.GetSocket("Socket_002"), Vector3.zero);
            handler.Follow(gTime, 2f, hero.GetSocket("Socket_002"));
            handler.Destroy(gTime + 2.5f, false);
            handler.Start();
        }
    }
}

/// <summary>
/// 【技】
/// </summary>
class RoySkillValue
{
    /// <summary>
    /// Same formula as RoyBaseValue, but scaled by the intervention skill level instead of 1.
    /// </summary>
    public static void calcSkillDamage(DamageContext context,byte Skill_Level)
    {
        context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
        context.basePhysicsDmg = LittleWhiteLib.CalcDmg(context, false, true, Skill_Level);
    }
    public static float calcHeal(CanPlacedUnit caster, inch.dramevo.SkillInfoC info,byte level)
    {
        float value = 0;
        value = LittleWhiteLib.CalcHeal(caster, info, true, level);
        return value;
    }
    public static float calcPhysicsDefUp(CanPlacedUnit caster, byte level, List<inch.dramevo.DWORD> values)
    {
        float value = 0;
        if (values != null && values.Count > 0)
        {
            // Reads values[0], values[1] and values[2]. For example, Defence 100 and MagicDefence
            // 60 average to 80; with values 10, 5 and 2 at level 3 this gives 80 × 2 + 10 + 5 × 3
            // = 185.
            value =  (caster.Defence + caster.MagicDefence) / 2 * values[2].GetValue() + values[0].GetValue() + values[1].GetValue() * level;
        }
        return value;
    }
    public static float calcMagicDefUp(CanPlacedUnit caster, byte level, List<inch.dramevo.DWORD> values)
    {
        float value = 0;
        if (values != null && values.Count > 0)
        {
            // Identical to calcPhysicsDefUp, so both buffs scale from the same averaged defence.
            value = (caster.Defence + caster.MagicDefence) / 2 * values[2].GetValue() + values[0].GetValue() + values[1].GetValue() * level;
        }
        return value;
    }
    public static bool calcIsStun(CanPlacedUnit caster,CanPlacedUnit target,inch.dramevo.SkillInfoC info,byte level)
    {
        bool isStun = false;
        // The stun roll is passed 0 as its fourth argument, together with the skill ID and the
        // gift level.
        isStun = LittleWhiteLib.CalcStun(caster, target, info.id.GetValue(), 0, level);
        return isStun;
    }
}
