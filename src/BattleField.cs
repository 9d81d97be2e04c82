/*
 * Builds the battle map from config tables and spawns one side's units on it. LoadScene
 * instantiates the scene and camera prefabs and installs lightmaps for a scene id. LoadArmy walks
 * a defend layout and works out each entry's unit index and level from heroes, technologies or
 * unit tables. It hands every position to the shared SpawnHelper and returns per-unit counts of
 * what it placed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using inch.dramevo;
using UnityEngine;

public class BattleField
{
    /// <summary>
    /// Receives every spawn request from LoadArmy; set once by the constructor.
    /// </summary>
    private SpawnHelper mSpawner;
    public BattleField(SpawnHelper spawn)
    {
        mSpawner = spawn;
    }

    public void LoadScene(int sceneId)
    {
        SceneInfo info = DataReaderClassEx<SceneInfo, SceneInfo_Reader>.getInstance().getInfo(sceneId);
        // An unknown scene id loads nothing at all.
        if (info == null)
        {
            return;
        }

        ResourceLoader loader = ResourceLoader.getInstance();
        // An empty name skips that prefab, so a scene can come without its own scene object or
        // camera.
        if (info.sceneObjName.GetValue().Length > 0)
        {
            GameObject.Instantiate(loader.Load("Scene_Prefab/" + info.sceneObjName.GetValue(), ResourceLoader.ResType.prefab));
        }

        if (info.sceneCamName.GetValue().Length > 0)
        {
            GameObject.Instantiate(loader.Load("Camera/" + info.sceneCamName.GetValue(), ResourceLoader.ResType.prefab));
        }

        int cnt = info.SceneLMInfo.Count;
        // Lightmaps are replaced only when the scene lists some; with none, whatever
        // LightmapSettings already holds stays in place.
        if (cnt > 0)
        {
            LightmapData[] exrDatas = new LightmapData[cnt];
            for (int i = 0; i < cnt; ++i)
            {
                exrDatas[i] = new LightmapData();
                // Each texture goes in the far slot in list order, so lightmap index i refers to
                // the i-th listed name; a loaded asset that is not a Texture2D becomes null
                // through the as cast.
                exrDatas[i].lightmapFar = loader.Load("SceneLM/" + info.SceneLMInfo[i].GetValue(), ResourceLoader.ResType.exrTex) as Texture2D;
            }
            LightmapSettings.lightmaps = exrDatas;
        }
    }

    public List<inch.dramevo.ArmyInfo> LoadArmy(float mapOffsetX, List<inch.dramevo.UnitDefendInfo> defendArmy, IEnumerable<HeroAllInfo> heroes, List<TechnologyInfo> teches, SideTypeEnum side, bool mirror = false)
    {
        List<inch.dramevo.ArmyInfo> result = new List<ArmyInfo>();
        // A missing layout or hero list gives an empty result and spawns nothing.
        if (defendArmy == null || heroes == null)
        {
            return result;
        }
        foreach (UnitDefendInfo data in defendArmy)
        {
            uint unitIndex = data.unitIndex.GetValue();
            UnitsType_Enum type = (UnitsType_Enum)data.unitType.GetValue();
            bool isHero = type == UnitsType_Enum.UnitsType_Hero;

            UnitBaseInfo_Reader unitBaseInfoReader = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance();
            UnitBaseInfo info = null;
            byte level = 1;
            Hero heroInfo = null;
            // 单位或者英雄，目前用的都是本地数据
            if (isHero)
            {
                // For heroes the layout's unitIndex holds a hero instance id, matched against the
                // server hero data; the real unit index and level are taken from the matched hero
                // further down.
                foreach (HeroAllInfo temp in heroes)
                {
                    if (temp.serverHeroInfo.heroInstanceId.GetValue() == unitIndex)
                    {
                        heroInfo = temp.serverHeroInfo;
                        break;
                    }
                }
            }
            else
            {
                // A non-hero's level starts at 1 and takes the unit's technology level when the
                // tech list has an entry for that unit.
                foreach (TechnologyInfo t in teches)
                {
                    if (unitIndex == t.unitIndex.GetValue())
                    {
                        level = (byte)t.unitLevel.GetValue();
                        break;
                    }
                }
            }

            if (isHero)
            {
                if (heroInfo == null)
                {
                    // A hero not found among the given heroes is neither spawned nor counted in
                    // the result.
                    continue;
                }

                unitIndex = heroInfo.unitIndex.GetValue();
                level = heroInfo.unitLevel.GetValue();
                info = unitBaseInfoReader.getInfo((int)unitIndex);
            }
            else
            {
                UnitExclusiveInfo unitExclusiveInfo = DataReaderClassEx<UnitExclusiveInfo, UnitExclusiveInfo_Reader>.getInstance().getInfo((int)unitIndex);
                info = unitBaseInfoReader.getInfo((int)unitIndex);
                if (unitExclusiveInfo != null)
                {
                    // When the unit has exclusive info, the id of its first level entry overrides
                    // the technology level.
                    level = (byte)unitExclusiveInfo.lvInfos[0].id.GetValue();
                }
            }

            int volume = info.unitVolume.GetValue();
            foreach (Position pos in data.vecPos)
            {
                POS2D_L position = pos.GetValue();
                // Positions are stored in thousandths: 12500 is 12.5.
                float posX = position.m_x / 1000f;
                //中轴线对称
                if (mirror)
                {
                    // Mirrors the position: with posX 12.5 and volume 3, volume / 2 is integer
                    // division giving 1, so posX becomes 45 - 12.5 - 1 = 31.5 before the map
                    // offset is added.
                    posX = (45 - posX) - volume / 2;
                }
                posX += mapOffsetX;
                float posY = position.m_y / 1000f;
                mSpawner.SpawnArmyUnit(new Vector3(posX, 0, posY), (ushort)unitIndex, level, side);
            }


            // One entry per layout record, counting its positions; for a hero it carries the
            // resolved unit index, not the instance id.
            ArmyInfo armyInfo = new ArmyInfo();
            armyInfo.unitIndex.SetValue((ushort)unitIndex);
            armyInfo.num.SetValue((ushort)data.vecPos.Count);
            result.Add(armyInfo);
        }

        return result;
    }
}
