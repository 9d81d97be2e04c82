/*
 * Reader for UnitRaceInfo records on DataReaderClassEx. getLoadFileName gives the base class the
 * /Config file path, and getKey returns each record's id as its int key.
 */
using inch.dramevo;

public class UnitRaceInfo_Reader : DataReaderClassEx< inch.dramevo.UnitRaceInfo, UnitRaceInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/UnitRaceInfo.dat";
	
	#region implemented abstract members of FileClass

    public UnitRaceInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.UnitRaceInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
