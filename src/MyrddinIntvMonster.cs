/*
 * Casts a monster hero's area skill. Cast reads the skill level and gift levels, maps each gift to
 * firing, stun or extra damage by its position in the skill's gift list, and loads two buffs from
 * the skill library. It then plays the strike through MyrddinAtkEffect, which sets F_TIME to the
 * impact time. Only after that does it queue GenericAOE tasks: one calls AoeOP at impact, and when
 * the damage gift is present another calls AoeOP_DMG one second later. The fields carry these
 * levels, values and buffs from Cast into the AOE callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using inch.dramevo;

public class MyrddinIntvMonster: SkillScript
{
    /// <summary>
    /// Number of buff IDs the skill library entry must hold before the firing and stun buffs are
    /// loaded.
    /// </summary>
    private const int EffectCount = 2;
    /// <summary>
    /// Number of gifts the skill must list before any gift is mapped; with any other count the gift
    /// fields are not assigned.
    /// </summary>
    private const int GListCount = 3;
    
    /// <summary>
    /// Skill level passed to MyrddinSkillValue.calcSkillDamage for the main hit.
    /// </summary>
    private byte Skill_Level;
    
    /// <summary>
    /// Gift levels start at zero and are set only for gifts found in the list; zero skips that
    /// gift's effect, and DMG_LEVEL zero also drops the second hit.
    /// </summary>
    private byte FIRING_LEVEL;
    private byte STUN_LEVEL;
    private byte DMG_LEVEL;
    
    private List<DWORD> FIRING_VALUES;
    private List<DWORD> STUN_VALUES;
    private List<DWORD> DMG_VALUES;
    
    /// <summary>
    /// Buff definitions from the library's first and second buff IDs; a null buff disables that
    /// buff in AoeOP.
    /// </summary>
    private BuffInfoC FIRING_BUFF;
    private BuffInfoC STUN_BUFF;
    
    /// <summary>
    /// Impact time in seconds, written at the end of MyrddinAtkEffect and read by Cast for the AOE
    /// delays.
    /// </summary>
    private float F_TIME;
    
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit caster = context.caster;
        CanPlacedUnit target = context.target;
        SkillInfoC info = context.skillInfo;
        
        Skill_Level = TelvaTorLib.setMonsterHeroSkillLevel(caster);
        List<GiftAttribute> giftList = TelvaTorLib.setMonsterHeroGift(caster, info);
        
        Vector3 HitPosition = target.getPerformer().getPosition();
        
        List<GiftItem> rawGiftList = info.GiftList;
        
        // Gifts map by position: the first listed gift is firing, the second stun and the third
        // extra damage. A gift's level picks its values row, so level 1 reads LvInfo[0].
        if(rawGiftList.Count == GListCount)
        {
            foreach(GiftAttribute attr in giftList)
            {
                UInt16 GiftID = attr.GiftID;
                byte level = attr.GiftLevel;
                GiftInfo gInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(GiftID);
                List<DWORD> values = gInfo.LvInfo[level - 1].vals;
                
                if(GiftID == rawGiftList[0].GiftID.GetValue())
                {
                    FIRING_LEVEL = level;
                    FIRING_VALUES = values;
                }
                else if(GiftID == rawGiftList[1].GiftID.GetValue())
                {
                    STUN_LEVEL = level;
                    STUN_VALUES = values;
                }
                else if(GiftID == rawGiftList[2].GiftID.GetValue())
                {
                    DMG_LEVEL = level;
                    DMG_VALUES = values;
                }
            }
        }

        // Buff IDs come from the skill's library entry, looked up by LibId.
        SkillLibInfoC libInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        
        if(libInfo.BuffIDList.Count == EffectCount)
        {
            FIRING_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
            STUN_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue());
        }
        
        GameGridN pCell = GameAttack.gCtl.GetAIManager().GetGameGridN();
        
        Cell MeowTarget = pCell.GetCell(CellHelp.Vec3ToPos2D(HitPosition));
        
        // MyrddinAtkEffect must run before each PushTask below because it sets F_TIME. With the
        // timeline there, F_TIME is 0.525 + 0.26 + 0.015 = 0.8, so the main AOE lands at 0.8 s and
        // the extra-damage AOE lands at 1.8 s on the second AOE cell set.
        if(DMG_LEVEL > 0)
        {
            MyrddinAtkEffect(caster, HitPosition, true, info);
            pack.PushTask(new GenericAOE(F_TIME + 1f, caster, info, MeowTarget, TelvaTorLib.getAoeCells(info, 1), AoeOP_DMG, 
                                         GLayerType_Enum.GLayerType_Ground, 
                                         GLayerType_Enum.GLayerType_Sky));
        }
        else
        {
            MyrddinAtkEffect(caster, HitPosition, false, info);
        }
        
        // Main hit on the first AOE cell set around the target's cell, reaching both ground and
        // sky layers.
        pack.PushTask(new GenericAOE(F_TIME, caster, info, MeowTarget, TelvaTorLib.getAoeCells(info, 0), AoeOP, 
                                     GLayerType_Enum.GLayerType_Ground, 
                                     GLayerType_Enum.GLayerType_Sky));
    }
    
    /// <summary>
    /// Applies the main hit to each enemy left after filtering and skips units whose defence type
    /// is building or trap. Each unit gets skill damage. It gets the firing buff when that buff is
    /// loaded, leveled and allowed. It gets the stun buff only if calcIsStun also succeeds for it.
    /// </summary>
    public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {              
        // Narrows the hit list through FilterUnitToOne with the defence-flag unit type before any
        // damage is dealt.
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        
        foreach(CanPlacedUnit unit in Units)
        {
            DefenceTypeEnum type = (DefenceTypeEnum) unit.unitAttribute.DefenceType;
            
            if(unit.sideType != caster.sideType &&
               type != DefenceTypeEnum.DefenceType_Build &&
               type != DefenceTypeEnum.DefenceType_Trap)
            {
                
                // Damage contexts come from a pool; each unit gets its own context, handed to its
                // DoDamage task.
                DamageContext context = DamageFactory.DamageContextPool.GetObject();
                context.srcUnit = caster;
                context.target = unit;
                context.srcSkillID = info.id.GetValue();
                
                MyrddinSkillValue.calcSkillDamage(context, Skill_Level);
                
                pack.PushTask(new DoDamage(0f, context));
                
                if(FIRING_BUFF != null && FIRING_LEVEL > 0 && 
                   LittleWhiteLib.CanAddBuff(unit, info))
                {
                    pack.PushTask(new AddBuff(0f, caster, unit, FIRING_BUFF, FIRING_LEVEL));
                }
                
                if(STUN_BUFF != null && STUN_LEVEL > 0 &&
                   LittleWhiteLib.CanAddBuff(unit, info))
                {
                    bool IsStun = MyrddinSkillValue.calcIsStun(caster, unit, info, STUN_LEVEL);
                    if(IsStun)
                    {
                        pack.PushTask(new AddBuff(0f, caster, unit, STUN_BUFF, STUN_LEVEL));
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Second hit for the damage gift. Every enemy unit left after filtering gets extra magic
    /// damage computed from DMG_LEVEL and DMG_VALUES, with no building or trap exclusion.
    /// </summary>
    public void AoeOP_DMG(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {              
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);
        
        foreach(CanPlacedUnit unit in Units)
        {
            if(unit.sideType != caster.sideType)
            {
                DamageContext context = DamageFactory.DamageContextPool.GetObject();
                context.srcUnit = caster;
                context.target = unit;
                context.srcSkillID = info.id.GetValue();
                context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
                
                float dmg = MyrddinSkillValue.calcSkillDoubleDamage(caster, DMG_LEVEL, DMG_VALUES);
                
                context.extraMagicDmg += dmg;
                
                pack.PushTask(new DoDamage(0f, context));
            }
        }
    }
    
    /// <summary>
    /// Queues the strike's animation, sounds, effects and camera shake, and stores the impact time
    /// in F_TIME. Times are seconds from the cast. The hero turns toward the hit point. Two falling
    /// effects appear at 0.525 and 0.55 and move to the hit point over 0.26 s. The impact effects
    /// start at 0.8. isDoubleAtk only switches on two extra parts of the impact effect.
    /// </summary>
    public void MyrddinAtkEffect(CanPlacedUnit hero, Vector3 HitPosition, bool isDoubleAtk, SkillInfoC info)
    {   
        // The hero is locked for 1.4 s, and the forced-move state gets the same span in
        // milliseconds, 1400.
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        hero.SetRigid(1.4f);
        
        //----------------
        //Noise! Noise! Noise!
        //----------------
        
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, (int)(1.4f * 1000f));
        
         pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Myrddin_Skill", 0f, 1f));
        
        // Vec2 places the falling effects 5 units from the hit point toward the hero and 20 units
        // up.
        Vector3 Vec1 = hero.getPerformer().getPosition() - HitPosition;
        Vec1.Normalize();
        
        Vector3 Vec2 = Vec1 * 5f + new Vector3(0f, 20f, 0f);
        
        float currTime = 0f;
        float MiddleTime = .26f;
        float LinearMiove = .4f;
        
        //----------------
        //ATK
        //----------------
        
        Harmonic.Spawner spawner = new Harmonic.Spawner(hero.getPerformer().getGameObject());
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(spawner, spawner.GetActualObject());
        
        handler.PointAt(currTime, HitPosition, Vector3.zero, .5f, 0f);
        handler.Start();
        
        currTime += .525f;
        
        spawner = new Harmonic.Spawner("Efx/Skill/Myrddin_Grd_12");
        handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
        
        handler.Show(currTime, HitPosition, Vec2);
        handler.LinearMove(currTime, MiddleTime, HitPosition, new Vector3(0f, -.5f, 0f), false, 1.8f);
        handler.Destroy(currTime + MiddleTime + 1f, false);
        Harmonic.MaterialHandler material;
        handler.Start();
        
        float t = currTime + .025f;
        
        spawner = new Harmonic.Spawner("Efx/Skill/Myrddin_Grd_13");
        handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(t, HitPosition, Vec2);
        handler.LinearMove(t, MiddleTime, HitPosition, new Vector3(0f, -.5f, 0f), false, 1.8f);
        handler.SetEnable(t + MiddleTime + .05f,
                          GameHelper.FindGameObjectRecursive(spawner.GetActualObject(), "Myrddin_Grd_13_I"),
                          false);
        // Particle emission halts at 0.525 + 0.26 + 0.035 = 0.82 s, while the object itself lasts
        // until 0.55 + 0.26 + 5 = 5.81 s.
        handler.HaltPs(currTime + MiddleTime + .035f);
        handler.Destroy(t + MiddleTime + 5f, false);
        handler.Start();
        
        // Moves the timeline to impact: 0.525 + 0.26 + 0.015 = 0.8 s.
        currTime += MiddleTime + .015f;
        
        spawner = new Harmonic.Spawner("Efx/Skill/Myrddin_Grd_11");
        handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(currTime, HitPosition, new Vector3(0, .1f, 0));
            
         // The fireball sound starts 0.1 s before impact, at 0.7 s.
         pack.PushTask(new PlaySkillSound(hero, "Audio/Normal/Audio_CHR_BigFireBall", currTime - .1f, 1f));
        
        if(isDoubleAtk)
        {
            handler.SetEnable(currTime, GameHelper.FindGameObjectRecursive(spawner.GetActualObject(), "Myrddin_Grd_11_IIII"),
                              true);
            handler.SetEnable(currTime, GameHelper.FindGameObjectRecursive(spawner.GetActualObject(), "Myrddin_Grd_11_IIIIIIIIIIII"),
                              true);
        }
        
        handler.Destroy(currTime + 7.5f, false);
        handler.Start();

        spawner = new Harmonic.Spawner("Efx/Skill/Myrddin_Grd_14");
        handler = new Harmonic.PerformHandler(spawner, hero.getPerformer().getGameObject());
        handler.Show(currTime, HitPosition, new Vector3(0f, -.5f, 0f));
        handler.PointAt(currTime, HitPosition, Vec2, 0f, 0f);
        handler.Destroy(currTime + 7.5f, false);
        handler.Start();
        
        material = new Harmonic.MaterialHandler(spawner.GetActualObject());
        material.MaterialParamChange(currTime, .55f, "Myrddin_Grd_11_IIII", "_Sy", 1.2f);
        material.MaterialParamChange(currTime, .55f, "Myrddin_Grd_11_IIII", "_Oy", -.1f);
        material.Start();
        
        // Camera shake starts at the impact time.
        pack.PushTask(new DoShakeCamera("Myd", 1f, currTime, true));
        
        pack.MarkAsUnstoppable(.5f);
        // Cast reads this after the call returns, so the AOE timing follows any change to the
        // timeline above.
        F_TIME = currTime;
    }
}
