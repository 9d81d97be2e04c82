/*
 * Loads ArenaPointInfo records keyed by id and maps an arena rank to the points of the rank band
 * that contains it.
 */
using System.Collections;
using UnityEngine;
using inch.dramevo;

public class ArenaPointInfo_Reader : DataReaderClassEx<ArenaPointInfo, ArenaPointInfo_Reader>
{
    private BetterList<ArenaPointInfo> pointInfoList = new BetterList<ArenaPointInfo>();

    public ArenaPointInfo_Reader()
    {
    }

    protected override int getKey(ArenaPointInfo info)
    {
        return info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/ArenaPointInfo.dat";
    }
    /// <summary>
    /// Rebuilt from the loaded data on every GetScoreByRank call, so it follows the current
    /// records.
    /// </summary>
    private void InitList() 
    {
        pointInfoList.Clear();
        IDictionaryEnumerator itr = getData().GetEnumerator();
        while (itr.MoveNext())
        {
            ArenaPointInfo info = (itr.Value as ArenaPointInfo);
            pointInfoList.Add(info);
        }
    }
    public uint GetScoreByRank(uint rank)
    {
        InitList();
        foreach (ArenaPointInfo info in pointInfoList)
        {
            uint bRank = info.bottomRank.GetValue();
            uint tRank = info.topRank.GetValue();
            // Both bounds are inclusive and the first matching band in enumeration order wins: a
            // band of 1 to 10 matches ranks 1, 5 and 10.
            if (bRank <= rank && tRank >= rank)
                return info.gainPoint.GetValue();
        }
        // A rank outside every band gives 0.
        return 0;
    }
}
