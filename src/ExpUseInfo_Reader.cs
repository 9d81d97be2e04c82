/*
 * Reader for ExpUseInfo records keyed by id. It can list every record id in ascending order and
 * test whether a given item id is one of them.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;

public class ExpUseInfo_Reader : DataReaderClassEx< inch.dramevo.ExpUseInfo, ExpUseInfo_Reader > {

    public const string CONE_DAT_FILE_PATH = "/Config/ExpUseInfo.dat";

    /// <summary>
    /// Scratch list reused by GetExpUseArray; it holds no data between calls.
    /// </summary>
    private List<int> mExpUseList = new List<int>();

    public ExpUseInfo_Reader()
        : base()
    { 
    
    }

    protected override int getKey(ExpUseInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return CONE_DAT_FILE_PATH;
    }

    /// <summary>
    /// Clears and refills mExpUseList from every loaded record on each call, then sorts it
    /// ascending before copying it to a new array.
    /// </summary>
    public int[] GetExpUseArray()
    {
        mExpUseList.Clear();
        System.Collections.IDictionaryEnumerator itor = getData().GetEnumerator();
        while (itor.MoveNext())
        {
            ExpUseInfo item = itor.Value as ExpUseInfo;
            uint id = item.id.GetValue();
            mExpUseList.Add((int)id);
        }
        mExpUseList.Sort();
        return mExpUseList.ToArray();
    }


    /// <summary>
    /// Rebuilds and sorts the whole id array on every call before scanning it linearly.
    /// </summary>
    public bool IsExpUse(int itemID)
    {
        int[] tempArray = GetExpUseArray();
        foreach (int iter in tempArray)
        {
            if (iter == itemID)
            {
                return true;
            }
        }
        return false;
    }
}
