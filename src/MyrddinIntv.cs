/*
 * Hero skill aimed at a ground position. Cast stores, in fields, the levels and value lists of
 * three gifts (firing, stun, damage) and two buff definitions, for the AOE callbacks to use later.
 * It calls MyrddinAtkEffect, which sets F_TIME, and only then queues the AOEs, so that order must
 * hold. The main AOE at F_TIME calls AoeOP for skill damage plus optional burn and stun buffs.
 * When the damage gift is present, a second AOE one second later calls AoeOP_DMG for extra gift
 * damage.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using Harmonic;
using UnityEngine;

public class MyrddinIntv : SkillScript
{
    /// <summary>
    /// Number of buff IDs expected in the skill library entry: index 0 is the firing buff, index 1
    /// the stun buff.
    /// </summary>
    const int EffectCount = 2;
    const int GListCount = 3;
    /// <summary>
    /// Each gift level stays 0 unless Cast matches that gift, and a level of 0 turns its effect off
    /// in the callbacks.
    /// </summary>
    byte Skill_Level;
    byte FIRING_LEVEL;
    byte STUN_LEVEL;
    byte DMG_LEVEL;
    List<DWORD> FIRING_VALUES;
    List<DWORD> STUN_VALUES;
    List<DWORD> DMG_VALUES;
    BuffInfoC FIRING_BUFF;
    BuffInfoC STUN_BUFF;
    /// <summary>
    /// Impact time of the meteor, written by MyrddinAtkEffect and read by Cast when scheduling both
    /// AOEs.
    /// </summary>
    float F_TIME;

    public MyrddinIntv()
    {
        

    }

    public override void Cast(SkillContext context)
    {
        ActorHero Hero = context.caster as ActorHero;
        Vector3 HitPosition = context.position;
        SkillInfoC skillInfo = context.skillInfo;
        Skill_Level = context.IntvSkillLv;
        List<GiftAttribute> giftList = context.giftList as List<GiftAttribute>;
        List<GiftItem> intGrfitList = skillInfo.GiftList;
        // Gifts are read only when the skill lists exactly three gift slots. Otherwise the levels
        // and values keep their current values.
        if (intGrfitList.Count == GListCount)
        {
            foreach (GiftAttribute item in giftList)
            {
                UInt16 _giftID = item.GiftID;
                Byte _giftLevel = item.GiftLevel;
                GiftInfo _gift = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(_giftID);
                // Gift levels start at 1, so level 1 reads LvInfo[0].
                List<DWORD> _giftValue = _gift.LvInfo[_giftLevel - 1].vals;
                // The slot position decides the meaning: slot 0 is firing, slot 1 is stun, slot 2
                // is extra damage. An unmatched gift ID is ignored.
                if (_giftID == intGrfitList[0].GiftID.GetValue())
                {
                    FIRING_LEVEL = _giftLevel;
                    FIRING_VALUES = _giftValue;
                }
                else if (_giftID == intGrfitList[1].GiftID.GetValue())
                {
                    STUN_LEVEL = _giftLevel;
                    STUN_VALUES = _giftValue;
                }
                else if (_giftID == intGrfitList[2].GiftID.GetValue())
                {
                    DMG_LEVEL = _giftLevel;
                    DMG_VALUES = _giftValue;
                }
            }
        }
        SkillLibInfoC libInfo = SkillLibInfoC_Reader.getInstance().getInfo(skillInfo.LibId.GetValue());
        // With any other buff count the buff fields keep their current values, and AoeOP skips a
        // buff that is null.
        if(libInfo.BuffIDList.Count == EffectCount)
        {
            FIRING_BUFF = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
            STUN_BUFF = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue());
        }

        GameGridN gGrid = GameAttack.gCtl.GetAIManager().GetGameGridN();
        Cell aCell = gGrid.GetCell(CellHelp.Vec3ToPos2D(HitPosition));

        // The damage gift switches the visuals to the double variant and adds a second AOE over
        // cell set 1, one second after impact.
        if (DMG_LEVEL > 0)
        {
            MyrddinAtkEffect(Hero,HitPosition,true,skillInfo);
            pack.PushTask(new GenericAOE(F_TIME + 1.0f, Hero, skillInfo, aCell, TelvaTorLib.getAoeCells(skillInfo, 1), AoeOP_DMG,
                GLayerType_Enum.GLayerType_Ground, GLayerType_Enum.GLayerType_Sky));
        }
        else
        {
            MyrddinAtkEffect(Hero, HitPosition,false, skillInfo);
        }


        pack.PushTask(new GenericAOE(F_TIME, Hero, skillInfo, aCell, TelvaTorLib.getAoeCells(skillInfo, 0), AoeOP,
            GLayerType_Enum.GLayerType_Ground,GLayerType_Enum.GLayerType_Sky));
    }

    public void AoeOP(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

        foreach (CanPlacedUnit aUnit in Units)
        {
            DefenceTypeEnum defenceType = (DefenceTypeEnum)aUnit.unitAttribute.DefenceType;
            // The main blast skips allied units, buildings and traps.
            if (aUnit.sideType != caster.sideType && defenceType != DefenceTypeEnum.DefenceType_Build && defenceType != DefenceTypeEnum.DefenceType_Trap)
            {
                DamageContext aContext = DamageFactory.DamageContextPool.GetObject();
                aContext.srcUnit = caster;
                aContext.target = aUnit;
                aContext.srcSkillID = info.id.GetValue();
                MyrddinSkillValue.calcSkillDamage(aContext, Skill_Level);

                // do damage
                pack.PushTask(new DoDamage(0.0f, aContext));

                // The burn buff needs only its gift level and the CanAddBuff check. Stun also
                // needs a successful roll from calcIsStun.
                if (FIRING_BUFF != null && FIRING_LEVEL > 0 && LittleWhiteLib.CanAddBuff(aUnit, info))
                {
                    pack.PushTask(new AddBuff(0.0f, caster, aUnit, FIRING_BUFF, FIRING_LEVEL));
                }
                if (STUN_BUFF != null && STUN_LEVEL > 0 && LittleWhiteLib.CanAddBuff(aUnit, info))
                {
                    bool isStun = MyrddinSkillValue.calcIsStun(caster, aUnit, info, STUN_LEVEL);
                    if (isStun)
                    {
                        pack.PushTask(new AddBuff(0.0f, caster, aUnit, STUN_BUFF, STUN_LEVEL));
                    }
                }
            }
        }
    }

    public void AoeOP_DMG(CanPlacedUnit caster, SkillInfoC info, List<CanPlacedUnit> Units)
    {
        LittleWhiteLib.FilterUnitToOne(UnitsType_Enum.UnitsType_DefenceFlag, ref Units);

        foreach (CanPlacedUnit aUnit in Units)
        {
            // Unlike AoeOP, this only checks the side, so buildings and traps can take the extra
            // damage.
            if (aUnit.sideType != caster.sideType)
            {
                DamageContext aContext = DamageFactory.DamageContextPool.GetObject();
                aContext.srcUnit = caster;
                aContext.target = aUnit;
                aContext.srcSkillID = info.id.GetValue();
                aContext.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(caster);
                float dwDmg = MyrddinSkillValue.calcSkillDoubleDamage(caster, DMG_LEVEL, DMG_VALUES);
                // Only extraMagicDmg is filled here; base damage is left to the main AOE's
                // separate contexts.
                aContext.extraMagicDmg += dwDmg;

                // do damage
                pack.PushTask(new DoDamage(0.0f, aContext));
            }
        }
    }

    public void MyrddinAtkEffect(CanPlacedUnit hero,Vector3 HitPosition,bool isDoubleAtk,SkillInfoC info)
    {
        hero.getPerformer().getAnimController().PlaySkill(0, true);
        hero.SetRigid(1.4f);
        hero.getUnitStateCtrl().enterState(UNIT_STATE.US_FORCEDMOVE, 1400);

        pack.PushTask(new PlaySkillSound(hero, "Audio/Hero/Audio_Hero_Myrddin_Skill", 0.0f));

        Vector3 aVet = hero.getPerformer().getPosition() - HitPosition;
        aVet.Normalize();
        // Start offset from HitPosition: 5 units back toward the hero and 20 up, so the strokes
        // fall at a slant onto the target point.
        Vector3 _position = aVet * 5 + new Vector3(0, 20, 0);

        float fTime, FlyTime, StrokeTime;
        FlyTime = 0.26f;
        StrokeTime = 0.4f;
        fTime = 0f;

        //Message
        Spawner sp = new Spawner(hero.getPerformer().getGameObject());
        PerformHandler ph = new PerformHandler(sp, sp.GetActualObject());
        ph.PointAt(fTime, HitPosition, Vector3.zero, 0.5f, 0f);
        ph.Start();

        // Waits for the 0.5 s turn toward the hit point, plus 0.025 s.
        fTime += (0.5f + 0.025f);

        //Stroke
        sp = new Spawner("Efx/Skill/Myrddin_Grd_12");
        ph = new PerformHandler(sp, hero.getPerformer().getGameObject());
        ph.Show(fTime, HitPosition, _position);
        ph.LinearMove(fTime, FlyTime, HitPosition, new Vector3(0f, -0.5f, 0f), false, 1.8f);
        ph.Destroy(fTime + FlyTime + 1f, false);
        ph.Start();

        MaterialHandler mh;

        // The second stroke trails the first by 0.025 s.
        float fTime2 = fTime + 0.025f;

        sp = new Spawner("Efx/Skill/Myrddin_Grd_13");
        ph = new PerformHandler(sp, hero.getPerformer().getGameObject());
        ph.Show(fTime2, HitPosition, _position);
        ph.LinearMove(fTime2, FlyTime, HitPosition, new Vector3(0f, -0.5f, 0f), false, 1.8f);
        ph.SetEnable(fTime2 + FlyTime + 0.05f, GameHelper.FindGameObjectRecursive(sp.GetActualObject(), "Myrddin_Grd_13_I"), false);
        ph.HaltPs(fTime + FlyTime + 0.035f);
        ph.Destroy(fTime2 + FlyTime + 5f, false);
        ph.Start();

        // Impact time: 0.525 + 0.26 + 0.015 = 0.8 s. F_TIME takes this value, so the AOEs run at
        // 0.8 s and 1.8 s.
        fTime += FlyTime + 0.015f;

        sp = new Spawner("Efx/Skill/Myrddin_Grd_11");
        ph = new PerformHandler(sp, hero.getPerformer().getGameObject());
        ph.Show(fTime, HitPosition, new Vector3(0f, 0.1f, 0f));
        pack.PushTask(new PlaySkillSound(hero, "Audio/Normal/Audio_CHR_BigFireBall", fTime - 0.1f));

        // The double-damage variant turns on two extra child objects in the impact effect.
        if (isDoubleAtk)
        {
            ph.SetEnable(fTime, GameHelper.FindGameObjectRecursive(sp.GetActualObject(), "Myrddin_Grd_11_IIII"), true);
            ph.SetEnable(fTime, GameHelper.FindGameObjectRecursive(sp.GetActualObject(), "Myrddin_Grd_11_IIIIIIIIIIII"), true);
        }
        ph.Destroy(fTime + 7.5f, false);
        ph.Start();

        sp = new Spawner("Efx/Skill/Myrddin_Grd_14");
        ph = new PerformHandler(sp, hero.getPerformer().getGameObject());
        ph.Show(fTime, HitPosition, new Vector3(0f, -0.5f, 0f));
        ph.PointAt(fTime, HitPosition, _position, 0f, 0f);
        ph.Destroy(fTime + 7.5f, false);
        ph.Start();

        mh = new MaterialHandler(sp.GetActualObject());
        mh.MaterialParamChange(fTime, 0.55f, "Myrddin_Grd_11_IIII", "_Sy", 1.2f);
        mh.MaterialParamChange(fTime, 0.55f, "Myrddin_Grd_11_IIII", "_Oy", -0.1f);
        mh.Start();

        // The camera shake starts at the moment of impact.
        pack.PushTask(new DoShakeCamera("Myd", 1f, fTime+0.0f,true));
        pack.MarkAsUnstoppable(0.5f);

        F_TIME = fTime;
    }

    /// <summary>
    /// pars[0] equal to 0 asks for the base skill value. Any other value asks for a gift value,
    /// with pars[1] as the gift index. pars[2] is the skill ID and pars[3] the level.
    /// </summary>
    public override Int32[] GetSkillEfxValues(params Int32[] pars)
    {
        if (pars[0] == 0)
            return GetIntvSkillValues((UInt16)pars[2], (byte)pars[3]);
        else
            return GetGiftEfxValues((UInt16)pars[2], pars[1], (byte)pars[3]);
    }

    private Int32[] GetIntvSkillValues(UInt16 skillID, Byte Level)
    {
        Int32[] _array = new Int32[1];
        _array[0] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);

        return _array;
    }

    /// <summary>
    /// Index 0 returns the burn buff's lifespan and buff value. Index 1 returns the stun lifespan
    /// and stun value. Index 2 returns the damage gift's attack value. Any other index returns
    /// null.
    /// </summary>
    private Int32[] GetGiftEfxValues(UInt16 skillID, Int32 index, Byte Level)
    {
        Int32[] _array = null;

        SkillInfoC skillInfo = SkillInfoC_Reader.getInstance().getInfo(skillID);
        SkillLibInfoC libInfo = SkillLibInfoC_Reader.getInstance().getInfo(skillInfo.LibId.GetValue());
        // This refills the same buff fields that Cast uses, so calling it also changes what a
        // later AoeOP sees.
        if (libInfo.BuffIDList.Count == EffectCount)
        {
            FIRING_BUFF = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[0].BuffID.GetValue());
            STUN_BUFF = BuffInfoC_Reader.getInstance().getInfo(libInfo.BuffIDList[1].BuffID.GetValue());
        }
        switch (index)
        {
            case 0:
                _array = new Int32[2];
                _array[0] = (Int32)FIRING_BUFF.LifeSpan.GetValue();
                _array[1] = LittleWhiteLib.CalcBuffValue(FIRING_BUFF.id.GetValue(),Level);
                break;
            case 1:
                _array = new Int32[2];
                _array[0] = (Int32)STUN_BUFF.LifeSpan.GetValue();
                _array[1] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Stun, skillID, Level);
                break;
            case 2:
                _array = new Int32[1];
                GiftInfo _gift = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(skillInfo.GiftList[2].GiftID.GetValue());
                List<DWORD> _giftValue = _gift.LvInfo[Level - 1].vals;
                _array[0] = (int)LittleWhiteLib.CalcGiftAtkValue(Level, _giftValue);
                break;
            default:
                break;
        }

        return _array;
    }
}

internal class MyrddinSkillValue
{
    public static void calcSkillDamage(DamageContext context,Byte Skill_Level)
    {
        CanPlacedUnit caster = context.srcUnit;
        bool bDamgeTrue = LittleWhiteLib.IsIgnoreDefByPAB(caster);
        context.directDmg = bDamgeTrue;
        context.baseMagicDmg = LittleWhiteLib.CalcDmg(context, false, false, Skill_Level);
    }

    public static float calcSkillDoubleDamage(CanPlacedUnit hero, Byte level, List<DWORD> values)
    {
        float atk = 0;
        atk =  LittleWhiteLib.CalcGiftAtkValue(hero, level, values, false);
        return atk;
    }

    /// <summary>
    /// Returns 0 unless there are at least three values. Example: MagicAttack 200, values 10, 5, 50
    /// and level 2 give (200×0.5 + 10 + 10) × 1.5 / 6 = 30.
    /// </summary>
    public static float calcFiringBuffDamage(CanPlacedUnit hero,Byte level,List<DWORD> values)
    {
        float atk = 0;
        if (values != null && values.Count > 2)
        {
            atk = ((float)hero.MagicAttack * (((float)values[2].GetValue()) / 100) + (float)values[0].GetValue() + (float)(values[1].GetValue() * level)) * 1.5f / 6f;
        }
        return atk;
    }

    /// <summary>
    /// The roll uses the stun gift level; the 0 argument is passed through as it stands.
    /// </summary>
    public static bool calcIsStun(CanPlacedUnit caster, CanPlacedUnit target, SkillInfoC info, Byte level)
    {
        bool _isStun = false;
        _isStun = LittleWhiteLib.CalcStun(caster, target, info.id.GetValue(), 0, level);
        return _isStun;
    }
}
