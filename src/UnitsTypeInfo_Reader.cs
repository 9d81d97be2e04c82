/*
 * Reader for UnitsTypeInfo records on DataReaderClassEx. getLoadFileName names the /Config file to
 * load, and getKey returns each record's id as the int key it is stored under.
 */
using inch.dramevo;

public class UnitsTypeInfo_Reader : DataReaderClassEx< inch.dramevo.UnitsTypeInfo, UnitsTypeInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/UnitsTypeInfo.dat";
	
	#region implemented abstract members of FileClass
    public UnitsTypeInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.UnitsTypeInfo info)
    {
		return info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
