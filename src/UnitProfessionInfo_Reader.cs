/*
 * Reader for UnitProfessionInfo records built on DataReaderClassEx. getLoadFileName supplies the
 * /Config file to load, and getKey returns each record's id as its int key.
 */
using inch.dramevo;

public class UnitProfessionInfo_Reader : DataReaderClassEx< inch.dramevo.UnitProfessionInfo, UnitProfessionInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/UnitProfessionInfo.dat";
	
	#region implemented abstract members of FileClass
    public UnitProfessionInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.UnitProfessionInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
