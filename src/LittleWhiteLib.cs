/*
 * Static helpers that turn skill and buff configuration into combat numbers and unit attribute
 * changes. Most methods follow one path: resolve a SkillInfoC or BuffInfoC, follow its LibId to
 * the library entry through the DataReaderClassEx singletons, and scan EffectList for an item with
 * the wanted EffectRule_Type_Enum and parameter count. They then combine those parameters with a
 * unit stat and a level. Buff damage and heal totals are split by a hit count built from LifeSpan,
 * Padding and ActOnAwake. AttrChange and RemoveAttrChange share a key made of "skill" or "buff"
 * followed by the id, so an added enhancement can be removed by id.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

/// <summary>
/// 技能、Buff逻辑的工具类
/// </summary>
public class LittleWhiteLib
{
    /// <summary>
    /// 概率判定
    /// </summary>
    /// <param name="percentage">概率[1~100]</param>
    public static bool isHit(uint percentage)
    {
        // Draws a value from LERandomGen.Range with bounds 0 and 101 and counts a hit when
        // percentage is at least the draw. For example, percentage 30 hits on draws 0 through 30
        // and misses on 31 and above. A percentage of 0 still hits on a draw of 0, and a
        // percentage at or above 101 hits on every draw within those bounds.
        uint grep = LERandomGen.Range(0u, 101u);
        if (percentage >= grep)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 随机判定
    /// </summary>
    /// <param name="min">确定性的区间的最小值</param>
    /// <param name="max">确定性的区间的最大值</param>
    public static uint isHit(uint min, uint max)
    {
        // Unlike the one-argument overload, this returns the drawn value, not a hit flag. The
        // upper bound passed is max + 1, the same one-past pattern as the 101 used above; for
        // example, min 5 and max 10 call Range(5, 11).
        uint grep = LERandomGen.Range(min, max + 1);
        return grep;
    }

    /// <summary>
    /// 计算伤害
    /// </summary>
    /// <param name="Context">伤害上下文</param>
    /// <param name="isOnlyShow">仅仅用于显示数值</param>
    /// <param name="isPhyDmg">是否是物理攻击</param>
    public static float CalcDmg(DamageContext Context, bool isOnlyShow, bool isPhyDmg = true, byte Level = 1)
    {
        // Takes the formula parameters from the context's source: a nonzero srcSkillID is used
        // before srcBuffID, and both zero give 0. A is a flat amount, B scales the caster's attack
        // stat, C is multiplied by Level and D scales the target's FullHp. B defaults to 1, so a
        // source with no matching Damage item still yields baseAtk. Buff sources divide the total
        // over getHitN hits, and the result is clamped at 0.
        float Ret = 0f, A = 0f, B = 1f, C = 0f, D = 0f, baseAtk = 0f;
        ushort srcIDFlg = 0, srcBuffID = 0;
        float getHitN = 1f;

        if (null == Context)
        {
             return 0f;
        }

        //“直接伤害” 无视攻击力
        if (false == Context.directDmg)
        {
            //物理攻击
            if (true == isPhyDmg)
            {
                // Reached only when directDmg is false. With directDmg set, baseAtk stays 0, so B
                // scales nothing and only A, C times Level and the HP term remain.
                baseAtk = Context.srcUnit.Attack;
            }
            //法术攻击
            else
            {
                baseAtk = Context.srcUnit.MagicAttack;
            }           
        }
        // The skill id takes priority; the buff id is consulted only when srcSkillID is 0.
        srcIDFlg = Context.srcSkillID;
        srcBuffID = Context.srcBuffID;
        
        //计算伤害值
        if (srcIDFlg != 0)
        {
            //技能
            SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(Context.srcSkillID);
            // The SkillInfoC for srcSkillID must exist, because its LibId is read directly; only
            // the library lookup result is null-checked.
            SkillLibInfoC libInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
            {
                if (null != libInfoC)
                {
                    foreach (EffectItem item in libInfoC.EffectList)
                    {
                        // Only items with exactly four parameters carry the A, B, C, D layout.
                        // Items with other counts are skipped even when their Type is Damage.
                        if (item.EffectParamList.Count != 4)
                        {
                            continue;
                        }

                        // There is no break, so when several four-parameter Damage items exist,
                        // the last one in EffectList supplies A to D.
                        if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Damage)
                        {
                            //伤害
                            A = item.EffectParamList[0].Param.GetValue();
                            B = item.EffectParamList[1].Param.GetValue();
                            C = item.EffectParamList[2].Param.GetValue();
                            D = item.EffectParamList[3].Param.GetValue();
                        }
                    }
                }
            }
        }
        else
        {
            if (srcBuffID != 0)
            {
                //buff
                BuffInfoC buffInfoC = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(Context.srcBuffID);
                // As with skills, the BuffInfoC must exist; its LibId selects the BuffLibInfoC,
                // and the last four-parameter Damage item wins.
                BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(buffInfoC.LibId.GetValue());
                {
                    if (null != buffLibInfoC)
                    {
                        foreach (EffectItem item in buffLibInfoC.EffectList)
                        {
                            if (item.EffectParamList.Count != 4)
                            {
                                continue;
                            }
                            
                            if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Damage)
                            {
                                //伤害
                                A = item.EffectParamList[0].Param.GetValue();
                                B = item.EffectParamList[1].Param.GetValue();
                                C = item.EffectParamList[2].Param.GetValue();
                                D = item.EffectParamList[3].Param.GetValue();
                            }
                        }
                    }
                }
                // A Padding of 0 leaves getHitN at 1, so the full amount is returned. Otherwise
                // the amount is split over LifeSpan / Padding ticks, plus one when ActOnAwake is
                // positive. For example, LifeSpan 10 and Padding 2 give 5 hits, or 6 with
                // ActOnAwake, so a total of 600 becomes 100 per hit.
                if (buffInfoC.Padding.GetValue() > 0)
                {
                    // The quotient is formed in the type GetValue returns before it is stored in
                    // the float getHitN. With integer fields, LifeSpan 10 and Padding 3 give 3,
                    // not 3.33.
                    getHitN = buffInfoC.LifeSpan.GetValue() / buffInfoC.Padding.GetValue();
                    if (buffInfoC.ActOnAwake.GetValue() > 0)
                    {
                        getHitN = getHitN + 1;
                    }
                }
            }
            else
            {
                // Neither id is set, so there is no configured source and the result is 0.
                return 0f;
            }
        }

        //计算
        if (isOnlyShow)
        {
            // The display path leaves out the D term, so it reads nothing from Context.target.
            // With baseAtk 200, A 100, B 1.5, C 10 and Level 3, the total is 100 + 300 + 30 = 430,
            // which is then divided by getHitN. Mathf.Max raises a negative total to 0.
            Ret = Mathf.Max((A + (baseAtk * B) + C * Level) / getHitN, 0.0f);
        }
        else
        {
            // The combat path adds the target's FullHp times D. With FullHp 1000 and D 0.05, the
            // example above grows by 50 to 480, which is 120 per hit when getHitN is 4.
            Ret = Mathf.Max((A + (baseAtk * B) + C * Level + Context.target.FullHp * D) / getHitN, 0.0f);
        }

        return Ret;
    }

    /// <summary>
    /// 计算伤害
    /// </summary>
    /// <param name="Info">buff信息</param>
    /// <param name="Level">等级</param>
    public static float CalcDmg(BuffInfoC Info, byte Level = 1)
    {
        // Gives per-hit buff damage from configuration alone. Only A and C of the last
        // four-parameter Damage item are read, so B, D and all unit stats play no part. The result
        // is (A + C times Level) / getHitN with no clamp at 0, so negative configured values stay
        // negative.
        float Ret = 0f, A = 0f, C = 0f;
        float getHitN = 1f;

        // Info must be non-null. A missing library entry leaves A and C at 0, so the result is 0.
        BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != buffLibInfoC)
            {
                foreach (EffectItem item in buffLibInfoC.EffectList)
                {
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    
                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Damage)
                    {
                        //伤害
                        A = item.EffectParamList[0].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                    }
                }
            }
        }
        // Uses the same hit-count rule as the context overload: Padding 0 means one hit, otherwise
        // LifeSpan / Padding, plus one when ActOnAwake is positive.
        if (Info.Padding.GetValue() > 0)
        {
            getHitN = Info.LifeSpan.GetValue() / Info.Padding.GetValue();
            if (Info.ActOnAwake.GetValue() > 0)
            {
                getHitN = getHitN + 1;
            }
        }
        //计算
        Ret = (A + C * Level) / getHitN;

        return Ret;
    }

    /// <summary>
    /// 计算伤害
    /// </summary>
    /// <param name="Caster">施法者</param>
    /// <param name="Info">用于伤害计算的信息</param>
    /// <param name="isPhyDmg">是否是物理攻击</param>
    public static float CalcDmg(CanPlacedUnit Caster, BuffInfoC Info, bool isPhyDmg = true, byte Level = 1)
    {
        // Computes buff damage for a given caster instead of a context. The D term scales the
        // caster's own FullHp rather than a target's. The total is divided by the same hit count
        // as the other buff overloads and is not clamped at 0.
        float Ret = 0f, A = 0f, B = 1f, C = 0f, D = 0f, baseAtk = 0f;
        float getHitN = 1f;

        if (true == isPhyDmg)
        {
            baseAtk = (float)Caster.Attack;
        }
        else
        {
            baseAtk = (float)Caster.MagicAttack;
        }

        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        // Effects are read from the buff library keyed by Info.LibId; the last four-parameter
        // Damage item supplies A to D.
        BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != buffLibInfoC)
            {
                foreach (EffectItem item in buffLibInfoC.EffectList)
                {
                    //过滤无关的效果
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Damage)
                    {
                        //伤害
                        A = item.EffectParamList[0].Param.GetValue();
                        B = item.EffectParamList[1].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                        D = item.EffectParamList[3].Param.GetValue();
                    }
                }
            }
        }
        if (Info.Padding.GetValue() > 0)
        {
            getHitN = Info.LifeSpan.GetValue() / Info.Padding.GetValue();
            if (Info.ActOnAwake.GetValue() > 0)
            {
                getHitN = getHitN + 1;
            }
        }
        //计算
        Ret = (A + (baseAtk * B) + C * Level + Caster.FullHp * D) / getHitN;

        // With Attack 200, A 50, B 1, C 5, Level 2, caster FullHp 2000 and D 0.01, the total is 50
        // + 200 + 10 + 20 = 280, or 70 per hit over 4 hits.
        return Ret;
    }

    /// <summary>
    /// 计算伤害
    /// </summary>
    /// <param name="Caster">施法者</param>
    /// <param name="Info">用于伤害计算的信息</param>
    /// <param name="isPhyDmg">是否是物理攻击</param>
    public static float CalcDmg(CanPlacedUnit Caster, SkillInfoC Info, bool isPhyDmg = true, byte Level = 1)
    {
        // Computes skill damage for a given caster. Unlike the buff overloads, there is no
        // hit-count division. The loop breaks on the first four-parameter Damage item, so the
        // earliest such item in EffectList wins. The D term scales the caster's own FullHp, and
        // the total is not clamped at 0.
        float Ret = 0f, A = 0f, B = 1f, C = 0f, D = 0f, baseAtk = 0f;

        if (true == isPhyDmg)
        {
            baseAtk = (float)Caster.Attack;
        }
        else
        {
            baseAtk = (float)Caster.MagicAttack;
        }

        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    //过滤无关的效果
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Damage)
                    {
                        //伤害
                        A = item.EffectParamList[0].Param.GetValue();
                        B = item.EffectParamList[1].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                        D = item.EffectParamList[3].Param.GetValue();
                        break;
                    }
                }
            }
        }
        //计算
        Ret = (A + (baseAtk * B) + C * Level + Caster.FullHp * D);

        // With Attack 300, A 20, B 1.2, C 4, Level 5 and D 0, the result is 20 + 360 + 20 = 400.
        return Ret;
    }

    /// <summary>
    /// 计算治疗
    /// </summary>
    /// <param name="Context">技能上下文</param>
    /// <param name="isOnlyShow">仅仅用于显示数值</param>
    /// <param name="isPhyDmg">是否是物理攻击</param>
    public static float CalcHeal(DamageContext Context, bool isOnlyShow, bool isPhyDmg = true, byte Level = 1)
    {
        // Mirrors the context damage overload but scans Heal items instead of Damage items. It
        // always reads the caster's Attack or MagicAttack, with no directDmg check, and does not
        // divide buff heals by a hit count. A nonzero srcSkillID is used before srcBuffID, and
        // both zero give 0. Both paths clamp at 0, and only the combat path adds the target FullHp
        // term.
        float Ret = 0f, A = 0f, B = 1f, C = 0f, D = 0f, baseHP = 0f;
        ushort srcIDFlg = 0;
        // srcBuffID is held as a float here. Every ushort value converts to float exactly, so the
        // comparison with 0 below behaves like an integer test.
        float srcBuffID = 0f;

        if (null == Context)
        {
            return 0f;
        }

        //治疗基础值
        if (true == isPhyDmg)
        {
            baseHP = (float)Context.srcUnit.Attack;
        }
        else
        {
            baseHP = (float)Context.srcUnit.MagicAttack;
        }
        srcIDFlg = Context.srcSkillID;
        srcBuffID = Context.srcBuffID;
        if (srcIDFlg != 0)
        {
            //技能
            SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(Context.srcSkillID);
            // The SkillInfoC must exist for srcSkillID, because its LibId is read without a null
            // check.
            SkillLibInfoC libInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
            {
                if (null != libInfoC)
                {
                    foreach (EffectItem item in libInfoC.EffectList)
                    {
                        if (item.EffectParamList.Count != 4)
                        {
                            continue;
                        }

                        // There is no break: the last four-parameter Heal item supplies A to D.
                        if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Heal)
                        {
                            //治疗
                            A = item.EffectParamList[0].Param.GetValue();
                            B = item.EffectParamList[1].Param.GetValue();
                            C = item.EffectParamList[2].Param.GetValue();
                            D = item.EffectParamList[3].Param.GetValue();
                        }
                    }
                }
            }
        }
        else if (0x00000000 != srcBuffID)
        {
            //buff
            BuffInfoC buffInfoC = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(Context.srcBuffID);
            // The buff branch reads Heal items the same way and also keeps the last match.
            BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(buffInfoC.LibId.GetValue());
            {
                if (null != buffLibInfoC)
                {
                    foreach (EffectItem item in buffLibInfoC.EffectList)
                    {
                        if (item.EffectParamList.Count != 4)
                        {
                            continue;
                        }
                        
                        if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Heal)
                        {
                            //治疗
                            A = item.EffectParamList[0].Param.GetValue();
                            B = item.EffectParamList[1].Param.GetValue();
                            C = item.EffectParamList[2].Param.GetValue();
                            D = item.EffectParamList[3].Param.GetValue();
                        }
                    }
                }
            }
        }
        else
        {
            return 0f;
        }

        //计算
        if (isOnlyShow)
        {
            // With MagicAttack 150 (isPhyDmg false), A 40, B 2, C 6 and Level 2, the display value
            // is 40 + 300 + 12 = 352.
            Ret = Mathf.Max((A + baseHP * B + C * Level), 0f);
        }
        else
        {
            // Adds the target's FullHp times D. With FullHp 800 and D 0.1, the example above
            // becomes 432.
            Ret = Mathf.Max((A + baseHP * B + C * Level + Context.target.FullHp * D), 0f);
        }
        return Ret;
    }

    /// <summary>
    /// 计算治疗
    /// </summary>
    /// <param name="Caster">施法者</param>
    /// <param name="Info">用于治疗计算的信息</param>
    /// <param name="isPhyDmg">是否是物理攻击</param>
    public static float CalcHeal(CanPlacedUnit Caster, SkillInfoC Info, bool isPhyDmg = true, byte Level = 1)
    {
        // Computes a skill heal for a given caster. The first four-parameter Heal item supplies A
        // to D, and the D term uses the caster's own FullHp. The result is neither divided into
        // hits nor clamped at 0. With no matching item, B stays 1, so the heal equals the chosen
        // attack stat.
        float Ret = 0f, A = 0f, B = 1f, C = 0f, D = 0f, baseHP = 0f;

        //目标治疗基础值
        if (true == isPhyDmg)
        {
            baseHP = (float)Caster.Attack;
        }
        else
        {
            baseHP = (float)Caster.MagicAttack;
        }
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Heal)
                    {
                        //治疗
                        A = item.EffectParamList[0].Param.GetValue();
                        B = item.EffectParamList[1].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                        D = item.EffectParamList[3].Param.GetValue();
                        break;
                    }
                }
            }
        }
        //计算
        Ret = (A + (baseHP * B) + C * Level + Caster.FullHp * D);

        return Ret;
    }

    /// <summary>
    /// 计算治疗
    /// </summary>
    /// <param name="Caster">施法者</param>
    /// <param name="Info">用于治疗计算的信息</param>
    /// <param name="isPhyDmg">是否是具有物理性质的治疗</param>
    public static float CalcHeal(CanPlacedUnit Caster, BuffInfoC Info, bool isPhyDmg = true, byte Level = 1)
    {
        // Computes a buff heal. The first four-parameter Heal item of the BuffLibInfoC supplies A
        // to D, and the total uses the caster's attack stat and FullHp before it is divided by the
        // hit count. For example, a total of 500 with LifeSpan 8, Padding 2 and ActOnAwake
        // positive gives 4 + 1 = 5 hits of 100 each.
        float Ret = 0f, A = 0f, B = 1f, C = 0f, D = 0f, baseHP = 0f;
        float getHitN = 1f;

        //目标治疗基础值
        if (true == isPhyDmg)
        {
            baseHP = (float)Caster.Attack;
        }
        else
        {
            baseHP = (float)Caster.MagicAttack;
        }
        BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != buffLibInfoC)
            {
                foreach (EffectItem item in buffLibInfoC.EffectList)
                {
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Heal)
                    {
                        //治疗
                        A = item.EffectParamList[0].Param.GetValue();
                        B = item.EffectParamList[1].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                        D = item.EffectParamList[3].Param.GetValue();
                        break;
                    }
                }
            }
        }
        // A Padding of 0 means a single application, so the whole heal is returned.
        if (Info.Padding.GetValue() > 0)
        {
            getHitN = Info.LifeSpan.GetValue() / Info.Padding.GetValue();
            if (Info.ActOnAwake.GetValue() > 0)
            {
                getHitN = getHitN + 1;
            }
        }
        //计算
        Ret = (A + (baseHP * B) + C * Level + Caster.FullHp * D) / getHitN;

        return Ret;
    }

    /// <summary>
    /// 计算技能的属性增加额外值
    /// </summary>
    /// <param name="Info">技能信息</param>
    /// <param name="Level">技能等级</param>
    public static float AtkPlusValue(SkillInfoC Info, byte Level = 1)
    {
        // Reads the first AtkPlus item that has exactly three parameters and returns A times B
        // plus C times Level, clamped at 0. A null Info, or a missing library or item, leaves A
        // and C at 0, so the result is 0. For example, A 20, B 1.5, C 3 and Level 4 give 30 + 12 =
        // 42.
        float Ret = 0f, A = 0f, B = 1f, C = 0f;

        if (null == Info)
        {
            return 0f;
        }
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    //过滤无关的效果
                    if (item.EffectParamList.Count != 3)
                    {
                        continue;
                    }

                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.AtkPlus)
                    {
                        //属性加值
                        A = item.EffectParamList[0].Param.GetValue();
                        B = item.EffectParamList[1].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                        break;
                    }
                }
            }
        }
        //计算
        Ret = Mathf.Max(A * B + C * Level, 0f);

        return Ret;
    }

    public static float AtkRatioValue(SkillInfoC Info, byte Level = 1)
    {
        // Reads the same three-parameter AtkPlus item as AtkPlusValue with the same formula. It
        // has no null check on Info and no clamp, so a negative configured result is returned as
        // is.
        float Ret = 0f, A = 0f, B = 1f, C = 0f;


        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    //过滤无关的效果
                    if (item.EffectParamList.Count != 3)
                    {
                        continue;
                    }
                    
                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.AtkPlus)
                    {
                        //属性加值
                        A = item.EffectParamList[0].Param.GetValue();
                        B = item.EffectParamList[1].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                        break;
                    }
                }
            }
        }
        //计算
        Ret = A * B + C * Level;

        return Ret;
    }

    /// <summary>
    /// 计算角色属性影响(攻击)
    /// </summary>
    public static float CalcAtkChange(CanPlacedUnit Self, SkillInfoC Info, bool isPhy = true, byte Level = 1)
    {
        // isPhy selects both the unit stat (Attack or MagicAttack) and the effect type searched
        // for (PhysicAtkChange or MagicAtkChange). The first four-parameter item of that type is
        // used, skipping parameter 0, which the AttrChange methods read as the additive-or-ratio
        // flag. The result is A plus the stat times B plus C times Level. With no match, B stays 1
        // and the unchanged stat is returned.
        float Ret = 0f, A = 0f, B = 1f, C = 0f;
        uint baseVal = 0;
        EffectRule_Type_Enum te;

        if (true == isPhy)
        {
            baseVal = Self.Attack;
            te = EffectRule_Type_Enum.PhysicAtkChange;
        }
        else
        {
            baseVal = Self.MagicAttack;
            te = EffectRule_Type_Enum.MagicAtkChange;
        }
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    //过滤无关的效果
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    //属性变化
                    if (item.Type.GetValue() == (int)te)
                    {
                        A = item.EffectParamList[1].Param.GetValue();
                        B = item.EffectParamList[2].Param.GetValue();
                        C = item.EffectParamList[3].Param.GetValue();
                        break;
                    }
                }
            }
        }

        //计算
        Ret = A + ((float)baseVal * B) + C * Level;

        // With Attack 200, A 10, B 1.1, C 2 and Level 5, the result is 10 + 220 + 10 = 240.
        return Ret;
    }

    /// <summary>
    /// 计算角色属性影响(防御)
    /// </summary>
    public static float CalcDefChange(CanPlacedUnit Self, SkillInfoC Info, bool isPhy = true, byte Level = 1)
    {
        // Applies the same scheme as the unit overload of CalcAtkChange to Defence with
        // PhysicDefChange, or to MagicDefence with MagicDefChagne. Parameter 0 is skipped, and the
        // unchanged defence is returned when no four-parameter item of that type exists.
        float Ret = 0f, A = 0f, B = 1f, C = 0f;
        uint baseVal = 0;
        EffectRule_Type_Enum te;

        if (true == isPhy)
        {
            baseVal = Self.Defence;
            te = EffectRule_Type_Enum.PhysicDefChange;
        }
        else
        {
            baseVal = Self.MagicDefence;
            te = EffectRule_Type_Enum.MagicDefChagne;
        }
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    //过滤无关的效果
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    //属性变化
                    if (item.Type.GetValue() == (int)te)
                    {
                        A = item.EffectParamList[1].Param.GetValue();
                        B = item.EffectParamList[2].Param.GetValue();
                        C = item.EffectParamList[3].Param.GetValue();
                        break;
                    }
                }
            }
        }

        //计算
        Ret = A + ((float)baseVal * B) + C * Level;


        return Ret;
    }

    /// <summary>
    /// 计算角色属性影响(hp)
    /// </summary>
    public static float CalcHpChange(CanPlacedUnit Self, SkillInfoC Info, byte Level = 1)
    {
        // The first four-parameter HpChange item gives A, B and C from parameters 1 to 3. The
        // result is A plus FullHp times B plus C times Level; for example, FullHp 1000, A 50, B
        // 1.2, C 10 and Level 3 give 50 + 1200 + 30 = 1280.
        float Ret = 0f, A = 0f, B = 1f, C = 0f;
        float baseVal = 0;
        EffectRule_Type_Enum te;

        baseVal = Self.FullHp;
        te = EffectRule_Type_Enum.HpChange;
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    //过滤无关的效果
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    //属性变化
                    if (item.Type.GetValue() == (int)te)
                    {
                        A = item.EffectParamList[1].Param.GetValue();
                        B = item.EffectParamList[2].Param.GetValue();
                        C = item.EffectParamList[3].Param.GetValue();
                        break;
                    }
                }
            }
        }

        //计算
        Ret = A + (baseVal * B) + C * Level;


        return Ret;
    }

    /// <summary>
    /// 计算攻击力影响值
    /// </summary>
    /// <param name="Info">技能信息</param>
    /// <param name="isPhy">物理/法术</param>
    /// <returns>数值</returns>
    public static float CalcAtkChange(SkillInfoC Info, bool isPhy = true, byte Level = 1)
    {
        // Uses the same item and parameters as the unit overload but with no base stat: A times B
        // plus C times Level. With no matching item, A and C are 0, so the result is 0 rather than
        // the stat. For example, A 10, B 1.5, C 2 and Level 3 give 15 + 6 = 21.
        float Ret = 0f, A = 0f, B = 1f, C = 0f;
        EffectRule_Type_Enum te;

        if (true == isPhy)
        {
            te = EffectRule_Type_Enum.PhysicAtkChange;
        }
        else
        {
            te = EffectRule_Type_Enum.MagicAtkChange;
        }
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    //过滤无关的效果
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    //属性变化
                    if (item.Type.GetValue() == (int)te)
                    {
                        A = item.EffectParamList[1].Param.GetValue();
                        B = item.EffectParamList[2].Param.GetValue();
                        C = item.EffectParamList[3].Param.GetValue();
                        break;
                    }
                }
            }
        }
        //计算值
        Ret = A * B + C * Level;


        return Ret;
    }

    /// <summary>
    /// 计算防御力影响值
    /// </summary>
    /// <param name="Info">技能信息</param>
    /// <param name="isPhy">物理/法术</param>
    /// <returns>数值</returns>
    public static float CalcDefChange(SkillInfoC Info, bool isPhy = true, byte Level = 1)
    {
        // Defence counterpart of the stat-free CalcAtkChange. It searches PhysicDefChange or
        // MagicDefChagne and returns A times B plus C times Level, or 0 when nothing matches.
        float Ret = 0f, A = 0f, B = 1f, C = 0f;
        EffectRule_Type_Enum te;

        if (true == isPhy)
        {
            te = EffectRule_Type_Enum.PhysicDefChange;
        }
        else
        {
            te = EffectRule_Type_Enum.MagicDefChagne;
        }
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    //过滤无关的效果
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    //属性变化
                    if (item.Type.GetValue() == (int)te)
                    {
                        A = item.EffectParamList[1].Param.GetValue();
                        B = item.EffectParamList[2].Param.GetValue();
                        C = item.EffectParamList[3].Param.GetValue();
                        break;
                    }
                }
            }
        }
        //计算值
        Ret = A * B + C * Level;


        return Ret;
    }

    /// <summary>
    /// 计算HP影响值
    /// </summary>
    /// <param name="Info">技能信息</param>
    /// <returns>数值</returns>
    public static float CalcHpChange(SkillInfoC Info, byte Level = 1)
    {
        // HP counterpart with no base stat: A times B plus C times Level from the first
        // four-parameter HpChange item, or 0 when none is found.
        float Ret = 0f, A = 0f, B = 1f, C = 0f;
        EffectRule_Type_Enum te = EffectRule_Type_Enum.HpChange;

        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    //过滤无关的效果
                    if (item.EffectParamList.Count != 4)
                    {
                        continue;
                    }
                    //属性变化
                    if (item.Type.GetValue() == (int)te)
                    {
                        A = item.EffectParamList[1].Param.GetValue();
                        B = item.EffectParamList[2].Param.GetValue();
                        C = item.EffectParamList[3].Param.GetValue();
                        break;
                    }
                }
            }
        }
        //计算值
        Ret = A * B + C * Level;


        return Ret;
    }

    public static bool IsIgnoreDefByPAB(CanPlacedUnit Caster)
    {
        // Returns true when the caster has a passive skill or a buff whose effect type is
        // IgnoreDef, as reported by HasPsvSkillType and HasBuffType. A null caster gives false.
        bool Ret = false;

        if (null == Caster)
        {
            return Ret;
        }

        if (true == Caster.HasPsvSkillType(EffectRule_Type_Enum.IgnoreDef)
            || true == Caster.HasBuffType(EffectRule_Type_Enum.IgnoreDef))
        {
            Ret = true;
        }

        return Ret;
    }

    public static void AttrChange(CanPlacedUnit Self, BuffContext Context, byte Level = 1)
    {
        // Applies each four-parameter effect of the buff with ID Context.buffStatus.ID to the unit
        // through AttrEnhance, all under the key "buff" followed by that ID, which
        // RemoveAttrChange uses to undo them. For each item, parameter 0 is a flag: 0 selects the
        // additive AttrEnhanceType for the item's stat and 1 the ratio type. The amount is
        // parameter 1 times parameter 2 plus parameter 3 times Level.
        ushort badgeID = Context.buffStatus.ID;
        float param0 = 0f, param1 = 1f, param2 = 0f;
        // te is declared once outside the loop and starts at AttrEnhanceType.Count. An item whose
        // type or flag matches no case below keeps whatever te held from the previous item.
        AttrEnhanceType te = AttrEnhanceType.Count;

        // The buff status ID selects the BuffInfoC, whose LibId is the library key.
        BuffInfoC buffInfoC = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(badgeID);
        // Neither the BuffInfoC nor the BuffLibInfoC is null-checked here, so the buff ID must
        // resolve to both.
        BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(buffInfoC.LibId.GetValue());
        foreach (EffectItem item in buffLibInfoC.EffectList)
        {
            //过滤无关的效果
            if (item.EffectParamList.Count != 4)
            {
                continue;
            }
           
            // The flag is compared with GameHelper.IsFloatEqual against 0 and 1 only; any other
            // value matches neither branch.
            float flag = item.EffectParamList[0].Param.GetValue();

            switch ((EffectRule_Type_Enum)item.Type.GetValue())
            {
                //属性变化
                case EffectRule_Type_Enum.PhysicAtkChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.PhysicAtkPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.PhysicAtkRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.MagicAtkChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.MagicAtkPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.MagicAtkRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.PhysicDefChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.PhysicDefPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.PhysicDefRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.MagicDefChagne:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.MagicDefPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.MagicDefRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.HpChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.FullHealthPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.FullHealthRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.SpeedChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.SpeedPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.SpeedRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.StunProbChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.StunResistPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.stunResistRatio;
                    }
                    break;
            }

            param0 = item.EffectParamList[1].Param.GetValue();
            param1 = item.EffectParamList[2].Param.GetValue();
            param2 = item.EffectParamList[3].Param.GetValue();

            // With parameters 1 to 3 of 0.1, 1 and 0.02 and Level 5, the amount passed is 0.1 +
            // 0.1 = 0.2. Every item uses the same key, so whether several items stack depends on
            // how AttrEnhance treats repeated keys.
            Self.AttrEnhance("buff" + badgeID, te, (param0 * param1) + param2 * Level);
        }
    }
    
    public static void AttrChange(CanPlacedUnit self, BuffContext context, AttrEnhanceType type, float value)
    {
        // Takes an explicit type and value and uses the same "buff" plus ID key, so
        // RemoveAttrChange with the same BuffContext removes this enhancement too.
        self.AttrEnhance("buff" + context.buffStatus.ID, type, value);
    }

    public static void AttrChange(CanPlacedUnit Self, SkillContext Context, bool IsPsvt = true)
    {
        // Skill counterpart of the buff AttrChange. Effects come from the SkillInfoC for
        // Context.skillInfo's id, and each four-parameter item is mapped to an AttrEnhanceType by
        // the flag in parameter 0. Amounts are applied under the key "skill" followed by that id.
        ushort skillID = Context.skillInfo.id.GetValue(),
        psvSkillID = Context.psvSkillItem.id,
        useSkillD = skillID;
        float param0 = 0f, param1 = 1f, param2 = 0f;
        byte effectLevel = 1;
        // IsPsvt picks the level: the passive item's lv when true, otherwise IntvSkillLv. That
        // level multiplies parameter 3 in every amount.
        if (true == IsPsvt)
        {
            effectLevel = Context.psvSkillItem.lv;
        }
        else
        {
            effectLevel = Context.IntvSkillLv;
        }
        // As in the buff version, te starts at Count and carries over from one item to the next.
        AttrEnhanceType te = AttrEnhanceType.Count;

        // Neither the SkillInfoC nor the SkillLibInfoC is null-checked, so the skill id must
        // resolve to both.
        SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(useSkillD);
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
        foreach (EffectItem item in skillLibInfoC.EffectList)
        {
            //过滤无关的效果
            if (item.EffectParamList.Count != 4)
            {
                continue;
            }
           
            float flag = item.EffectParamList[0].Param.GetValue();

            switch ((EffectRule_Type_Enum)item.Type.GetValue())
            {
                //属性变化
                case EffectRule_Type_Enum.PhysicAtkChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.PhysicAtkPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.PhysicAtkRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.MagicAtkChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.MagicAtkPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.MagicAtkRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.PhysicDefChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.PhysicDefPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.PhysicDefRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.MagicDefChagne:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.MagicDefPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.MagicDefRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.HpChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.FullHealthPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.FullHealthRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.SpeedChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.SpeedPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.SpeedRatio;
                    }
                    break;
                //属性变化
                case EffectRule_Type_Enum.StunProbChange:

                    if (GameHelper.IsFloatEqual(flag, 0f))
                    {
                        te = AttrEnhanceType.StunResistPlus;
                    }
                    else if (GameHelper.IsFloatEqual(flag, 1f))
                    {
                        te = AttrEnhanceType.stunResistRatio;
                    }
                    break;
            }

            param0 = item.EffectParamList[1].Param.GetValue();
            param1 = item.EffectParamList[2].Param.GetValue();
            param2 = item.EffectParamList[3].Param.GetValue();

            // With parameters 1 to 3 of 20, 1 and 5 and effectLevel 3, the amount passed is 20 +
            // 15 = 35.
            Self.AttrEnhance("skill" + useSkillD, te, (param0 * param1) + param2 * effectLevel);
        }
    }

    public static void AttrChange(CanPlacedUnit self, SkillContext context, AttrEnhanceType type, float value)
    {
        // Uses the same key scheme as above, so RemoveAttrChange with this SkillContext undoes it.
        self.AttrEnhance("skill" + context.skillInfo.id.GetValue(), type, value);
    }

    /// <summary>
    /// 去掉角色属性影响(BUFF)
    /// </summary>
    public static void RemoveAttrChange(CanPlacedUnit Self, BuffContext Context)
    {
        // Rebuilds the key AttrChange used for this buff, "buff" followed by the same ID, so all
        // enhancements added under it are removed together.
        ushort badgeID = Context.buffStatus.ID;

        Self.RemoveAttrEnhance("buff" + badgeID);
    }

    /// <summary>
    /// 去掉角色属性影响(SKILL)
    /// </summary>
    public static void RemoveAttrChange(CanPlacedUnit Self, SkillContext Context)
    {
        // Only skillInfo's id forms the key, matching the id the skill AttrChange methods read
        // from the same context; psvSkillItem is still read here, so it must be non-null.
        ushort skillID = Context.skillInfo.id.GetValue(),
        psvSkillID = Context.psvSkillItem.id,
        useSkillD = skillID;

        Self.RemoveAttrEnhance("skill" + useSkillD);
    }

    public static void RemoveAttrChange(CanPlacedUnit Self, ushort id, AttrChange_Type_Enum type)
    {
        // Lets callers remove by raw id. AttrChange_Type_Enum.Skill maps to the "skill" prefix and
        // every other value to "buff". id.ToString() produces the same decimal digits that string
        // concatenation produced in AttrChange, so skill id 12 gives the key "skill12" in both
        // places.
        string key = type == AttrChange_Type_Enum.Skill ? "skill" : "buff";

        Self.RemoveAttrEnhance(key + id.ToString());
    }

    /// <summary>
    /// 获取根据添加buff的连击技的值，根据字典区分
    /// </summary>
    public static List<ushort> GetBuffIdListByAddBuffType(BuffInfoC Info)
    {
        byte i;
        // Always returns three slots that start at zero, so callers can index 0 to 2 without
        // checking the count. The first AddBuff item with exactly three parameters copies its
        // parameters, cast to ushort, into the slots in order. A null Info, a missing library or
        // no such item leaves all three slots at 0.
        List<ushort> buffIDList = new List<ushort> { 0, 0, 0 };

        if (null == Info)
        {
            return buffIDList;
        }
        BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        if (null != buffLibInfoC)
        {
            foreach (EffectItem item in buffLibInfoC.EffectList)
            {
                if (item.EffectParamList.Count != 3)
                {
                    continue;
                }

                if (item.Type.GetValue() == (int)EffectRule_Type_Enum.AddBuff)
                {
                    // By the check above, Count is 3 here, so the byte index stays within the
                    // three preset slots.
                    for (i = 0; i < item.EffectParamList.Count; ++i)
                    {
                        buffIDList[i] = (ushort)item.EffectParamList[i].Param.GetValue();
                    }
                    break;
                }
            }
        }

        return buffIDList;
    }

    /// <summary>
    /// 计算影响怪物放技能效率的值 比例
    /// </summary>
    /// <param name="SkillLv">技能等级</param>
    /// <param name="Info">技能信息</param>
    public static float CalcLDSPRate(byte SkillLv, SkillInfoC Info)
    {
        // Returns the first one-parameter LDSPPlus item's value times SkillLv, floored at 0. For
        // example, A 0.05 at SkillLv 4 gives 0.2. A null Info or a skill with no such item gives
        // 0.
        float A = 0f, Ret = 0f;

        if (null == Info)
        {
            return 0f;
        }
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    if (item.EffectParamList.Count != 1)
                    {
                        continue;
                    }

                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.LDSPPlus)
                    {
                        //技能冷却时间降低
                        A = item.EffectParamList[0].Param.GetValue();
                        break;
                    }
                }
            }
        }
        Ret = A * SkillLv;
        // The floor applies after the multiplication, so a negative A gives 0 at any level, and
        // SkillLv 0 also gives 0.
        if (Ret < 0)
        {
            Ret = 0;
        }

        return Ret;
    }

    public static bool CanAddBuff(CanPlacedUnit Target, SkillInfoC Info)
    {
        // Block trees and defence flags never accept buffs. For other units, a forced-move or
        // invincible state blocks the buff only when Info is given and its EInvicible value is 0;
        // a null Info or a nonzero EInvicible lets the buff through. Target must be non-null.
        if (Target.unitAttribute.unitsType == UnitsType_Enum.UnitsType_BlockTree)
        {
            return false;
        }

        if (Target.unitAttribute.unitsType == UnitsType_Enum.UnitsType_DefenceFlag)
        {
            return false;
        }

        UnitStateController stateController = Target.getUnitStateCtrl();

        if ((true == stateController.hasState(UNIT_STATE.US_FORCEDMOVE)) || (true == stateController.hasState(UNIT_STATE.US_INVINCIBLE)))
        {
            if (null != Info && Info.EInvicible.GetValue() == 0)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 指定的类型中，过滤指定唯一性
    /// </summary>
    public static void FilterUnitToOne(UnitsType_Enum type, ref List<CanPlacedUnit> Units)
    {
        // A null or empty list returns unchanged. Otherwise the list is edited in place, and the
        // ref parameter itself is never reassigned.
        if (null == Units || Units.Count == 0)
            return;

        bool isHave = false;
        
        // Walking backwards keeps RemoveAt from shifting entries not yet visited. The first match
        // seen, which is the last unit of that type in the list, is kept, and every earlier unit
        // of that type is removed. For example, [A(type), B, C(type), D(type)] becomes [B, D].
        for (int i = Units.Count - 1; i >=0; i--)
        {
            CanPlacedUnit unit = Units[i];

            // Units of other types are never removed, however many there are.
            if (unit.unitAttribute.unitsType != type)
                continue;

            if (false == isHave)
            {
                isHave = true;
            }
            else
            {
                // remove
                Units.RemoveAt(i);
            }
        }
    }
    /// <summary>
    /// 计算反击值
    /// </summary>
    /// <param name="Caster">施法者</param>
    /// <param name="ReceiveDmg">受到的前段伤害</param>
    /// <param name="Info">技能信息</param>
    /// <param name="Level">技能等级</param>
    public static float CalcCounterAtk(CanPlacedUnit Caster, float ReceiveDmg, SkillInfoC Info, byte Level = 1)
    {
        // Takes the first five-parameter CounterAtk item and returns the larger of two candidates:
        // Attack times A plus ReceiveDmg times B, and C times D plus E times Level. For example,
        // Attack 200, A 0.5, ReceiveDmg 300 and B 0.2 give 160, while C 50, D 2, E 5 and Level 3
        // give 115, so the result is 160. A null Info gives 0, and a missing item makes both
        // candidates 0.
        float Ret = 0f, A = 0f, B = 0f, C = 0f, D = 1f, E = 0f;

        if (null == Info)
        {
            return 0f;
        }
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    if (item.EffectParamList.Count != 5)
                    {
                        continue;
                    }

                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.CounterAtk)
                    {
                        //反击值区间
                        A = item.EffectParamList[0].Param.GetValue();
                        B = item.EffectParamList[1].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                        D = item.EffectParamList[3].Param.GetValue();
                        E = item.EffectParamList[4].Param.GetValue();
                        break;
                    }
                }
            }
        }
        Ret = Mathf.Max((float)Caster.Attack * A + ReceiveDmg * B, (C * D + E * Level));

        return Ret;
    }

    public static float CalcCounterAtk(CanPlacedUnit Caster, float ReceiveDmg, BuffInfoC Info, byte Level = 1)
    {
        // Buff version of the same counter formula, reading the CounterAtk item from the
        // BuffLibInfoC. Caster must be non-null because its Attack is read.
        float Ret = 0f, A = 0f, B = 0f, C = 0f, D = 1f, E = 0f;

        if (null == Info)
        {
            return 0f;
        }

        BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(Info.LibId.GetValue());
        {
            if (null != buffLibInfoC)
            {
                foreach (EffectItem item in buffLibInfoC.EffectList)
                {
                    if (item.EffectParamList.Count != 5)
                    {
                        continue;
                    }

                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.CounterAtk)
                    {
                        //反击值区间
                        A = item.EffectParamList[0].Param.GetValue();
                        B = item.EffectParamList[1].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                        D = item.EffectParamList[3].Param.GetValue();
                        E = item.EffectParamList[4].Param.GetValue();
                        break;
                    }
                }
            }
        }
        Ret = Mathf.Max((float)Caster.Attack * A + ReceiveDmg * B, (C * D + E * Level));

        return Ret;
    }

    public static float CalcCounterAtk(CanPlacedUnit Caster, float ReceiveDmg, float FinalValue)
    {
        // A and B are fixed at 0, so the first candidate is always 0. The method returns
        // FinalValue when it is at least 0 and 0 otherwise. Caster.Attack is still read, so Caster
        // must be non-null.
        float A = 0f, B = 0f;

        FinalValue = Mathf.Max((float)Caster.Attack * A + ReceiveDmg * B, FinalValue);

        return FinalValue;
    }

    /// <summary>
    /// 计算眩晕几率，用于控制伤害
    /// </summary>
    /// <param name="caster">施法者</param>
    /// <param name="target">被作用者</param>
    /// <param name="skillId">技能id</param>
    /// <param name="buffId">buffid</param>
    /// <returns>是否成功</returns>
    public static bool CalcStun(CanPlacedUnit caster, CanPlacedUnit target, ushort skillId, ushort buffId, byte Level = 1)
    {
        // Rolls a stun from a power T, which is the caster's StunTendency plus paramA plus paramB
        // times Level. The percentage passed to isHit is T / (StunResist + 0.1 T) times 100.
        // Parameters come from the last two-parameter Stun item of the skill, or of the buff when
        // skillId is 0. Both ids zero give false without a roll.
        bool Ret = false;
        float paramA = 0f, paramB = 0f;

        // A nonzero skillId is used even when buffId is also set.
        if (0x00000000 != skillId)
        {
            SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillId);
            SkillLibInfoC libInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
            {
                if (null != libInfoC)
                {
                    foreach (EffectItem item in libInfoC.EffectList)
                    {
                        if (2 != item.EffectParamList.Count)
                        {
                            continue;
                        }

                        if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Stun)
                        {
                            //眩晕
                            paramA = item.EffectParamList[0].Param.GetValue();
                            paramB = item.EffectParamList[1].Param.GetValue();
                        }
                    }
                }
            }
        }
        else if (0x00000000 != buffId)
        {
            //buff
            BuffInfoC buffInfoC = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(buffId);
            BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(buffInfoC.LibId.GetValue());
            {
                if (null != buffLibInfoC)
                {
                    foreach (EffectItem item in buffLibInfoC.EffectList)
                    {
                        if (2 != item.EffectParamList.Count)
                        {
                            continue;
                        }

                        if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Stun)
                        {
                            //眩晕
                            paramA = item.EffectParamList[0].Param.GetValue();
                            paramB = item.EffectParamList[1].Param.GetValue();
                        }
                    }
                }
            }
        }
        else
        {
            return Ret;
        }

        //计算
        Ret = isHit((uint)Mathf.Abs((((float)caster.StunTendency + paramA + paramB * Level) / ((float)target.StunResist + ((float)caster.StunTendency + paramA + paramB * Level) * 0.1f)) * 100));

        // With T 50 and StunResist 100, the percentage is 50 / 105 times 100, about 47.6, which
        // the uint cast truncates to 47. As StunResist approaches 0 the percentage approaches
        // 1000. Mathf.Abs turns a negative ratio into a positive chance.
        return Ret;
    }
    public static bool CalcStun(CanPlacedUnit caster, CanPlacedUnit target, uint stunValue)
    {
        // Uses the same roll with T equal to the caster's StunTendency plus stunValue. A null
        // caster or target gives false without a roll. For example, StunTendency 20 and stunValue
        // 30 against StunResist 0 give 50 / 5 times 100 = 1000, which hits on every draw.
        bool Ret = false;

        if (null == caster || null == target)
        {
            return Ret;
        }


        //计算
        Ret = isHit((uint)Mathf.Abs((((float)caster.StunTendency + stunValue) / ((float)target.StunResist + ((float)caster.StunTendency + stunValue) * 0.1f)) * 100));

        return Ret;
    }

    public static float CalcWeaken(DamageContext Context)
    {
        // Routes to the skill or buff overload by the context's ids, skill first, with Level left
        // at its default of 1. A null context, or both ids zero, gives 0.
        ushort srcIDFlg = 0;
        ushort srcBuffID = 0;
        float ret = 0f;

        if (null == Context)
        {
            return ret;
        }
        srcIDFlg = Context.srcSkillID;
        srcBuffID = Context.srcBuffID;

        if (0x00000000 != srcIDFlg)
        {
            //技能
            SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(srcIDFlg);
            return CalcWeaken(skillInfo);
        }
        else if (0x00000000 != srcBuffID)
        {
            //buff
            BuffInfoC buffInfoC = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(srcBuffID);
            return CalcWeaken(buffInfoC);
        }

        return ret;
    }
    public static float CalcWeaken(SkillInfoC info, byte Level = 1)
    {
        // Uses the last three-parameter WeakenResist item: A times B plus C times Level. For
        // example, A 10, B 2, C 1 and Level 1 give 21, and no item gives 0. info must be non-null.
        float ret = 0f, A = 0f, B = 1f, C = 0f;

        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        {
            if (null != skillLibInfoC)
            {
                foreach (EffectItem item in skillLibInfoC.EffectList)
                {
                    if (item.EffectParamList.Count != 3)
                    {
                        continue;
                    }

                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.WeakenResist)
                    {
                        //弱化
                        A = item.EffectParamList[0].Param.GetValue();
                        B = item.EffectParamList[1].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                    }
                }
            }
        }
        ret = A * B + C * Level;

        return ret;
    }
    public static float CalcWeaken(BuffInfoC info, byte Level = 1)
    {
        // Buff counterpart that reads the BuffLibInfoC with the same formula and the same
        // last-match rule.
        float ret = 0f, A = 0f, B = 1f, C = 0f;

        BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());
        {
            if (null != buffLibInfoC)
            {
                foreach (EffectItem item in buffLibInfoC.EffectList)
                {
                    if (item.EffectParamList.Count != 3)
                    {
                        continue;
                    }

                    if (item.Type.GetValue() == (int)EffectRule_Type_Enum.WeakenResist)
                    {
                        //弱化
                        A = item.EffectParamList[0].Param.GetValue();
                        B = item.EffectParamList[1].Param.GetValue();
                        C = item.EffectParamList[2].Param.GetValue();
                    }
                }
            }
        }
        ret = A * B + C * Level;

        return ret;
    }

    /// <summary>
    /// 护盾计算
    /// </summary>
    /// <param name="Context">伤害上下文</param>
    /// <param name="Level">等级</param>
    public static float CalcShield(DamageContext Context, byte Level = 1)
    {
        // Computes a shield amount from the context's source, skill before buff. The last
        // three-parameter Shield item gives A times B plus C times Level, with no clamp. For
        // example, A 200, B 1, C 20 and Level 3 give 260. A null context, both ids zero or no
        // Shield item give 0.
        float ret = 0f, A = 0f, B = 1f, C = 0f;
        ushort srcIDFlg = 0;
        ushort srcBuffID = 0;

        if (null == Context)
        {
            return ret;
        }
        srcIDFlg = Context.srcSkillID;
        srcBuffID = Context.srcBuffID;

        if (srcIDFlg != 0)
        {
            //技能
            SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(Context.srcSkillID);
            SkillLibInfoC libInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());
            {
                if (null != libInfoC)
                {
                    foreach (EffectItem item in libInfoC.EffectList)
                    {
                        if (item.EffectParamList.Count != 3)
                        {
                            continue;
                        }

                        if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Shield)
                        {
                            //护盾
                            A = item.EffectParamList[0].Param.GetValue();
                            B = item.EffectParamList[1].Param.GetValue();
                            C = item.EffectParamList[2].Param.GetValue();
                        }
                    }
                }
            }
        }
        else if (srcBuffID != 0)
        {
            //buff
            BuffInfoC buffInfoC = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(Context.srcBuffID);
            BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(buffInfoC.LibId.GetValue());
            {
                if (null != buffLibInfoC)
                {
                    foreach (EffectItem item in buffLibInfoC.EffectList)
                    {
                        if (item.EffectParamList.Count != 3)
                        {
                            continue;
                        }

                        if (item.Type.GetValue() == (int)EffectRule_Type_Enum.Shield)
                        {
                            //护盾
                            A = item.EffectParamList[0].Param.GetValue();
                            B = item.EffectParamList[1].Param.GetValue();
                            C = item.EffectParamList[2].Param.GetValue();
                        }
                    }
                }
            }
        }
        else
        {
            return ret;
        }
        ret = A * B + C * Level;

        return ret;
    }

    /// <summary>
    /// gift数值计算
    /// </summary>
    public static float CalcGiftAtkValue(CanPlacedUnit caster, byte level, List<DWORD> values, bool isPhyDmg = true)
    {
        // Reads values[0] as a flat part, values[1] as a per-level part and values[2] as a
        // percentage of the caster's attack stat. For example, Attack 400, values 20, 5 and 150 at
        // level 3 give 600 + 20 + 15 = 635. Fewer than three values give 0.
        float ret = 0f;
        uint bAtk = 0;

        if (true == isPhyDmg)
        {
            bAtk = caster.Attack;
        }
        else
        {
            bAtk = caster.MagicAttack;
        }
        // The percentage in values[2] is divided by 100 in float, so 150 means 1.5 times the
        // attack.
        if (3 <= values.Count)
        {
            ret = (float)bAtk * ((float)values[2].GetValue() / 100f) + values[0].GetValue() + (float)values[1].GetValue() * level;
        }

        return ret;
    }
    public static float CalcGiftAtkValue(byte level, List<DWORD> values)
    {
        float ret = 0f;

        // Stat-free variant: values[2] is ignored, but three values are still required. For
        // example, values 20 and 5 at level 3 give 35.
        if (3 <= values.Count)
        {
            ret = (float)values[0].GetValue() + (float)values[1].GetValue() * level;
        }

        return ret;
    }
    public static float CalcGiftHpValue(CanPlacedUnit caster, byte level, List<DWORD> values)
    {
        float ret = 0f;
        float bHp = 0f;

        // HP version: values[2] is a percentage of the caster's FullHp. For example, FullHp 2000
        // with values 50, 10 and 5 at level 2 gives 100 + 50 + 20 = 170.
        bHp = (float)caster.FullHp;
        if (3 <= values.Count)
        {
            ret = bHp * ((float)values[2].GetValue() / 100f) + values[0].GetValue() + (float)values[1].GetValue() * level;
        }

        return ret;
    }
    public static float CalcGiftHpValue(byte level, List<DWORD> values)
    {
        float ret = 0f;

        // Adds the flat and per-level parts only, yet still requires at least three values.
        if (3 <= values.Count)
        {
            ret = values[0].GetValue() + (float)values[1].GetValue() * level;
        }

        return ret;
    }
    public static float CalcGiftTimeValue(byte level, List<DWORD> values)
    {
        float ret = 0f;

        // Needs only two values, flat plus per level; for example, 3 and 1 at level 2 give 5.
        if (values.Count >= 2)
        {
            ret = values[0].GetValue() + (float)values[1].GetValue() * level;
        }

        return ret;
    }
    public static float CalcGiftStunValue(byte level, List<DWORD> values)
    {
        float ret = 0f;

        // Uses the same two-value formula for stun gift values; fewer than two values give 0.
        if (values.Count >= 2)
        {
            ret = values[0].GetValue() + (float)values[1].GetValue() * level;
        }

        return ret;
    }

    /// <summary>
    /// 计算专精技能数值
    /// </summary>
    /// <param name="skillID">专精技能Id</param>
    /// <param name="level">专精技能等级</param>
    /// <returns>属性值</returns>
    public static BattleAttribute CalcExclusiveSkillValue(ushort skillID, byte level)
    {
        // Builds a BattleAttribute with one stat per effect type. Attack, defence and HP change
        // types use parameters 1 to 3 as param0 times param1 plus param2 times level. Stun and
        // anti-stun probability changes use parameters 1 and 2, with param1 left at 1. Other types
        // compute 0 and set nothing.
        BattleAttribute bat = new BattleAttribute();
        float param0 = 0f, param1 = 1f, param2 = 0f;
        SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());

        // An empty effect list returns null rather than an empty BattleAttribute, so callers must
        // handle null.
        if (skillLibInfoC.EffectList.Count == 0)
        {
            return null;
        }
        foreach (EffectItem item in skillLibInfoC.EffectList)
        {
            // param1 is reset for every item so that a multiplier from an earlier stat-change item
            // does not carry into the stun cases, which never assign it.
            param1 = 1f;
            switch ((EffectRule_Type_Enum)item.Type.GetValue())
            {
                case EffectRule_Type_Enum.PhysicAtkChange:
                case EffectRule_Type_Enum.PhysicDefChange:
                case EffectRule_Type_Enum.MagicAtkChange:
                case EffectRule_Type_Enum.MagicDefChagne:
                case EffectRule_Type_Enum.HpChange:
                    // These indices are read without a count check, so such items must have at
                    // least four parameters.
                    param0 = item.EffectParamList[1].Param.GetValue();
                    param1 = item.EffectParamList[2].Param.GetValue();
                    param2 = item.EffectParamList[3].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.StunProbChange:
                case EffectRule_Type_Enum.AntiStunProbChange:
                    param0 = item.EffectParamList[1].Param.GetValue();
                    param2 = item.EffectParamList[2].Param.GetValue();
                    break;
                default:
                    param0 = 0f;
                    param2 = 0f;
                    break;
            }
            // The int cast truncates toward zero, so 7.9 becomes 7, while 10 times 1.5 plus 3
            // times 2 gives exactly 21. The value is then cast to uint for SetValue.
            int val = (int)(param0 * param1 + param2 * level);

            switch ((EffectRule_Type_Enum)item.Type.GetValue())
            {
                case EffectRule_Type_Enum.PhysicAtkChange:
                    bat.attack.SetValue((uint)val);
                    break;
                case EffectRule_Type_Enum.MagicAtkChange:
                    bat.mattack.SetValue((uint)val);
                    break;
                case EffectRule_Type_Enum.PhysicDefChange:
                    bat.defence.SetValue((uint)val);
                    break;
                case EffectRule_Type_Enum.MagicDefChagne:
                    bat.mdefence.SetValue((uint)val);
                    break;
                case EffectRule_Type_Enum.HpChange:
                    bat.maxHP.SetValue((uint)val);
                    break;
                case EffectRule_Type_Enum.StunProbChange:
                    bat.stun.SetValue((uint)val);
                    break;
                case EffectRule_Type_Enum.AntiStunProbChange:
                    bat.antiStun.SetValue((uint)val);
                    break;
                default:
                    break;
            }
        }

        return bat;
    }
    /// <summary>
    /// 计算技能值
    /// </summary>
    public static int[] CalcSkillValue(ushort skillID, byte level)
    {
        // Produces one int per effect item in EffectList order, so index i matches the i-th
        // effect, and unlisted types leave 0 in their slot. Damage, Heal and AtkPlus give
        // parameter 0 plus parameter 2 times level. Stun gives parameter 0 plus parameter 1 times
        // level. WeakenResist and Shield also use parameter 1 as a multiplier.
        int[] bat = null;
        float param0 = 0f, param1 = 1f, param2 = 0f;
        SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());

        if (skillLibInfoC.EffectList.Count == 0)
        {
            return null;
        }
        // The array is sized to the whole effect list, not just the recognised types.
        bat = new int[skillLibInfoC.EffectList.Count];
        int i = 0;
        foreach (EffectItem item in skillLibInfoC.EffectList)
        {
            param1 = 1f;
            switch ((EffectRule_Type_Enum)item.Type.GetValue())
            {
                case EffectRule_Type_Enum.PhysicAtkChange:
                case EffectRule_Type_Enum.PhysicDefChange:
                case EffectRule_Type_Enum.MagicAtkChange:
                case EffectRule_Type_Enum.MagicDefChagne:
                case EffectRule_Type_Enum.HpChange:
                    param0 = item.EffectParamList[1].Param.GetValue();
                    param1 = item.EffectParamList[2].Param.GetValue();
                    param2 = item.EffectParamList[3].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.Damage:
                case EffectRule_Type_Enum.Heal:
                case EffectRule_Type_Enum.AtkPlus:
                    // param1 stays 1 for these types, so a Damage item with A 100 and C 10 at
                    // level 3 gives 130, without the attack scaling the CalcDmg methods apply.
                    param0 = item.EffectParamList[0].Param.GetValue();
                    param2 = item.EffectParamList[2].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.Stun:
                    param0 = item.EffectParamList[0].Param.GetValue();
                    param2 = item.EffectParamList[1].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.StunProbChange:
                case EffectRule_Type_Enum.AntiStunProbChange:
                    param0 = item.EffectParamList[1].Param.GetValue();
                    param2 = item.EffectParamList[2].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.WeakenResist:
                case EffectRule_Type_Enum.Shield:
                    param0 = item.EffectParamList[0].Param.GetValue();
                    param1 = item.EffectParamList[1].Param.GetValue();
                    param2 = item.EffectParamList[2].Param.GetValue();
                    break;
                default:
                    param0 = 0f;
                    param2 = 0f;
                    break;
            }
            bat[i] = (int)(param0 * param1 + param2 * level);
            i++;
        }
        return bat;
    }
    /// <summary>
    /// 获取技能值
    /// </summary>
    public static int CalcSkillValue(EffectRule_Type_Enum Type, ushort skillID, byte level)
    {
        // Returns the value for a single effect type. Items of other types are skipped, and when
        // several match, the last one wins. No match, or an empty list, gives 0.
        int bat = 0;
        float param0 = 0f, param1 = 1f, param2 = 0f;
        SkillInfoC skillInfo = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(skillID);
        SkillLibInfoC skillLibInfoC = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(skillInfo.LibId.GetValue());

        if (skillLibInfoC.EffectList.Count == 0)
        {
            return 0;
        }
        foreach (EffectItem item in skillLibInfoC.EffectList)
        {
            param1 = 1f;
            // The filter runs before the switch, so only items of the requested Type reach it.
            if (item.Type.GetValue() != (int)Type)
            {
                continue;
            }
            switch ((EffectRule_Type_Enum)item.Type.GetValue())
            {
                case EffectRule_Type_Enum.PhysicAtkChange:
                case EffectRule_Type_Enum.PhysicDefChange:
                case EffectRule_Type_Enum.MagicAtkChange:
                case EffectRule_Type_Enum.MagicDefChagne:
                case EffectRule_Type_Enum.HpChange:
                    // This overload never assigns param1 for the stat-change types, so the value
                    // is parameter 1 plus parameter 3 times level. The array overload multiplies
                    // by parameter 2 instead. WeakenResist and Shield below likewise skip
                    // parameter 1.
                    param0 = item.EffectParamList[1].Param.GetValue();
                    param2 = item.EffectParamList[3].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.Damage:
                case EffectRule_Type_Enum.Heal:
                case EffectRule_Type_Enum.AtkPlus:
                    param0 = item.EffectParamList[0].Param.GetValue();
                    param2 = item.EffectParamList[2].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.Stun:
                    param0 = item.EffectParamList[0].Param.GetValue();
                    param2 = item.EffectParamList[1].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.StunProbChange:
                case EffectRule_Type_Enum.AntiStunProbChange:
                    param0 = item.EffectParamList[1].Param.GetValue();
                    param2 = item.EffectParamList[2].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.WeakenResist:
                case EffectRule_Type_Enum.Shield:
                    param0 = item.EffectParamList[0].Param.GetValue();
                    param2 = item.EffectParamList[2].Param.GetValue();
                    break;
                default:
                    param0 = 0f;
                    param2 = 0f;
                    break;
            }
            bat = (int)(param0 * param1 + param2 * level);
        }
        return bat;
    }
    public static int CalcBuffValue(ushort BuffID, byte level)
    {
        // Buff counterpart of the array CalcSkillValue with the same per-type mapping, but bat is
        // overwritten on every item. The returned value is the one computed for the last effect in
        // the list, which is 0 when that effect's type is not listed. An empty list gives 0.
        int bat = 0;
        float param0 = 0f, param1 = 1f, param2 = 0f;
        BuffInfoC buffInfoC = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(BuffID);
        BuffLibInfoC buffLibInfoC = DataReaderClassEx<BuffLibInfoC, BuffLibInfoC_Reader>.getInstance().getInfo(buffInfoC.LibId.GetValue());

        if (buffLibInfoC.EffectList.Count == 0)
        {
            return 0;
        }
        foreach (EffectItem item in buffLibInfoC.EffectList)
        {
            param1 = 1f;
            switch ((EffectRule_Type_Enum)item.Type.GetValue())
            {
                case EffectRule_Type_Enum.PhysicAtkChange:
                case EffectRule_Type_Enum.PhysicDefChange:
                case EffectRule_Type_Enum.MagicAtkChange:
                case EffectRule_Type_Enum.MagicDefChagne:
                case EffectRule_Type_Enum.HpChange:
                    param0 = item.EffectParamList[1].Param.GetValue();
                    param1 = item.EffectParamList[2].Param.GetValue();
                    param2 = item.EffectParamList[3].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.Damage:
                case EffectRule_Type_Enum.Heal:
                case EffectRule_Type_Enum.AtkPlus:
                    param0 = item.EffectParamList[0].Param.GetValue();
                    param2 = item.EffectParamList[2].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.Stun:
                    param0 = item.EffectParamList[0].Param.GetValue();
                    param2 = item.EffectParamList[1].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.StunProbChange:
                case EffectRule_Type_Enum.AntiStunProbChange:
                    param0 = item.EffectParamList[1].Param.GetValue();
                    param2 = item.EffectParamList[2].Param.GetValue();
                    break;
                case EffectRule_Type_Enum.WeakenResist:
                case EffectRule_Type_Enum.Shield:
                    param0 = item.EffectParamList[0].Param.GetValue();
                    param1 = item.EffectParamList[1].Param.GetValue();
                    param2 = item.EffectParamList[2].Param.GetValue();
                    break;
                default:
                    param0 = 0f;
                    param2 = 0f;
                    break;
            }
            bat = (int)(param0 * param1 + param2 * level);
        }
        return bat;
    }
    /// <summary>
    /// 获取gift值
    /// </summary>
    public static int[] CalcGiftValue(ushort skillID, byte level)
    {
        int[] bat = null;
        // Looks up the gift by id through JokerConfig.Skill_Set and reads the value list stored at
        // index level minus 1, so level must be at least 1. The stored values are still combined
        // with level: the first result is values[0] plus values[1] times level.
        GiftInfo info = JokerConfig.Skill_Set.getInstance().GetGiftInfoByID(skillID);
        List<DWORD> arr = info.LvInfo[level - 1].vals;

        // Three or fewer values give one entry, and longer lists add a second entry. For example,
        // values 10, 2, 0, 5 and 1 at level 4 give 18 and 9. The short form still needs at least
        // two values.
        if (arr.Count <= 3)
        {
            bat = new int[1];
            bat[0] = (int)arr[0].GetValue() + (int)arr[1].GetValue() * level;
        }
        else
        {
            // arr[3] and arr[4] form a second flat-plus-per-level pair; arr[2] is not used in
            // either entry.
            bat = new int[2];
            bat[0] = (int)arr[0].GetValue() + (int)arr[1].GetValue() * level;
            bat[1] = (int)arr[3].GetValue() + (int)arr[4].GetValue() * level;
        }
        return bat;
    }
}
