/*
 * Reader for UnitConsumeLvInfoC records built on DataReaderClassEx. getLoadFileName supplies the
 * /Config file path, and getKey returns each record's id as the int key it is stored under.
 */
using inch.dramevo;

public class UnitConsumeLvInfoC_Reader : DataReaderClassEx< inch.dramevo.UnitConsumeLvInfoC, UnitConsumeLvInfoC_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/UnitConsumeLvInfoC.dat";
	
	#region implemented abstract members of FileClass
    public UnitConsumeLvInfoC_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.UnitConsumeLvInfoC info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
