/*
 * Reader for ScrollInfo records keyed by id. Each accessor fetches one record and returns its
 * syntheID, its splitID, or its outputType cast to EquipTypeEnum.
 */
using inch.dramevo;

public class ScrollInfo_Reader : DataReaderClassEx< inch.dramevo.ScrollInfo, ScrollInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/ScrollInfo.dat";
	
	#region implemented abstract members of FileClass
    public ScrollInfo_Reader()
        : base()
    {
	}

    protected override int getKey(inch.dramevo.ScrollInfo info)
    {
		return (int)info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion

    public ushort getSyntheID(int id) {
        inch.dramevo.ScrollInfo info = getInfo(id);
        return info.syntheID.GetValue();

    }
    public ushort getSplitID(int id) {
        inch.dramevo.ScrollInfo info = getInfo(id);
        return info.splitID.GetValue();
    }

    /// <summary>
    /// The raw outputType value is cast without any range check, so a value that matches no
    /// EquipTypeEnum member comes back as an unnamed enum value.
    /// </summary>
    public inch.dramevo.EquipTypeEnum  GetOutputEquipType(int id) {
        inch.dramevo.ScrollInfo info = getInfo(id);
        return (inch.dramevo.EquipTypeEnum)info.outputType.GetValue();
    }

}
