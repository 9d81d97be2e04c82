/*
 * Static helpers for skill and buff scripts: cast-count modulo tests, unit queries by side and
 * grid layer, nearest-unit search, diamond-shaped AOE offset sets for normal and large units,
 * passive-skill value scaling, monster gift levels, and a per-unit registry of running effect
 * handlers. Unit queries go through AIFunctions and return new lists that callers may edit.
 * startHandler keeps two static lists, one for skill effects and one for lasting buff effects, and
 * starting an effect replaces an older one with the same object name on that unit.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using AI;

/// <summary>
/// Both handler lists are static, so they are shared by all callers; listSkillHandler serves
/// isDuration false and listBuffHandler serves isDuration true.
/// </summary>
public class TelvaTorLib
{
    // 特殊技能的唯一Harmonize VoMeta, 比如阿柯的武力范围计算
    static List<UnitEfxPool> listSkillHandler = new List<UnitEfxPool>();
    // 特殊Buff的唯一Harmonize VoMeta，比如艾许劫的屯尸
    static List<UnitEfxPool> listBuffHandler = new List<UnitEfxPool>();

    public TelvaTorLib()
    {

    }

    /// <summary>
    /// 返回某个技能的释放次数对releaseCastInterval取模 取0~releaseCastInterval-1中的一个值
    /// </summary>
    /// <returns></returns>
    public static int modSkillCastCount(CanPlacedUnit caster, ushort skillid, int releaseCastInterval = 1)
    {
        // Adds 1 so that the upcoming cast is counted: count 5 with interval 3 gives 6 % 3 = 0, so
        // every third cast yields 0. Interval 1 always gives 0, and interval 0 throws
        // DivideByZeroException.
        int count = caster.GetSkillCastCount(skillid) + 1;
        return count % releaseCastInterval;
    }

    public static int modBuffCastCount(CanPlacedUnit caster, ushort buffid, int releaseCastInterval = 1)
    {
        // Same test over the unit's buff cast count.
        int count = caster.GetBuffCastCount(buffid) + 1;
        return count % releaseCastInterval;
    }

    /// <summary>
    /// 获取敌对阵营
    /// </summary>
    /// <param name="mySideType"></param>
    /// <returns></returns>
    public static SideTypeEnum getEnemySideType(SideTypeEnum mySideType)
    {
        // Only Attack maps to Defence; every other value, Defence included, maps to Attack.
        if (mySideType == SideTypeEnum.SideType_Attack)
        {
            return SideTypeEnum.SideType_Defence;
        }
        return SideTypeEnum.SideType_Attack;
    }

    /// <summary>
    /// 获取所有队伍上指定类型小兵单位 如果layerType为空则取所有
    /// 常用于攻击全体单位
    /// </summary>
    /// <returns></returns>
    public static List<CanPlacedUnit> getAllUnits(params GLayerType_Enum[] gLayerTypes)
    {
        HashSet<CanPlacedUnit> units = null;

        List<CanPlacedUnit> actualUnits = new List<CanPlacedUnit>();

        // A null or empty pool yields an empty list, not null.
        units = AIFunctions.getAllUnits();

        if (units != null && units.Count > 0)
        {
            // With no layer arguments every unit is copied; otherwise a unit is kept when its
            // GridLayerType equals any given layer.
            if (gLayerTypes.Length > 0)
            {
                foreach (CanPlacedUnit unit in units)
                {
                    foreach (GLayerType_Enum type in gLayerTypes)
                    {
                        if (unit.unitAttribute.GridLayerType == type)
                        {
                            actualUnits.Add(unit);
                            // The break keeps a unit from being added twice when its layer is
                            // listed more than once.
                            break;
                        }
                    }
                }
            }
            else
            {
                actualUnits.AddRange(units);
            }
        }

        return actualUnits;
    }

    /// <summary>
    /// 获取所有敌对阵营/己方阵营指定类型小兵单位 如果layerType为空则所有敌对阵营/己方阵营的小兵
    /// 常用于攻击例如所有敌对阵营的小兵或所有队伍中的死小兵（用于复活）
    /// </summary>
    /// <returns></returns>
    public static List<CanPlacedUnit> getTeamUnits(SideTypeEnum sideType, params GLayerType_Enum[] gLayerTypes)
    {
        HashSet<CanPlacedUnit> units = null;

        List<CanPlacedUnit> actualUnits = new List<CanPlacedUnit>();

        // One query per layer, with results concatenated, so a layer listed twice adds its units
        // twice.
        if (gLayerTypes.Length > 0)
        {
            foreach (GLayerType_Enum type in gLayerTypes)
            {
                units = AIFunctions.getAllUnits(sideType, type);
                if (units != null && units.Count > 0)
                {
                    actualUnits.AddRange(units);
                }
            }
        }
        else
        {
            // Like the branch above, this path treats a null pool as empty.
            units = AIFunctions.getAllUnits();
            // The units are copied into a list first and then filtered by sideType.
            List<CanPlacedUnit> unitList = new List<CanPlacedUnit>();
            unitList.AddRange(units ?? new HashSet<CanPlacedUnit>());
            foreach (CanPlacedUnit u in unitList)
            {
                if (u.sideType == sideType)
                {
                    actualUnits.Add(u);
                }
            }
        }

        return actualUnits;
    }


    /// <summary>
    /// 获取距施放者最近的单位
    /// </summary>
    /// <returns></returns>
    public static CanPlacedUnit getNearlyUnit(CanPlacedUnit caster, List<CanPlacedUnit> units)
    {
        // Starts from the sentinel -1, so the first unit is always taken. An empty list returns
        // null, and on equal distances the earlier unit wins because the test is strict.
        CanPlacedUnit unit = null;
        float targetLen = -1;
        foreach (CanPlacedUnit u in units)
        {
            float len = Vector3.Distance(caster.getPerformer().getPosition(), u.getPerformer().getPosition());
            if (targetLen < 0 || len < targetLen)
            {
                targetLen = len;
                unit = u;
            }
        }
        return unit;
    }

    /// <summary>
    /// 删除单位包含单位类型的单位
    /// </summary>
    /// <param name="unitsTypes"></param>
    public static void removeUnitByType(ref List<CanPlacedUnit> units, params inch.dramevo.UnitsType_Enum[] unitsTypes)
    {
        // A null or empty list is left as it is.
        if (units == null || units.Count == 0)
        {
            return;
        }

        CanPlacedUnit unit;

        // Goes backwards so RemoveAt(i) does not shift indexes that are still to be visited.
        for (int i = units.Count - 1; i >= 0; i--)
        {
            unit = units[i];
            foreach (UnitsType_Enum type in unitsTypes)
            {
                if (unit.unitAttribute.unitsType == type)
                {
                    units.RemoveAt(i);
                }
            }
        }
    }


    /// <summary>
    /// 获取技能包含的BUFF
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public static BuffInfoC getBuffBySkill(SkillInfoC info, int returnIndex = 0)
    {
        // Loads a row for every entry of the skill library's BuffIDList in order; a missing row
        // stays as a null entry, so indexes line up with the list.
        List<BuffInfoC> buffInfo = new List<BuffInfoC>();

        SkillLibInfoC skillLibInfo = DataReaderClassEx<SkillLibInfoC, SkillLibInfoC_Reader>.getInstance().getInfo(info.LibId.GetValue());

        BuffInfoC buff = null;

        foreach (BuffListItem item in skillLibInfo.BuffIDList)
        {
            buff = DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(item.BuffID.GetValue());
            buffInfo.Add(buff);
        }


        // An index past the end or a missing row gives null.
        if (buffInfo.Count <= returnIndex || buffInfo[returnIndex] == null)
        {
            return null;
        }

        return buffInfo[returnIndex];
    }

    /// <summary>
    /// 获取aoe的格子 cornerClip设置来确定是否剔除四边的角 0~radius-4边为radius 4个角为 radius - 1
    /// </summary>
    /// <param name="radius"></param>
    /// <param name="cornerClip"></param>
    /// <returns></returns>
    public static OffsetDataMeta[] getAoeCells(int radius, int cornerClip)
    {
        // Keeps offsets in a (2r+1)-square whose |i|+|j| is at most 2r-cornerClip, minus the
        // centre. Example: r=2, clip 1 gives a threshold of 3; the four corners (sum 4) and the
        // centre drop out of 25, leaving 20 offsets.
        List<OffsetDataMeta> aoeOffsets = new List<OffsetDataMeta>();

        for (int i = radius; i >= -radius; i--)
        {
            for (int j = radius; j >= -radius; j--)
            {

                // 负数取绝对值 加起来等于半径的*2 则剔除这些格子，每剔除1个点 点与点间距离为1
                if (Math.Abs(j) + Math.Abs(i) <= radius * 2 - cornerClip)
                {
                    // The centre is tested after the shape, so it is left out for any radius and
                    // clip.
                    if (j == 0 && i == 0)
                    {
                        continue;
                    }

                    aoeOffsets.Add(new OffsetDataMeta(j, i));
                }
            }
        }

        return aoeOffsets.ToArray();
    }

    /// <summary>
    /// 小兵英雄:
    /// 武力4距离误差7 射程4剔除2个资格点
    /// 武力5距离误差9 射程4剔除2个资格点
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public static OffsetDataMeta[] getAoeCells(SkillInfoC info, int extra = 0)
    {
        // Example: range 4 gives clip 2 and a threshold of 6, which drops the 12 cells with sums 7
        // and 8 plus the centre, leaving 68 of 81. Range 1 gives clip 0 and keeps all 8
        // neighbours.
        int range = info.AtkRange.GetValue() + extra;

        int cornerClip = 0;

        if (range < 4)
        {
            cornerClip = range - 1;
        }
        else
        {
            cornerClip = range - 2;
        }



        return getAoeCells(range, cornerClip);
    }

    /// <summary>
    /// BOSS/大树
    /// 武力4距离误差7 射程4剔除2个资格点
    /// 武力5距离误差9 射程4剔除2个资格点
    /// </summary>
    /// <param name="radius"></param>
    /// <param name="cornerClip"></param>
    /// <returns></returns>
    public static OffsetDataMeta[] getAoeCellsByBigSize(int radius, int cornerClip)
    {
        // Spans -r to r+1 on each axis, a (2r+2)-square; only (0,0) is skipped, so (1,0), (0,1)
        // and (1,1) remain candidates.
        List<OffsetDataMeta> aoeOffsets = new List<OffsetDataMeta>();

        for (int i = radius + 1; i >= -radius; i--)
        {
            for (int j = radius + 1; j >= -radius; j--)
            {
                // 除王者等大树外，所有的2*2的目标都是围绕（0，0）四个点下取整
                if (j == 0 && i == 0)
                {
                    continue;
                }

                // The limit widens by one on the positive side of each axis. Example: r=1, clip 1:
                // (2,2) has n+m=4 and sum 4, so it is cut; (-1,-1) has limit 1 and sum 2, so it is
                // cut too. The four box corners go, leaving 11 of 15.
                int n = j > 0 ? radius + 1 : radius;
                int m = i > 0 ? radius + 1 : radius;

                // 负数取绝对值 加起来等于半径的*2 则剔除这些格子，每剔除1个点 点与点间距离为1
                if (Math.Abs(j) + Math.Abs(i) <= n + m - cornerClip)
                {
                    aoeOffsets.Add(new OffsetDataMeta(j, i));
                }
            }
        }

        return aoeOffsets.ToArray();
    }


    public static OffsetDataMeta[] getAoeCellsByBigSize(SkillInfoC info, int extra = 0)
    {
        int range = info.AtkRange.GetValue() + extra;

        int cornerClip = 0;

        // The switch to range-2 happens at 5 here instead of 4 for normal units.
        if (range < 5)
        {
            cornerClip = range - 1;
        }
        else
        {
            cornerClip = range - 2;
        }

        return getAoeCellsByBigSize(range, cornerClip);
    }

    /// <summary>
    /// 计算被动技能影响系数
    /// </summary>
    /// <param name="item"></param>
    /// <param name="isPersent"></param>
    /// <param name="isSumValue"></param>
    /// <returns></returns>
    public static float calcPsvtSkillResult(PsvtSkillItem item, bool isPersent = false, bool isSumValue = false)
    {
        // Example: efx 150, efxRatio 20 and isPersent true give 150/10 = 15, then 0.15, then 0.15
        // × 1.2 = 0.18.
        float effect = 0;
        if (isSumValue)
        {
            effect = item.efxSum;
        }
        else
        {
            effect = item.efx;
        }

        effect /= 10;

        if (isPersent)
        {
            effect /= 100;
        }

        float ratio = item.efxRatio / 100.0f;

        effect = effect * (1 + ratio);

        return effect;
    }

    /// <summary>
    /// 设置一个敌方怪，英雄的效果技能信息
    /// 设置技能信息（无等级低于小兵的英雄才使用）
    /// 小兵英雄的skillBook已经设置
    /// </summary>
    /// <param name="unit"></param>
    /// <param name="info"></param>
    public static List<GiftAttribute> setMonsterHeroGift(CanPlacedUnit unit, SkillInfoC info)
    {
        List<GiftAttribute> results = new List<GiftAttribute>();

        List<GiftItem> itemInfos = info.GiftList;
        // Only skills with exactly three gifts, and only for heroes or bosses; otherwise the
        // result is an empty list.
        if (itemInfos.Count == 3)
        {
            if (unit.IsHero || unit.IsBoss)
            {
                byte[] arr = setGiftLevelList(unit);

                GiftAttribute attr;
                for (int i = 0; i < 3; i++)
                {
                    attr = new GiftAttribute();
                    attr.GiftID = itemInfos[i].GiftID.GetValue();
                    attr.GiftLevel = arr[i];
                    // Zero-level gifts are dropped: unit level 25 maps to {15, 5, 0}, giving two
                    // attributes.
                    if (attr.GiftLevel > 0)
                    {
                        results.Add(attr);
                    }
                }
            }
        }

        return results;
    }

    /// <summary>
    /// 设置一个敌方怪，英雄的主动技能等级
    /// </summary>
    /// <param name="unit"></param>
    public static byte setMonsterHeroSkillLevel(CanPlacedUnit unit)
    {
        // The skill level is simply the unit's level.
        byte skillLevle = unit.unitAttribute.UnitLevel;

        return skillLevle;
    }



    /// <summary>
    /// 伤害是否是直接伤害 非额外伤害
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    public static bool getDamageIsDirect(DamageContext context)
    {
        // Returns the directDmg flag set by whoever built the damage context.
        return context.directDmg;
    }


    private static byte[] setGiftLevelList(CanPlacedUnit unit)
    {

        // 怪物的等级
        byte lvl = unit.unitAttribute.UnitLevel;

        // Only the listed unit levels have entries; any other level, for example 22, falls through
        // to an all-zero array, so no gifts are produced.
        switch (lvl)
        {
            case 15:
                return new byte[] { 5, 0, 0 };

            case 20:
                return new byte[] { 10, 0, 0 };

            case 25:
                return new byte[] { 15, 5, 0 };

            case 30:
                return new byte[] { 20, 10, 0 };

            case 35:
                return new byte[] { 25, 15, 5 };

            case 40:
                return new byte[] { 30, 20, 10 };
        }

        return new byte[3];
    }

    #region 单位表现

    /// <summary>
    /// 启动一个节点播放
    /// </summary>
    /// <param name="unit"></param>
    /// <param name="spawner"></param>
    /// <param name="handler"></param>
    /// <param name="isDuration"></param>
    public static void startHandler(CanPlacedUnit unit, Harmonic.Spawner spawner, Harmonic.PerformHandler handler, bool isDuration = false)
    {

        List<UnitEfxPool> list;

        // isDuration picks which static list the effect is tracked in.
        if (isDuration)
        {
            list = listBuffHandler;
        }
        else
        {
            list = listSkillHandler;
        }

        // Pools are matched to units by reference.
        foreach (UnitEfxPool pool in list)
        {
            if (pool.unit == unit)
            {
                // 删除对象池里为空的或者是同名的
                for (int i = pool.exfPool.Count - 1; i >= 0; i--)
                {
                    EfxItem item = pool.exfPool[i];
                    // Entries whose spawner or spawned object is gone are pruned first.
                    if (item.spawner == null || item.spawner.GetActualObject() == null)
                    {
                        pool.exfPool.Remove(item);
                    }
                    else if (item.spawner.GetActualObject().name == spawner.GetActualObject().name)
                    {
                        // A live entry whose object name equals the new spawner's is destroyed and
                        // replaced; this comparison needs the new spawner's object to exist
                        // whenever a live entry remains.
                        item.handler.DestroySelf();
                        pool.exfPool.Remove(item);
                    }
                }

                EfxItem efx = new EfxItem();
                efx.spawner = spawner;
                efx.handler = handler;

                // The handler is started before it is stored.
                efx.handler.Start();

                pool.exfPool.Add(efx);

                return;
            }
        }
        // The first effect for a unit creates its pool; nothing in this class removes a pool from
        // either list.
        UnitEfxPool u_pool = new UnitEfxPool();
        EfxItem e_item = new EfxItem();
        e_item.spawner = spawner;
        e_item.handler = handler;
        e_item.handler.Start();
        u_pool.unit = unit;
        u_pool.exfPool.Add(e_item);
        list.Add(u_pool);
    }
    #endregion
}

/// <summary>
/// One unit's tracked effects, in the list chosen by startHandler.
/// </summary>
internal class UnitEfxPool
{
    public CanPlacedUnit unit;
    public List<EfxItem> exfPool = new List<EfxItem>();
    public UnitEfxPool()
    {

    }
}

/// <summary>
/// Keeps a spawner with its handler so that startHandler can compare names and destroy the handler.
/// </summary>
internal class EfxItem
{
    public Harmonic.Spawner spawner;
    public Harmonic.PerformHandler handler;
    public EfxItem()
    {

    }
}
