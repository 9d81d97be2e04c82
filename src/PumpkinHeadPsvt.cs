/*
 * Copies a summon's combat numbers from its master when the passive runs, and answers value
 * queries for the same skill. Cast reads the master's three gifts (directly from a hero, or
 * through TelvaTorLib for a non-hero master). It raises the summon's magic attack and stun resist
 * to match the master's, queues two buffs on the summon and writes their numbers into its buff
 * controller. GetSkillEfxValues reads the same config tables to return display numbers.
 * GhostDanceValue holds the formulas, and buff and gift data live in instance fields that Cast and
 * the query methods share.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;

public class PumpkinHeadPsvt : SkillScript
{
    #region override methods

    public override void Cast(SkillContext context)
    {
        // The passive's caster is the summon itself, so every buff and attribute change lands on
        // it, while the numbers come from its SummonMaster.
        CanPlacedUnit target = context.caster;
        PsvtSkillItem psvSkillItem = context.psvSkillItem;
        CanPlacedUnit hero = context.caster.SummonMaster;
        byte skillLevel = 1;
        List<GiftAttribute> datas;
        CanPlacedUnit heroUnit = null;
        if (hero.IsHero)
        {
            ActorHero actorHero = hero as ActorHero;
            datas = actorHero.GetGiftAttrList();
            heroUnit = actorHero;
            skillLevel = actorHero.GetIntvSkillLv();
        }
        else
        {
            heroUnit = hero;
            // A non-hero master has no gift list, so its gifts and level are derived from the
            // first entry of its initiative skill list.
            SkillInfoC iskill = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(heroUnit.unitAttribute.InitiativeSkillIDList[0]);
            datas = TelvaTorLib.setMonsterHeroGift(heroUnit, iskill);
            skillLevel = TelvaTorLib.setMonsterHeroSkillLevel(heroUnit);
        }
        // A gift's role is set by its position in the list: first is overhit, second stun, third
        // power-down. If two entries share an ID, the earlier branch takes both, and the later
        // role is not set by this loop.
        foreach (var data in datas)
        {
            ushort giftID = data.GiftID;
            byte giftLv = data.GiftLevel;
            GiftInfo info = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(giftID);
            // Gift levels are 1-based: level 1 reads entry 0 of the level table.
            List<DWORD> values = info.LvInfo[giftLv - 1].vals;
            if (giftID == datas[0].GiftID)
            {
                OVERHIT_LEVEL = giftLv;
                OVERHIT_VALUES = values;
            }
            else if (giftID == datas[1].GiftID)
            {
                STUN_LEVEL = giftLv;
                STUN_VALUES = values;
            }
            else if (giftID == datas[2].GiftID)
            {
                POWERDOWN_LEVEL = giftLv;
                POWERDOWN_VALUES = values;
            }
        }
        // The lib must list exactly BuffCount buffs. Indices 0 and 1 are the two buffs queued
        // below, and 2 to 5 are buff IDs passed to them as parameters.
        SkillLibInfoC info2 = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(psvSkillItem.libId);
        // If the count differs, the two buff fields keep what an earlier call stored, or stay
        // null, and null skips all the buff work.
        if (info2.BuffIDList.Count == BuffCount)
        {
            End_HIT_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(info2.BuffIDList[0].BuffID.GetValue());
            ATK_HIT_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(info2.BuffIDList[1].BuffID.GetValue());
        }
        // Raises the summon's magic attack by the gap to its master's: a master at 500 and a
        // summon at 120 gives +380. The change is negative if the summon is higher.
        float dmg = heroUnit.MagicAttack - target.MagicAttack;
        LittleWhiteLib.AttrChange(target, context, AttrEnhanceType.MagicAtkPlus, dmg);
        if (End_HIT_BUFF != null && ATK_HIT_BUFF != null)
        {
            // The end-hit buff is queued only when the first gift is present, at level 1. Its
            // damage and stun values come from that gift's values.
            if (OVERHIT_LEVEL > 0)
            {
                pack.PushTask(new AddBuff(0f, target, target, End_HIT_BUFF, 1));
                if (info2.BuffIDList.Count == BuffCount)
                {
                    // Parameters sit in the summon's buff controller, keyed by the buff's ID.
                    target.GetBuffController().SetParamter(End_HIT_BUFF.id.GetValue(), PumpkinHeadSuicideBuff.RESULT_STUNBUFFID, info2.BuffIDList[5].BuffID.GetValue());
                }
                target.GetBuffController().SetParamter(End_HIT_BUFF.id.GetValue(), PumpkinHeadSuicideBuff.RESULT_DMG, GhostDanceValue.calcEndDmgValue(heroUnit, OVERHIT_LEVEL, OVERHIT_VALUES));
                target.GetBuffController().SetParamter(End_HIT_BUFF.id.GetValue(), PumpkinHeadSuicideBuff.RESULT_STUN, GhostDanceValue.calcEndStunValue(heroUnit, OVERHIT_LEVEL, OVERHIT_VALUES));
            }
            if (info2.BuffIDList.Count == BuffCount)
            {
                // The on-attack buff gets three more buff IDs, from lib indices 2, 3 and 4.
                target.GetBuffController().SetParamter(ATK_HIT_BUFF.id.GetValue(), PumpkinHeadHitBuff.RESULT_STUNBUFFID, info2.BuffIDList[2].BuffID.GetValue());
                target.GetBuffController().SetParamter(ATK_HIT_BUFF.id.GetValue(), PumpkinHeadHitBuff.RESULT_PHYBUFFID, info2.BuffIDList[3].BuffID.GetValue());
                target.GetBuffController().SetParamter(ATK_HIT_BUFF.id.GetValue(), PumpkinHeadHitBuff.RESULT_MAGICBUFFID, info2.BuffIDList[4].BuffID.GetValue());
            }
            LittleWhiteLib.AttrChange(target, context, AttrEnhanceType.StunResistPlus, hero.StunResist);
            if (STUN_LEVEL > 0)
            {
                // Penetration is the stun gift's third value. The hit damage uses the passive's
                // own skill info at the stun gift's level.
                target.GetBuffController().SetParamter(ATK_HIT_BUFF.id.GetValue(), PumpkinHeadHitBuff.RESULT_STUN_PEN, GhostDanceValue.calcStunValuePer(heroUnit, STUN_LEVEL, STUN_VALUES));
                target.GetBuffController().SetParamter(ATK_HIT_BUFF.id.GetValue(), PumpkinHeadHitBuff.RESULT_STUN, GhostDanceValue.calcStunValue(heroUnit, STUN_LEVEL, STUN_VALUES));
                target.GetBuffController().SetParamter(ATK_HIT_BUFF.id.GetValue(), PumpkinHeadHitBuff.RESULT_STUN_DMG, GhostDanceValue.calcStunDmgValue(heroUnit, psvSkillItem.info, STUN_LEVEL));
            }
            if (POWERDOWN_LEVEL > 0)
            {
                target.GetBuffController().SetParamter(ATK_HIT_BUFF.id.GetValue(), PumpkinHeadHitBuff.RESULT_WEAKEN_PEN, GhostDanceValue.calcGiftDownPer(heroUnit, POWERDOWN_LEVEL, POWERDOWN_VALUES));
                target.GetBuffController().SetParamter(ATK_HIT_BUFF.id.GetValue(), PumpkinHeadHitBuff.RESULT_WEAKEN_LV, POWERDOWN_LEVEL);
            }
            // Queued after all its parameters are written, at the master's skill level rather than
            // a gift level.
            pack.PushTask(new AddBuff(0f, target, target, ATK_HIT_BUFF, skillLevel));
        }
        PlayEffect(target, context.position);
    }
    #endregion

    #region internal

    /// <summary>
    /// Shows the effect on the summon's game object after 0.225 and removes it at 10.225.
    /// </summary>
    private void PlayEffect(CanPlacedUnit caster, Vector3 Postion)
    {
        float delay = 0;
        delay += 0.225f;
        Harmonic.Spawner ResSpa = new Harmonic.Spawner("Efx/Skill/Jack_Skill_New");
        Harmonic.PerformHandler PerHandler = new Harmonic.PerformHandler(ResSpa, caster.getPerformer().getGameObject());
        PerHandler.Show(delay, caster.getPerformer().getGameObject(), Vector3.zero);
        PerHandler.Destroy(delay + 10, false);
        PerHandler.Start();
    }
    #endregion

    #region Interface of Go Action

    /// <summary>
    /// pars[0] chooses the mode. With 0, it uses pars[2] as the skill ID and pars[3] as the level;
    /// any other value returns one gift's values, with pars[1] as the gift index. For example, {1,
    /// 2, id, 3} asks for gift 2 at level 3.
    /// </summary>
    public override int[] GetSkillEfxValues(params int[] pars)
    {
        if (pars[0] == 0)
        {
            return GetIntvSkillValues((ushort)pars[2], (byte)pars[3]);
        }
        return GetGiftEfxValues((ushort)pars[2], pars[1], (byte)pars[3]);
    }

    /// <summary>
    /// Returns the on-attack buff's lifespan and its value at the level, and overwrites the
    /// ATK_HIT_BUFF field that Cast also uses.
    /// </summary>
    private int[] GetIntvSkillValues(ushort skillID, byte Level)
    {
        int[] ret = new int[2];
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        SkillLibInfoC info2 = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        if (info2.BuffIDList.Count == BuffCount)
        {
            ATK_HIT_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(info2.BuffIDList[1].BuffID.GetValue());
        }
        ret[0] = (int)ATK_HIT_BUFF.LifeSpan.GetValue();
        ret[1] = LittleWhiteLib.CalcBuffValue(ATK_HIT_BUFF.id.GetValue(), Level);
        return ret;
    }

    /// <summary>
    /// Buff IDs come from skillID's lib, but gift IDs always come from the gift list of skill 610,
    /// by index. Returns null for an index other than 0 to 2, or when the level's value list is too
    /// short.
    /// </summary>
    private int[] GetGiftEfxValues(ushort skillID, int index, byte Level)
    {
        int[] ret = null;
        SkillInfoC pinfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(610);
        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        SkillLibInfoC info2 = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());

        if (info2.BuffIDList.Count == BuffCount)
        {
            End_HIT_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(info2.BuffIDList[0].BuffID.GetValue());
            ATK_HIT_BUFF = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(info2.BuffIDList[1].BuffID.GetValue());
        }
        switch (index)
        {
            case 0:
                GiftInfo giftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(pinfo.GiftList[0].GiftID.GetValue());
                List<DWORD> vals = giftInfo.LvInfo[Level - 1].vals;
                // Returns the attack value, the lifespan of lib buff 5 (the stun buff Cast gives
                // the end-hit buff) and a stun value built from values 3 and 4 only, as
                // calcEndStunValue does.
                if (vals.Count >= 5)
                {
                    ret = new int[3];
                    ret[0] = (int)LittleWhiteLib.CalcGiftAtkValue(Level, vals);
                    BuffInfoC CRIT_BUFF_INFO = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(info2.BuffIDList[5].BuffID.GetValue());
                    ret[1] = (int)CRIT_BUFF_INFO.LifeSpan.GetValue();
                    List<DWORD> stunvals = new List<DWORD>();
                    stunvals.Add(vals[3]);
                    stunvals.Add(vals[4]);
                    ret[2] = (int)LittleWhiteLib.CalcGiftStunValue(Level, stunvals);
                }
                break;
            case 1:
                giftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(pinfo.GiftList[1].GiftID.GetValue());
                vals = giftInfo.LvInfo[Level - 1].vals;
                // Returns the third value as penetration, the lifespan of lib buff 2, the stun
                // value, and the skill's damage value at this level.
                if (vals.Count >= 3)
                {
                    ret = new int[4];
                    ret[0] = (int)vals[2].GetValue();
                    BuffInfoC StunInfo = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(info2.BuffIDList[2].BuffID.GetValue());
                    ret[1] = (int)StunInfo.LifeSpan.GetValue();
                    ret[2] = (int)LittleWhiteLib.CalcGiftStunValue(Level, vals);
                    ret[3] = LittleWhiteLib.CalcSkillValue(EffectRule_Type_Enum.Damage, skillID, Level);
                }
                break;
            case 2:
                giftInfo = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(pinfo.GiftList[2].GiftID.GetValue());
                vals = giftInfo.LvInfo[Level - 1].vals;
                if (vals.Count >= 1)
                {
                    ret = new int[2];
                    ret[0] = (int)vals[0].GetValue();
                    // Abs turns lib buff 3's value into a positive magnitude.
                    ret[1] = Mathf.Abs(LittleWhiteLib.CalcBuffValue(info2.BuffIDList[3].BuffID.GetValue(), Level));
                }
                break;
            default:
                break;
        }
        return ret;
    }
    #endregion
    #region Internal

    /// <summary>
    /// Gift levels for the three roles. A level of 0 skips that role in Cast, and a gift missing
    /// from a later list leaves the earlier level in place.
    /// </summary>
    private byte OVERHIT_LEVEL;
    private byte STUN_LEVEL;
    private byte POWERDOWN_LEVEL;
    private List<DWORD> OVERHIT_VALUES;
    private List<DWORD> STUN_VALUES;
    private List<DWORD> POWERDOWN_VALUES;
    /// <summary>
    /// Both must be set for Cast to queue either buff.
    /// </summary>
    private BuffInfoC End_HIT_BUFF;
    private BuffInfoC ATK_HIT_BUFF;
    private const int BuffCount = 6;
    #endregion
}

class GhostDanceValue
{
    public GhostDanceValue()
    {
    }

    /// <summary>
    /// One third of the single-hit damage, in float: a CalcDmg of 300 gives 300 × 2 / 6 = 100.
    /// </summary>
    public static float calcBaseDmg(CanPlacedUnit hero, SkillInfoC info, byte Skill_Level)
    {
        #region description
        // 单次攻击力×2/6
        #endregion
        float dmg = LittleWhiteLib.CalcDmg(hero, info, false, Skill_Level) * 2 / 6;
        return dmg;
    }
    public static float calcEndDmgValue(CanPlacedUnit hero, byte level, List<DWORD> values)
    {
        #region description
        // 造成大量物理魔法伤害，自己魔攻×（值1%）+固定值一（值2）+固定值二（值3+提升值4×(等级-1)）
        #endregion
        float dmg = 0;
        // Returns 0 unless there are at least three values.
        if (values != null && values.Count >= 3)
        {
            dmg = LittleWhiteLib.CalcGiftAtkValue(hero, level, values, false);
        }
        return dmg;
    }

    public static float calcEndStunValue(CanPlacedUnit hero, byte level, List<DWORD> values)
    {
        #region description
        // 施加晕眩buff的晕眩值
        #endregion
        float dmg = 0;
        if (values != null && values.Count >= 5)
        {
            // Only the fourth and fifth values feed the stun calculation, so they are copied into
            // a two-item list.
            List<DWORD> stunvals = new List<DWORD>();
            stunvals.Add(values[3]);
            stunvals.Add(values[4]);
            dmg = LittleWhiteLib.CalcGiftStunValue(level, stunvals);
        }
        return dmg;
    }

    public static float calcStunValue(CanPlacedUnit hero, byte level, List<DWORD> values)
    {
        #region description
        // 攻击时施加晕眩buff的晕眩值
        #endregion
        float dmg = 0;
        if (values != null && values.Count >= 2)
        {
            dmg = LittleWhiteLib.CalcGiftStunValue(level, values);
        }
        return dmg;
    }

    public static uint calcStunValuePer(CanPlacedUnit hero, byte level, List<DWORD> values)
    {
        #region description
        // 攻击时晕眩伤害的穿透
        #endregion
        uint per = 0;
        // Needs three values; the third is returned as the penetration.
        if (values != null && values.Count >= 3)
        {
            per = values[2].GetValue();
        }
        return per;
    }

    /// <summary>
    /// The full CalcDmg result, without the reduction that calcBaseDmg applies.
    /// </summary>
    public static float calcStunDmgValue(CanPlacedUnit hero, SkillInfoC info, byte level)
    {
        #region description
        // 攻击时晕眩伤害
        #endregion
        float hit = LittleWhiteLib.CalcDmg(hero, info, false, level);
        return hit;
    }

    public static uint calcGiftDownPer(CanPlacedUnit hero, byte level, List<DWORD> values)
    {
        #region description
        // 攻击时降低物防、魔防的穿透值
        #endregion
        uint per = 0;
        if (values != null && values.Count >= 1)
        {
            per = values[0].GetValue();
        }
        return per;
    }

    /// <summary>
    /// Reads values 0, 1 and 2 with no count check, so callers must pass at least three. With
    /// MagicAttack 400, values {50, 10, 25} and level 3: 400 × 0.25 + 50 + 10 × 3 = 180, returned
    /// as -180.
    /// </summary>
    public static float calcPhyMagDown(CanPlacedUnit hero, byte level, List<DWORD> values)
    {
        #region description
        // 物防、魔防追加负值
        #endregion
        float value = hero.MagicAttack * ((float)values[2].GetValue() / 100f) + (float)values[0].GetValue() + (float)(values[1].GetValue() * level);
        return -value;
    }
}
