/*
 * Reader for StarLevelInfo records on DataReaderClassEx. getLoadFileName supplies the /Config file
 * path, and getKey casts each record's id to int for its key.
 */
using inch.dramevo;

public class StarLevelInfo_Reader : DataReaderClassEx< inch.dramevo.StarLevelInfo, StarLevelInfo_Reader > {
	
	public const string CONF_DAT_FILE_PATH = "/Config/StarLevelInfo.dat";
	
	#region implemented abstract members of FileClass
    public StarLevelInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.StarLevelInfo info)
    {
		return (int)info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
