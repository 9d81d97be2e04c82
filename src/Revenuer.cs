/*
 * Creates five NPC citizens from a prefab under a new "NpcNode" parent. It builds a table of
 * waypoint indices they may walk to and gives each citizen a random waypoint position. The table
 * depends on the castle's highest level. Below the evolve threshold it holds indices 0..14 minus
 * the first exclusion list; otherwise it holds every waypoint index minus the second list.
 * ResetAvailableWPIndices has to run before GetRandomTarget, which reads the table.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// npc归税员管理
/// </summary>
///  
public class Revenuer
{
	public const int MAX_AVAILABLE_WP_INDEX_1 = 14;
    List<Citizen> mCitizenList;
    int[] mAvailableWpIndices;

    /// <summary>
    /// Each list must be ascending and within 0..maxIndex, since the fill loop only checks the next
    /// unused entry.
    /// </summary>
    public readonly int[]
            EXCLUDED_WP_INDICES_1 = { 5, 9, 11, 12 },
            EXCLUDED_WP_INDICES_2 = { 18 };

	public Revenuer()
	{
        mCitizenList = new List<Citizen>();

        // 创建游戏对象并作为 NPC 对象父级
        GameObject parent = new GameObject("NpcNode");
        Transform parentTransform = parent.transform;

        // npc citizen
        GameObject simpleCitizen = ResourceLoader.getInstance().Load("Unit/SimpleUnit/NPC_A",
                ResourceLoader.ResType.prefab) as GameObject;

        int count = 5;
        for (int i = 0; i < count; ++i)
        {
            GameObject temp = GameObject.Instantiate(simpleCitizen) as GameObject;
            temp.transform.parent = parentTransform;

            Citizen citizen = temp.GetComponent<Citizen>();

            mCitizenList.Add(citizen);
        }

        ResetAvailableWPIndices();

        foreach (Citizen citizen in mCitizenList)
        {
            citizen.Init(this, GetRandomTarget());
        }
	}

    public Vector3 GetRandomTarget()
    {
        // Integer Random.Range excludes its maximum, so every slot of the table can be picked.
        int wpIndex = mAvailableWpIndices[UnityEngine.Random.Range(0, mAvailableWpIndices.Length)];

        return GameHomeland.gCtl.GetWaypointByIndex(wpIndex).position;
    }

    public void ResetAvailableWPIndices()
    {
        int maxIndex, indexCount;
        int[] excludedWps;

        int castleMaxLev = GameManager.UserInfoMgr.GetBuildingTypeMaxLevel(
                                   BuildingDetailType_Enum.BuildingDType_Castle);

        if (castleMaxLev < BuildingInfoSpot.GetGlobalInfoValue(
                           GlobalInfoDef.GID_CastleEvolveLevel1))
        {
            maxIndex = MAX_AVAILABLE_WP_INDEX_1;
            // Indices 0..14 make 15 values, and removing the 4 excluded ones leaves 11, which
            // equals 14 - 3.
            indexCount = maxIndex - 3;
            excludedWps = EXCLUDED_WP_INDICES_1;
        }
        else
        {
            GameHomeland home = GameHomeland.gCtl;
            maxIndex = home.WaypointCount - 1;
            // Indices 0..N-1 minus one excluded index leave N-1 entries, which equals maxIndex.
            indexCount = maxIndex;
            excludedWps = EXCLUDED_WP_INDICES_2;
        }

        mAvailableWpIndices = new int[indexCount];

        int citizenNum = excludedWps.Length;
        int availWpIndexPos = 0;
        int nextCitizenNumPos = 0;

        for (int i = 0; i <= maxIndex; i++)
        {
            if (nextCitizenNumPos < citizenNum &&
                excludedWps[nextCitizenNumPos] == i)
            {
                ++nextCitizenNumPos;
                continue;
            }

            // In the first case this fills 0,1,2,3,4,6,7,8,10,13,14.
            mAvailableWpIndices[availWpIndexPos++] = i;
        }
    }
}
