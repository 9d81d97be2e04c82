/*
 * Reader for UnitMoveInfo records on DataReaderClassEx. getLoadFileName hands the base class the
 * /Config file path, and getKey returns each record's id as its int key.
 */
using inch.dramevo;

public class UnitMoveInfo_Reader : DataReaderClassEx< inch.dramevo.UnitMoveInfo, UnitMoveInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/UnitMoveInfo.dat";
	
	#region implemented abstract members of FileClass
    public UnitMoveInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.UnitMoveInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
