/*
 * Reader for UnitExclusiveInfo records keyed by id. Its static helpers find where a level id sits
 * within a record's lvInfos list.
 */
using inch.dramevo;

public class UnitExclusiveInfo_Reader : DataReaderClassEx< inch.dramevo.UnitExclusiveInfo, UnitExclusiveInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/UnitExclusiveInfo.dat";
	
	#region implemented abstract members of FileClass
    public UnitExclusiveInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.UnitExclusiveInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion

    /// <summary>
    /// Fetches the record through the shared instance, then defers to the overload below.
    /// </summary>
    public static int GetUnitLvIndex(ushort unitIndex, int lv) {
        inch.dramevo.UnitExclusiveInfo exInfo = UnitExclusiveInfo_Reader.getInstance().getInfo(unitIndex);
        return GetUnitLvIndex(exInfo, lv);
    }

    /// <summary>
    /// Returns the index of the first lvInfos entry whose id equals lv, or the list length when
    /// none matches. For ids 1, 2, 3 and lv 2 it returns 1; for lv 9 it returns 3.
    /// </summary>
    public static int GetUnitLvIndex(inch.dramevo.UnitExclusiveInfo exInfo, int lv) {
        int ret = 0;
        foreach (UnitBaseLvInfo baseLvInfo in exInfo.lvInfos) {
            if (baseLvInfo.id.GetValue() == lv)
                break;
            ret++;
        }
        return ret;
    }
}
