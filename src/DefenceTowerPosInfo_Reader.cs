/*
 * Reader for DefenceTowerPosInfo records on DataReaderClassEx. getLoadFileName names the /Config
 * file to load, and getKey keys each record by its id.
 */
using inch.dramevo;

public class DefenceTowerPosInfo_Reader : DataReaderClassEx< inch.dramevo.DefenceTowerPosInfo, DefenceTowerPosInfo_Reader > {

	public const string CONF_DAT_FILE_PATH = "/Config/DefenceTowerPosInfo.dat";
	
	#region implemented abstract members of FileClass
    public DefenceTowerPosInfo_Reader()
        : base()
	{
	}

    protected override int getKey(inch.dramevo.DefenceTowerPosInfo info)
    {
		// The id value is cast to int to match the key type getKey returns.
		return (int)info.id.GetValue();
	}
	
	public override string	getLoadFileName()
	{
		return CONF_DAT_FILE_PATH;
	}

	#endregion
}
